/*
 * Fetches the single school record with one GET and deserializes the reply into a SchoolInfo.
 */
using Interface.Persistence;
using DALDEFEN.ClientBiz.HttpR;
using Newtonsoft.Json;

namespace DALDEFEN.ClientBiz.Files
{
    public class SchoolInfoManager
    {
        public static SchoolInfo GetSchoolInfo_Single()
        {
            string jsonString = HTTPSManager.Get(URLManager.URL_School);
            SchoolInfo result = (SchoolInfo)JsonConvert.DeserializeObject(jsonString, typeof(SchoolInfo));
            return result;
        }
    }
}
