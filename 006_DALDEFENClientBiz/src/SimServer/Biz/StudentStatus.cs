/*
 * Keeps static lists of classes, students, relatives, medicine entries, notifications and records,
 * each starting empty. All code that touches StudentStatus shares and changes these same list
 * instances.
 */
using System.Collections.Generic;
using VELLENO.Common;
using Interface.Persistence;

namespace SimServer.Biz
{
    public class StudentStatus
    {

        public StudentStatus() { }
        public static List<ClassInfoAndroid> ClassList = new List<ClassInfoAndroid>();
        public static List<StudentInfoAndroid> TotalStudentList = new List<StudentInfoAndroid>();
        public static List<StudentInfoAndroid> RelativeList = new List<StudentInfoAndroid>();
        public static List<MedicineInfoAndroid> MedicineList = new List<MedicineInfoAndroid>();
        public static List<NotificationAndroid> MessageList = new List<NotificationAndroid>();
        public static List<StudentInfoAndroid> RecordList = new List<StudentInfoAndroid>();

    }
}
