/*
 * Answers requests from Android clients by reading the shared lists in StudentStatus. Each method
 * first calls the matching StudentStatusManager wait method, then filters by class id, where "-1"
 * (and also "-2" for students) means every class. Notification confirmations are both kept in the
 * shared list and saved through StudentStatusSQL.
 */
using System;
using System.Collections.Generic;
using Interface.Persistence;
using System.IO;

namespace SimServer.Biz
{
    public class ServiceAndroidManager
    {
        public static List<ClassInfoAndroid> GetClassList()
        {
            StudentStatusManager.WaitRefresh();
            // Returns the shared list itself, not a copy.
            return StudentStatus.ClassList;
        }

        public static List<StudentInfoAndroid> GetStudentList(string ClassSysNO)
        {
            StudentStatusManager.WaitRefresh();
            List<StudentInfoAndroid> StudentListTemp = StudentStatusManager.GetRecordListInternal();

            // Both "-1" and "-2" return the unfiltered list as obtained; any other id returns a
            // new list holding only that class's students.
            if (ClassSysNO == "-1" || ClassSysNO == "-2")
            {
                return StudentListTemp;
            }
            else
            {
                List<StudentInfoAndroid> StudentList = new List<StudentInfoAndroid>();
                foreach (StudentInfoAndroid item in StudentListTemp)
                {
                    if (item.ClassSysNO == ClassSysNO)
                    {
                        StudentList.Add(item);
                    }
                }
                return StudentList;
            }
        }

        public static List<NotificationAndroid> GetNotification(string ClassSysNO)
        {
            StudentStatusManager.WaitRefreshNotification();
            List<NotificationAndroid> NotificationListTemp = new List<NotificationAndroid>();
            // "-1" takes every item of the shared MessageList.
            if (ClassSysNO == "-1")
            {
                NotificationListTemp = StudentStatus.MessageList;
            }
            else
            {
                foreach (NotificationAndroid item in StudentStatus.MessageList)
                {
                    // A notification whose ClassSysNO is "-1" goes to every class, in addition to
                    // the requester's own notifications.
                    if (item.ClassSysNO == ClassSysNO || item.ClassSysNO == "-1")
                    {
                        NotificationListTemp.Add(item);
                    }
                }
            }

            // Each caller gets copies of the shared items, so the ConfirmStatus set below is its
            // own class's.
            NotificationListTemp = NotificationListTemp.ConvertAll(n => new NotificationAndroid { NotificationSysNO = n.NotificationSysNO, ClassSysNO = n.ClassSysNO, Title = n.Title, Content = n.Content, RecordTime = n.RecordTime, ConfirmList = n.ConfirmList });
            bool confirmed;
            // ConfirmStatus is "1" when the requester's class id is in ConfirmList: with
            // ConfirmList ["5", "7"], class "7" gets "1" and class "3" gets "0". The copies share
            // each ConfirmList object with the shared items.
            foreach (NotificationAndroid item in NotificationListTemp)
            {
                confirmed = false;
                foreach (string item2 in item.ConfirmList)
                {
                    if (item2 == ClassSysNO)
                    {
                        confirmed = true;
                        break;
                    }
                }

                if (confirmed)
                {
                    item.ConfirmStatus = "1";
                }
                else
                {
                    item.ConfirmStatus = "0";
                }
            }

            return NotificationListTemp;
        }

        public static void OnNotificationResponse(string NotificationSysNO, string ClassSysNO)
        {
            StudentStatusManager.WaitRefreshNotification();

            bool alreadyConfirm;
            foreach (NotificationAndroid item in StudentStatus.MessageList)
            {
                // Only the first notification with this id is updated; the break below ends the
                // search.
                if (item.NotificationSysNO == NotificationSysNO)
                {
                    alreadyConfirm = false;
                    foreach (string item2 in item.ConfirmList)
                    {
                        if (item2 == ClassSysNO)
                        {
                            alreadyConfirm = true;
                            break;
                        }
                    }

                    // A repeated response from the same class adds nothing and saves nothing.
                    if (alreadyConfirm == false)
                    {
                        // The in-memory list is updated before the save, so GetNotification
                        // reports the class as confirmed even if the save throws.
                        item.ConfirmList.Add(ClassSysNO);

                        StudentStatusSQL.InsertNotificationConfirmation(item.NotificationSysNO, ClassSysNO);
                    }

                    break;
                }
            }
        }

        public static List<MedicineInfoAndroid> GetMedicineInfo(string ClassSysNO)
        {
            StudentStatusManager.WaitRefreshMedicine();
            List<MedicineInfoAndroid> MedicineListTemp = new List<MedicineInfoAndroid>();
            // "-1" returns the shared list itself; other ids get a new filtered list. Unlike
            // notifications, no entries are shared across classes.
            if (ClassSysNO == "-1")
            {
                MedicineListTemp = StudentStatus.MedicineList;
            }
            else
            {
                foreach (MedicineInfoAndroid item in StudentStatus.MedicineList)
                {
                    if (item.ClassSysNO == ClassSysNO)
                    {
                        MedicineListTemp.Add(item);
                    }
                }
            }

            return MedicineListTemp;
        }

        public static Stream GetStudentPhoto(string StudentSysNO)
        {
            StudentStatusManager.WaitRefresh();

            // The first student with a matching id decides the result, and the caller owns the
            // returned MemoryStream.
            try
            {
                foreach (StudentInfoAndroid item in StudentStatus.TotalStudentList)
                {
                    if (item.StudentSysNO == StudentSysNO)
                    {
                        byte[] content = Convert.FromBase64String(item.StudentPic);
                        MemoryStream ms = new MemoryStream(content);
                        return ms;
                    }
                }
            }
            catch
            {
                // Missing or malformed Base64 picture text ends here with null, the same result as
                // no matching student.
                return null;
            }

            return null;
        }

        public static Stream GetRelativePhoto(string RelativeSysNO)
        {
            StudentStatusManager.WaitRefresh();
            try
            {
                // Same lookup as GetStudentPhoto, but over RelativeList and the relative's
                // picture.
                foreach (StudentInfoAndroid item in StudentStatus.RelativeList)
                {
                    if (item.RelativeSysNO == RelativeSysNO)
                    {
                        byte[] content = Convert.FromBase64String(item.RelativePic);
                        MemoryStream ms = new MemoryStream(content);
                        return ms;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }
    }
}
