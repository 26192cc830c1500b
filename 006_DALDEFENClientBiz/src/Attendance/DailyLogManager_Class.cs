/*
 * Fetches the daily log for every class in Total.ClassList with one GET request and drops records
 * whose notice_type is 11 or 12. The class IDs are joined with commas and appended to the
 * daily-log URL. If there are no classes, no request is made and an empty list is returned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class DailyLogManager_Class
    {
        public static List<dailylog_student> Get_List()
        {
            List<dailylog_student> result = new List<dailylog_student>();
            string classArray = string.Empty;
            foreach (ClassInfo_ID c in Total.ClassList)
            {
                classArray += "," + c.class_id;
            }
            // Drops the leading comma: for classes 5 and 7 the loop builds ",5,7", which becomes
            // "5,7".
            if (classArray.Length > 0) { classArray = classArray.Substring(1); }
            if (classArray.Length > 0)
            {
                string URL = URLManager.URL_DailyLog_Class + classArray;
                string Json = HTTPSManager.Get(URL);
                List<dailylog_student> Allresult = (List<dailylog_student>)JsonConvert.DeserializeObject(Json, typeof(List<dailylog_student>));
                List<dailylog_student> dailylog = new List<dailylog_student>();
                foreach (dailylog_student res in Allresult)
                { 
                    //过滤掉notice_type为11和12的记录
                   if(res.notice_type == 11 || res.notice_type == 12){
                        continue;
                   }
                   dailylog.Add(res);
                }

                result = dailylog;
            }
            return result;
        }
    }
}
