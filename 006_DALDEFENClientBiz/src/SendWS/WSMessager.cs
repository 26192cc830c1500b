/*
 * Posts form requests to an SMS gateway whose base URL comes from the SMSGatewayURL app setting,
 * with the method name appended directly. All three public calls share Post. Post always sends the
 * credentials, adds the phone and content only when Mobile is non-null, and returns the UTF-8
 * reply trimmed. Callers interpret that text: an integer for the balance, or the exact string
 * "true" for success.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;

namespace VELLENO.SendWS
{
    /// <summary>
    /// 短信网关客户端：POST {SMSGatewayURL}{方法名}，表单字段 UserID、Password、Mobile、Content，返回纯文本
    /// </summary>
    public class WSMessager
    {
        /// <summary>
        /// 短信剩余量（账号或密码错误时为 -1）
        /// </summary>
        public static int GetAvailableQTY(string UserID, string Password)
        {
            // int.Parse throws FormatException when the reply is not an integer, for example an
            // HTML error page. A reply of "-1" parses to -1.
            return int.Parse(Post("GetAvailableQTY", UserID, Password, null, null));
        }

        public static bool SendSingle(string UserID, string Password, string Mobile, string Content)
        {
            // The comparison is exact and case-sensitive, so a reply of "True" or "ok" counts as
            // failure.
            return Post("SendSingle", UserID, Password, Mobile, Content) == "true";
        }

        /// <summary>
        /// Mobile 为逗号分隔的多个手机号
        /// </summary>
        public static bool SendBatch(string UserID, string Password, string Mobile, string Content)
        {
            return Post("SendBatch", UserID, Password, Mobile, Content) == "true";
        }

        private static string Post(string Method, string UserID, string Password, string Mobile, string Content)
        {
            NameValueCollection form = new NameValueCollection();
            form["UserID"] = UserID;
            form["Password"] = Password;
            // GetAvailableQTY passes null here, so its form carries only UserID and Password.
            if (Mobile != null)
            {
                form["Mobile"] = Mobile;
                form["Content"] = Content;
            }
            using (WebClient client = new WebClient())
            {
                byte[] reply = client.UploadValues(ConfigurationManager.AppSettings["SMSGatewayURL"] + Method, form);
                return Encoding.UTF8.GetString(reply).Trim();
            }
        }
    }
}
