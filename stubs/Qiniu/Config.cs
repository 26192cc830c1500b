// Stand-in for the Qiniu cloud storage SDK (legacy API): the account keys and the upload host.
// Written from the callers in DALDEFEN.ClientBiz.PictureUpload; UP_HOST defaults to the appSettings key UploadHost.
namespace Qiniu.Conf
{
    public class Config
    {
        public static string ACCESS_KEY = string.Empty;
        public static string SECRET_KEY = string.Empty;
        public static string UP_HOST = System.Configuration.ConfigurationManager.AppSettings["UploadHost"] ?? "http://127.0.0.1:18080/upload/";
    }
}
