using VELLENO.Common;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using DALDEFEN.ClientBiz;
namespace DALDEFEN.ClientBiz.SystemSetting
{
    public class LoginUserManager
    {
        public static string Login(string UserID,string pwd)
        {
            // The JSON is built by string concatenation, with UserID and pwd quoted and escaped
            // as JSON strings.
            string json = "{\"account_name\"" + ":" + JsonConvert.ToString(UserID) + "," +
                          "\"password\"" + ":" + JsonConvert.ToString(pwd) + "}";
            string result= HTTPSManager.Upload(URLManager.URL_Login,json);
            return result;
        }
    }
}
