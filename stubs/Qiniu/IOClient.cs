// Stand-in for the Qiniu cloud storage SDK (legacy API): the form upload client.
// Put sends a multipart POST (token, key, file) to Config.UP_HOST and raises PutFinished with the reply {"hash","key"}.
using System;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Qiniu.Conf;

namespace Qiniu.IO
{
    public class PutExtra
    {
    }

    public class PutRet : EventArgs
    {
        public bool OK { get; set; }
        public string key { get; set; }
        public Exception Exception { get; set; }
    }

    public class IOClient
    {
        public event EventHandler<PutRet> PutFinished;

        /// <summary>
        /// extra is ignored, and PutExtra is empty here, whereas the SDK's PutExtra carries upload
        /// options such as a MIME type; only key is read from the reply.
        /// </summary>
        public void Put(string upToken, string key, Stream putStream, PutExtra extra)
        {
            PutRet ret = new PutRet();
            try
            {
                using (HttpClient client = new HttpClient())
                using (MultipartFormDataContent form = new MultipartFormDataContent())
                {
                    form.Add(new StringContent(upToken), "token");
                    form.Add(new StringContent(key), "key");
                    form.Add(new StreamContent(putStream), "file", key);
                    HttpResponseMessage response = client.PostAsync(Config.UP_HOST, form).Result;
                    string body = response.Content.ReadAsStringAsync().Result;
                    response.EnsureSuccessStatusCode();
                    JObject reply = JObject.Parse(body);
                    ret.key = (string)reply["key"];
                    ret.OK = true;
                }
            }
            catch (Exception ex)
            {
                ret.Exception = ex;
            }
            if (PutFinished != null)
            {
                PutFinished(this, ret);
            }
        }
    }
}
