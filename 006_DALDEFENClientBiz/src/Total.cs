/*
 * Keeps static lists and tables of school data, such as classes, relationships, students,
 * employees, relatives and several DataTables, for the rest of the client to share.
 */
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz
{
    public class Total
    {
        public static List<ClassInfo_ID> _ClassList = new List<ClassInfo_ID>();
        /// <summary>
        /// The getter returns a new list of new ClassInfo_ID objects copying class_id, name,
        /// school_id and updated_at, so edits to what it returns leave _ClassList untouched. The
        /// setter stores the given list itself.
        /// </summary>
        public static List<ClassInfo_ID> ClassList
        {
            get
            {
                List<ClassInfo_ID> temp = new List<ClassInfo_ID>();
                foreach (var item in _ClassList)
                {
                    var ci = new ClassInfo_ID();
                    ci.class_id = item.class_id;
                    ci.name = item.name;
                    ci.school_id = item.school_id;
                    ci.updated_at = item.updated_at;
                    temp.Add(ci);
                }
                return temp;
            }
            set
            {
                _ClassList = value;
            }
        }
        /// <summary>
        /// These properties stay null until something assigns them.
        /// </summary>
        public static List<Relationship> RelationshipList { get; set; }
        public static List<StudentInfo> StudentList { get; set; }
        public static List<EmployeeInfo_bs> EmployeeList { get; set; }
        public static List<RelativeInfo> RelativeList { get; set; }
        public static DataTable dtFoodType_Fake { get; set; }
        public static DataTable dtGrade_Fake { get; set; }
        public static DataTable dtMenu_Fake { get; set; }
        public static DataTable dtNutrition_Fake { get; set; }
        public static DataTable dtRelationship_Fake { get; set; }
 
        
    }
}
