/*
 * Reads a student's daily log over a time span and reports whether a student is currently in the
 * garden. Both go to the server through HTTPSManager. GetInGardenStatus also writes the fresh
 * check status back into the cached entry in Total.StudentList, so later readers of that list see
 * the server's value.
 */
using System.Collections.Generic;
using System.Linq;
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using Newtonsoft.Json;

using DALDEFEN.ClientBiz.Files;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class DailyLogManager_Student
    {
        public static List<dailylog_student> Get_List(long startTime, long toTime, string child_id)
        {
            string url = URLManager.URL_DailyLog_Student;
            // string.Format fills {0} with child_id, so the id only reaches the URL if
            // URLManager.URL_DailyLog_Student holds a {0} placeholder; startTime and toTime fill
            // {1} and {2}, and the reply is capped at 5000 entries.
            url = url + "?from={1}&to={2}&most=5000";
            url = string.Format(url, child_id, startTime, toTime);
            string jsonString = HTTPSManager.Get(url);

            List<dailylog_student> result = (List<dailylog_student>)JsonConvert.DeserializeObject(jsonString, typeof(List<dailylog_student>));
            List<dailylog_student> newList = new List<dailylog_student>();
            foreach (dailylog_student log in result)
            {
                // Entries with notice_type 11 or 12 are left out; all others keep their server
                // order.
                if (log.notice_type == 11 || log.notice_type == 12)
                {
                    continue;
                }

                newList.Add(log);
            }
            return newList;
        }

        /// <summary>
        /// Returns "0" when no cached student has this child_id or the server reports "out", and
        /// "1" for any other status.
        /// </summary>
        public static string GetInGardenStatus(string child_id)
        {
            string result = "0";
            List<StudentInfo> studentList = Total.StudentList.Where(s => s.basic.child_id == child_id).ToList();

            if (studentList.Count > 0)
            {
                // Only the first cached match is refreshed, looked up by its numeric id rather
                // than by child_id.
                StudentInfo _server = StudentManager_bs.GetStudentInfo_Single(studentList[0].id.ToString());
                studentList[0].check_status = _server.check_status;

                if (_server.check_status == "out")
                {
                    result = "0";
                }
                else
                {
                    result = "1";
                }
            }

            return result;
        }
       
    }
}
