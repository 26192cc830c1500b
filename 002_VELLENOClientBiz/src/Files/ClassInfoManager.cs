/*
 * Turns the lists cached in Total into DataTables for binding. Classes become a four-column table
 * with every value as text, and grades come back as a copy of the cached grade table.
 */
using System.Data;
using DALDEFEN.ClientBiz;
using Interface.Persistence;

namespace VELLENO.ClientBiz.Files
{
    /// <summary>
    /// 班级、年级信息：由 Total 中缓存的班级列表和年级表生成 DataTable
    /// </summary>
    public class ClassInfoManager
    {
        /// <summary>
        /// 班级列表（SysNO, ClassName, GradeSysNO, ClassNickName）。云端班级没有年级和昵称，这两列为空
        /// </summary>
        public static DataTable GetClassInfoList()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ClassName", typeof(string));
            dt.Columns.Add("GradeSysNO", typeof(string));
            dt.Columns.Add("ClassNickName", typeof(string));
            foreach (ClassInfo_ID c in Total.ClassList)
            {
                // class_id is stored as text, e.g. 12 becomes "12"; an empty class list gives a
                // table with the columns and no rows.
                dt.Rows.Add(c.class_id.ToString(), c.name, string.Empty, string.Empty);
            }
            return dt;
        }

        /// <summary>
        /// 年级列表（SysNO, EnumName），Total.dtGrade_Fake 的副本
        /// </summary>
        public static DataTable GetGradeInfo()
        {
            // Copy returns the schema and rows in a new table, so callers can edit it without
            // touching the cache.
            return Total.dtGrade_Fake.Copy();
        }
    }
}
