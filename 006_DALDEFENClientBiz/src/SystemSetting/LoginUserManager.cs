using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz;
namespace DALDEFEN.ClientBiz.SystemSetting
{
    public class LoginUserManager
    {
        public static string Login(string UserID,string pwd)
        {
            // The JSON is built by string concatenation. A quote or backslash in UserID or pwd
            // makes the body invalid.
            string json = "{\"account_name\"" + ":" + "\"" + UserID + "\"," +
                          "\"password\"" + ":" + "\"" + pwd + "\"" + "}";
            string result= HTTPSManager.Upload(URLManager.URL_Login,json);
            return result;
        }
    }
}
