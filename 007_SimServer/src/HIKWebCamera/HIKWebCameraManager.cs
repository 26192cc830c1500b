/*
 * Keeps a static, lock-guarded map from camera IP to camera record. Login fills the map once an
 * authenticated HTTP request to the camera succeeds. GetPicture looks the IP up and fetches a
 * snapshot from the same host, so Login must run first for that IP. Both methods log and swallow
 * errors, returning false or an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Interface.Persistence;
using VELLENO.Common;

namespace SimServer.HIKWebCamera
{
    /// <summary>
    /// 海康网络摄像机：经 ISAPI (HTTP) 验证登录并抓图，地址取自摄像机记录的 hardware.ip/port
    /// </summary>
    public class HIKWebCameraManager
    {
        private static Dictionary<string, camera> LoginList = new Dictionary<string, camera>();

        public static bool Login(camera c)
        {
            try
            {
                Request(c, "/ISAPI/Security/userCheck");
                lock (LoginList)
                {
                    // The indexer overwrites any earlier entry for the same IP, so logging in
                    // again replaces the stored account and password.
                    LoginList[c.hardware.ip] = c;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteLog("摄像机登录失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 抓图，返回 Base64 的 JPEG；未登录或失败时返回空串
        /// </summary>
        public static string GetPicture(string ip)
        {
            camera c;
            lock (LoginList)
            {
                if (!LoginList.TryGetValue(ip, out c))
                    return string.Empty;
            }
            // The HTTP request runs outside the lock, so a slow camera does not block lookups for
            // other cameras.
            try
            {
                // The JPEG bytes are Base64-encoded exactly as received from the fixed channel-101
                // snapshot path.
                return Convert.ToBase64String(Request(c, "/ISAPI/Streaming/channels/101/picture"));
            }
            catch (Exception ex)
            {
                LogManager.WriteLog("摄像机抓图失败", ex);
                return string.Empty;
            }
        }

        private static byte[] Request(camera c, string path)
        {
            using (WebClient client = new WebClient())
            {
                // A NetworkCredential lets WebClient answer the camera's authentication challenge,
                // rather than sending the account in the URL.
                client.Credentials = new NetworkCredential(c.account, c.password);
                return client.DownloadData("http://" + c.hardware.ip + ":" + c.hardware.port + path);
            }
        }
    }
}
