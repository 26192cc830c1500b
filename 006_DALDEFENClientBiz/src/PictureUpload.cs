/*
 * Uploads text, base64 data or a stream to Qiniu cloud storage and returns the public URL of the
 * stored object, or an empty string on any failure. The text and base64 overloads turn their input
 * into a MemoryStream and pass it to the Stream overload. That overload sets credentials, builds
 * an upload token, names the object and reads the outcome from the PutFinished event.
 */
namespace DALDEFEN.ClientBiz
{
    using VELLENO.Common;
    using Qiniu.Conf;
    using Qiniu.IO;
    using Qiniu.RS;
    using System;
    using System.IO;
    using System.Text;

    public class PictureUpload
    {
        public static string UploadText(string content)
        {
            string empty = string.Empty;
            // Empty content is not uploaded. Exceptions inside, such as GetBytes on a null string,
            // are logged and give an empty result.
            if (content != string.Empty)
            {
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(content);
                    MemoryStream stream = new MemoryStream(bytes);
                    if (stream.Length > 0L)
                    {
                        empty = UploadPicture(stream);
                    }
                }
                catch (Exception exception)
                {
                    LogManager.WriteLog(exception);
                    empty = string.Empty;
                }
            }
            return empty;
        }

        public static string UploadPicture(string stream)
        {
            string empty = string.Empty;
            if ((stream != null) && (stream.Length > 0))
            {
                try
                {
                    // Input that is not valid base64 throws FormatException here, which is logged
                    // and returns an empty string.
                    byte[] buffer = Convert.FromBase64String(stream);
                    MemoryStream stream2 = new MemoryStream(buffer);
                    if (stream2.Length > 0L)
                    {
                        empty = UploadPicture(stream2);
                    }
                }
                catch (Exception exception)
                {
                    LogManager.WriteLog(exception);
                    empty = string.Empty;
                }
            }
            return empty;
        }

        public static string UploadPicture(Stream stream)
        {
            string result = string.Empty;
            // These assignments change the SDK's static Config, so they take effect for the whole
            // process on every call.
            Config.ACCESS_KEY = "YOUR_ACCESS_KEY";
            Config.SECRET_KEY = "YOUR_SECRET_KEY";
            string BaseURL = DALDEFEN.ClientBiz.HttpR.URLManager.GetBase("UploadBaseURL", "https://cdn.uploads.example/");

            string bucket = "sampleuploads";
            string key = "Upload" + CommonOperation.GetTimeStamp() + Guid.NewGuid().ToString("N");
            // The key is the base64 of "Upload" plus the timestamp and a GUID, e.g. "Upload123" becomes
            // "VXBsb2FkMTIz". The GUID keeps two uploads with the same timestamp on different keys.
            key = Convert.ToBase64String(Encoding.UTF8.GetBytes(key));
            // The token covers the whole bucket for 3600 seconds, and InsertOnly 0 lets an upload
            // replace an object that has the same key.
            PutPolicy policy = new PutPolicy(bucket, 3600);
            policy.Scope = bucket;
            policy.InsertOnly = 0;
            string uptoken = policy.Token();

            PutExtra extra = new PutExtra();
            IOClient target = new IOClient();

            // The returned URL is whatever this handler wrote before Put returned. If the event
            // has not fired by then, the method returns an empty string.
            target.PutFinished += delegate(object o, PutRet ret)
            {

                if (ret.OK)
                {
                    result = BaseURL + ret.key;
                }
                else
                {
                    result = string.Empty;
                    if (ret.Exception != null)
                    {
                        LogManager.WriteLog(ret.Exception);
                    }
                }

             
            };
            // Rewinding makes sure the whole stream is sent even when the caller has already read
            // or written it, which requires the stream to be seekable.
            stream.Position = 0;
            target.Put(uptoken, key, stream, extra);
            return result;
        }
    }
}
