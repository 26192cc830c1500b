/*
 * Opens a portal page in a browser for the logged-in user. GetURL builds a signed redirect link
 * from the current user and school. GoTo hands that link to the system's default handler first
 * and, if that fails, tries launching specific browsers one after another.
 */
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Web
{
    public class WebManager
    {
        /// <summary>
        /// 已知问题：本函数在无浏览器情况下会报错
        /// </summary>
        /// <param name="dest"></param>
        public static void GoTo(string dest)
        {
            string url = GetURL(dest);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.Exception e)
            {
                // The fallback order is Chrome, then Firefox, then Internet Explorer, and the
                // first launch that does not throw ends the chain. If none starts, the exception
                // from the default handler is thrown.
                bool bOK = false;
                #region 使用Chrome
                if (!bOK)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("chrome.exe", url);
                        bOK = true;
                    }
                    catch { }
                }
                #endregion
                #region 使用FireFox
                if (!bOK)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("firefox.exe", url);
                        bOK = true;
                    }
                    catch { }
                }
                #endregion
                #region  使用IE
                if (!bOK)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", url);
                        bOK = true;
                    }
                    catch { }
                }
                #endregion
                if (!bOK)
                {
                    throw e;
                }
            }
        }

        private static string GetURL(string dest)
        {
            // The signature input joins, with underscores, the user id, the school token, the
            // current timestamp, the relative page path and the hex MD5 of the user's password.
            // Its MD5 hex with hyphens stripped is sent as the token parameter.
            string appid = AppConst.CurrentLoginUser.id;
            string token = AppConst.CurrentSchoolInfo.token;
            string timestamp = CommonOperation.GetTimeStamp().ToString();
            string md5Password = CommonOperation.StringToMd5(AppConst.CurrentLoginUser.password).Replace("-", "");
            // For school 12 and dest "menu", uri is "/kindergarten/12/menu" and is sent as
            // "%2Fkindergarten%2F12%2Fmenu" in goto; the signature uses the unescaped form.
            string uri = "/kindergarten/" + AppConst.CurrentSchoolInfo.school_id.ToString() + "/" + dest;
            string total = appid + "_" + token + "_" + timestamp + "_" + uri + "_" + md5Password;
            string TMP = CommonOperation.StringToMd5(total).Replace("-", "");

            // The base comes from the "PortalBaseURL" setting through URLManager.GetBase, with a
            // default that depends on BaseStage. Only the slashes in the path are escaped.
            string url = DALDEFEN.ClientBiz.HttpR.URLManager.GetBase("PortalBaseURL", "https://" + DALDEFEN.ClientBiz.HttpR.URLManager.BaseStage + ".school-portal.example/") + "redirect_entry?user={0}&token={1}&timestamp={2}&goto={3}";
            url = string.Format(url, AppConst.CurrentLoginUser.login_name, TMP, timestamp, uri.Replace("/", "%2F"));
            return url;
        }
    }
}
