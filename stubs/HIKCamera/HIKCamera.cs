// Stand-in for a Hikvision network camera, as SimServer.HIKWebCamera.HIKWebCameraManager reaches it over ISAPI (HTTP, Basic auth):
//   GET /ISAPI/Security/userCheck                -> 200 with the right account/password, else 401
//   GET /ISAPI/Streaming/channels/101/picture    -> a JPEG snapshot drawn at request time
// Usage: HIKCamera [port=8000] [account=admin] [password=12345]; listens on http://127.0.0.1:port/ (the camera record's ip/port point here).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;

namespace HIKCameraStub
{
    public class HIKCamera
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8000;
            string account = args.Length > 1 ? args[1] : "admin";
            string password = args.Length > 2 ? args[2] : "12345";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            listener.Start();
            Console.WriteLine("HIK camera stand-in on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                HttpListenerBasicIdentity id = ctx.User == null ? null : ctx.User.Identity as HttpListenerBasicIdentity;
                byte[] body;
                if (id == null || id.Name != account || id.Password != password)
                {
                    ctx.Response.StatusCode = 401;
                    body = new byte[0];
                }
                else if (ctx.Request.Url.AbsolutePath == "/ISAPI/Security/userCheck")
                {
                    ctx.Response.ContentType = "application/xml";
                    body = Encoding.UTF8.GetBytes("<userCheck><statusValue>200</statusValue><statusString>OK</statusString></userCheck>");
                }
                else if (ctx.Request.Url.AbsolutePath == "/ISAPI/Streaming/channels/101/picture")
                {
                    ctx.Response.ContentType = "image/jpeg";
                    body = Snapshot();
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                    body = new byte[0];
                }
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>320x240 grey frame with a bar whose length is the current second.</summary>
        static byte[] Snapshot()
        {
            using (Bitmap bmp = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.DimGray);
                g.FillRectangle(Brushes.White, 10, 110, 5 * (DateTime.Now.Second + 1), 20);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
