// Tests of the 家校沟通 portal entries: the signed link a page form opens, checked by the portal stand-in.
using System;
using System.IO;
using System.Net;
using DALDEFEN.ClientBiz.HttpR;
using VELLENO.Client.UI;
using Xunit;

namespace Tests
{
    [Collection("Cloud")]
    public class WebPageTests
    {
        [Fact]
        public void PageForm_OpensASignedLinkThatThePortalChecks()
        {
            URLManager.InitURL1();
            Assert.True(frmLogin.Login("admin", "admin8901"));
            // Mono opens no link itself, so GoTo falls back to chrome.exe: here a script on PATH that keeps the link it is given.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "browser" + Guid.NewGuid().ToString("N"))).FullName;
            string opened = Path.Combine(dir, "url");
            File.WriteAllText(Path.Combine(dir, "chrome.exe"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "chrome.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                DialogTests.Drive(() => ((System.Windows.Forms.Form)typeof(frmLogin).Assembly.CreateInstance("VELLENO.Client.UI.Web.frmWeb1")).ShowDialog());
                for (int i = 0; i < 100 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(50);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string url = File.ReadAllText(opened).Trim();
            WebClient web = new WebClient { Encoding = System.Text.Encoding.UTF8 };
            Assert.Contains("<h1>notice</h1>", web.DownloadString(url));
            int at = url.IndexOf("token=") + 6;
            string altered = url.Substring(0, at) + (url[at] == '0' ? '1' : '0') + url.Substring(at + 1);
            WebException refused = Assert.Throws<WebException>(() => web.DownloadString(altered));
            Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)refused.Response).StatusCode);
        }
    }
}
