/*
 * Reads an employee's attendance log entries from the server and works out today's in/out state
 * from how many entries there are.
 */
using VELLENO.Common;
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Collections.Generic;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class DailyLogManager_Employee
    {
        public static List<dailylog_employee> Get_List(long startTime, long toTime, long employee_id)
        {
            // string.Format puts the time range into {1} and {2} and passes employee_id as
            // argument {0}; most=5000 caps the number of entries returned.
            string url = URLManager.URL_DailyLog_Employee + "?from={1}&to={2}&most=5000";
            url = string.Format(url, employee_id, startTime, toTime);
            string httpResult = HTTPSManager.Get(url);
            List<dailylog_employee> list = (List<dailylog_employee>)JsonConvert.DeserializeObject(httpResult, typeof(List<dailylog_employee>));
            return list;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public static string GetInGardenStatus(long employee_id)
        {
            long StartTime = CommonOperation.GetTimeStamp(DateTime.Now.Date);
            long EndTime = CommonOperation.GetTimeStamp(DateTime.Now.AddDays(1).Date);
            List<dailylog_employee> list = Get_List(StartTime, EndTime, employee_id);
            // The day runs from local midnight to the next midnight. An odd count gives "1" and an
            // even count, including zero, gives "0"; for example, three entries today give "1".
            int status = list.Count % 2;

            return status.ToString();
        }
    }
}
