/*
 * Sends JSON POST, GET and DELETE requests over HTTPS and returns the response body as a string.
 * The static Upload, Get and Delete methods forward to one shared instance, so every call reuses
 * the same CookieContainer, and cookies set by one response are sent with later requests. Each
 * request method first sets the process-wide ServicePointManager protocols and certificate
 * callback, then issues the request. On any failure, the request details go to
 * HTTPLogManager.WriteLog, and a new Exception is thrown whose message is the original message, a
 * blank line and the returned log path.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Net.Security;
using System.IO.Compression;

namespace DALDEFEN.ClientBiz.HttpR
{
    public class HTTPSManager
    {

        /// <summary>
        /// Shared by every request made through this instance; through the static facade, that
        /// means all calls made via Upload, Get and Delete.
        /// </summary>
        private CookieContainer cookies = new CookieContainer();

        //外部调用的东西
        private static HTTPSManager Net = new HTTPSManager();

        public static string Upload(string url,string content)
        {
            return Net.HTTPSUpload(url, content);
        }

        public static string Get(string url)
        {
            return Net.HTTPSCheck(url);
        }

        public static string Delete(string url)
        {
            return Net.HTTPSDelete(url);
        }

        public string HTTPSUpload(string url, string Content)
        {
            try
            {

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;


                // The body is encoded as UTF-8 and ContentLength is set to the byte count, not the
                // character count, so a character such as 男 counts as 3 bytes.
                byte[] byteArray = Encoding.UTF8.GetBytes(Content);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentLength = byteArray.Length;
                request.ContentType = "application/json";
                request.CookieContainer = cookies;

                string cookiestr = cookies.GetCookieHeader(new Uri(url));

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(byteArray.ToArray(), 0, byteArray.Length);
                }
                // GetResponse throws a WebException for error status codes, which lands in the
                // catch below along with connection and certificate failures.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream reciveStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(reciveStream);

                string re = sr.ReadToEnd();

                sr.Close();

                return re;
            }
            catch (Exception e)
            {
                // The logged text includes the full request body as well as the URL and method.
                string content = "URL:" + url + Environment.NewLine +
                   "Method:POST" + Environment.NewLine +
                   "Content:" + Content + Environment.NewLine;
               

                string LogPath = HTTPLogManager.WriteLog(e,"",content);
                // The thrown exception is a plain Exception, so callers cannot catch on the
                // original type such as WebException; the original exception is passed only to the
                // log.
                throw new Exception(e.Message + Environment.NewLine + Environment.NewLine + LogPath);
            }
        }

        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {

            // Accepts a server certificate only when the SSL policy check reports no errors, so a
            // name mismatch or an untrusted chain makes the request fail.
            return errors == SslPolicyErrors.None;
        }

        public string HTTPSCheck(string url)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.ContentLength = 0;
                request.ContentType = "application/json";
                request.CookieContainer = cookies;
                // The server is asked for gzip, and the branch below decompresses only when the
                // response's Content-Encoding contains gzip in any letter case.
                request.Headers["Accept-Encoding"] = "gzip";

                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                Stream getStream = resp.GetResponseStream();
                string tempStr = string.Empty;


                if (resp.ContentEncoding.ToLower().Contains("gzip"))//解压
                {
                    using (GZipStream stream = new GZipStream(getStream, CompressionMode.Decompress))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            tempStr = reader.ReadToEnd();
                        }
                    }
                }
                else
                {
                    using (StreamReader reader = new StreamReader(getStream))
                    {
                        tempStr = reader.ReadToEnd();
                    }
                }
                return tempStr;
            }
            catch (Exception e)
            {
                string content = "URL:" + url + Environment.NewLine +
                    "Method:GET" + Environment.NewLine;

                string LogPath = HTTPLogManager.WriteLog(e, "", content);
                throw new Exception(e.Message + Environment.NewLine + Environment.NewLine + LogPath);
            }
        }

        public string HTTPSDelete(string url)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "DELETE";
                request.ContentLength = 0;
                request.CookieContainer = cookies;
                string str = string.Empty;

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // A 2xx status other than 200, such as 204, leaves the result as an empty
                    // string; error statuses never reach this check because GetResponse throws
                    // first.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                        Stream getStream = resp.GetResponseStream();
                        StreamReader sr = new StreamReader(getStream);
                        str = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                return str;
            }
            catch (Exception e)
            {
                string content = "URL:" + url + Environment.NewLine +
                    "Method:DELETE" + Environment.NewLine;

                string LogPath = HTTPLogManager.WriteLog(e, "", content);
                throw new Exception(e.Message + Environment.NewLine + Environment.NewLine + LogPath);
            }
        }
    }
}
