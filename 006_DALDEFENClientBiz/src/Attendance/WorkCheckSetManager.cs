/*
 * Loads work shifts with their assigned users and dates from the server, maps students and
 * employees to the shifts they belong to, and posts or deletes shifts and shift users.
 * GetWorkShiftList must run before the two mapping methods, because they read each shift's
 * UserList, which only that method fills. The mappings walk the cached Total.StudentList and
 * Total.EmployeeList and tell the two kinds of member apart by user_type. Insert creates a shift
 * only when its id is 0, then posts its dates and users under the shift's id.
 */
using System.Collections.Generic;
using System.Linq;
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using Interface;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Files;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class WorkCheckSetManager
    {
        public static List<WorkShift> GetWorkShiftList()
        {
            string retStr = HTTPSManager.Get(URLManager.URL_WorkShift + AppConst.mostClause);
            List<WorkShift> _List = (List<WorkShift>)JsonConvert.DeserializeObject(retStr, typeof(List<WorkShift>));

            // For each shift, one GET fetches its users and one fetches its dates, so n shifts
            // cost 1 + 2n requests; for example, 5 shifts take 11 calls.
            foreach (WorkShift item in _List)
            {
                string url = URLManager.URL_WorkShift + "/" + item.id + "/user";
                string url_Date = URLManager.URL_WorkShift + "/" + item.id + "/date";
                string str = HTTPSManager.Get(url + AppConst.mostClause);
                string str2 = HTTPSManager.Get(url_Date + AppConst.mostClause);
                item.UserList = (List<WorkShift_User>)JsonConvert.DeserializeObject(str, typeof(List<WorkShift_User>));
                item.DateList = (List<WorkShift_Date>)JsonConvert.DeserializeObject(str2, typeof(List<WorkShift_Date>));

            }
            return _List;
        }

        /// <summary>
        /// Every cached student gets one entry, even with no shifts; each shift's UserList must be
        /// non-null.
        /// </summary>
        public static List<Student_WorkShift> GetStudentWorkShiftList(List<WorkShift> shiftList)
        {
            List<Student_WorkShift> _List = new List<Student_WorkShift>();
            foreach (StudentInfo sInfo in Total.StudentList)
            {
                Student_WorkShift item = new Student_WorkShift();
                item.student = sInfo;
                item.workShiftList = new List<WorkShift>();

                foreach (WorkShift shift in shiftList)
                {
                    // A shift matches only when user_id equals the student's id and user_type
                    // marks a student, so an employee with the same numeric id is not counted.
                    List<WorkShift_User> uList = shift.UserList.Where(u => u.user_id == sInfo.id && u.user_type == (long)WorkShiftUserType.type_student).ToList<WorkShift_User>();
                    if (uList.Count > 0)
                    {
                        item.workShiftList.Add(shift);
                    }
                }

                _List.Add(item);
            }
            return _List;
        }

        /// <summary>
        /// Same mapping as for students, over Total.EmployeeList, matching only users whose type
        /// marks an employee.
        /// </summary>
        public static List<Employee_WorkShift> GetEmployeeWorkShiftList(List<WorkShift> shiftList)
        {
            List<Employee_WorkShift> _List = new List<Employee_WorkShift>();
            foreach (EmployeeInfo_bs eInfo in Total.EmployeeList)
            {
                Employee_WorkShift item = new Employee_WorkShift();
                item.employee = eInfo;
                item.workShiftList = new List<WorkShift>();

                foreach (WorkShift shift in shiftList)
                {
                    List<WorkShift_User> uList = shift.UserList.Where(u => u.user_id == eInfo.id && u.user_type == (long)WorkShiftUserType.type_employee).ToList<WorkShift_User>();
                    if (uList.Count > 0)
                    {
                        item.workShiftList.Add(shift);
                    }
                }

                _List.Add(item);
            }
            return _List;
        }

        /// <summary>
        /// Deletes the shift by id; the server reply is read but not checked.
        /// </summary>
        public static void Delete(string id)
        {
            string url = URLManager.URL_WorkShift + "/" + id;
            string json = HTTPSManager.Delete(url);

        }

        public static void Insert(WorkShift entity)
        {
            WorkShift result;
            // An id of 0 means a new shift: it is posted and the server's reply supplies the id.
            // Any other id reuses the entity as given, and the shift itself is not sent again.
            if (entity.id == 0)
            {
                string jsonString = jsonOperation.GetJson(entity);
                string url = URLManager.URL_WorkShift;
                string json = HTTPSManager.Upload(url, jsonString);
                result = (WorkShift)JsonConvert.DeserializeObject(json, typeof(WorkShift));
            }
            else
            {
                result = entity;
            }

            // Dates go to URL_WorkShift/{id}/date; for example, a new shift returned with id 7
            // posts each date to .../7/date.
            if (entity.DateList != null)
            {
                string url_Date = URLManager.URL_WorkShift + "/" + result.id + "/date";
                foreach (WorkShift_Date date in entity.DateList)
                {
                    // base_id is set on the caller's own date objects, so they carry the shift id
                    // after the call.
                    date.base_id = result.id;
                    string jsonString = jsonOperation.GetJson(date);
                    string json = HTTPSManager.Upload(url_Date, jsonString);

                }
            }

            // Users are posted one by one to the shift's user URL, each with base_id set to the
            // shift id.
            if (entity.UserList != null)
            {
                string url_User = URLManager.URL_WorkShift + "/" + result.id + "/user";
                foreach (WorkShift_User item in entity.UserList)
                {
                    item.base_id = result.id;
                    item.IgnoreList.Add("id");
                    string jsonString = jsonOperation.GetJson(item);
                    string json = HTTPSManager.Upload(url_User, jsonString);
                }
            }
        }

        /// <summary>
        /// Removes one user from one shift by both ids.
        /// </summary>
        public static void Delete_User(string shift_id, string entity_id)
        {
            string url = URLManager.URL_WorkShift + "/" + shift_id + "/user/" + entity_id;
            string json = HTTPSManager.Delete(url);

        }

        /// <summary>
        /// The shift is taken from entity.base_id, which must be set before the call.
        /// </summary>
        public static void Insert_user(WorkShift_User entity)
        {
            string url = URLManager.URL_WorkShift + "/" + entity.base_id + "/user";
            string jsonString = jsonOperation.GetJson(entity);
            string json = HTTPSManager.Upload(url, jsonString);
        }
    }
}
