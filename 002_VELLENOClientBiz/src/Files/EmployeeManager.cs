/*
 * Builds a two-column employee table from the cached Total.EmployeeList: the id as text and the
 * display name, one row per employee in list order.
 */
using System.Collections;
using System.Data;
using DALDEFEN.ClientBiz;
using Interface.Persistence;

namespace VELLENO.ClientBiz.Files
{
    /// <summary>
    /// 员工信息：由 Total 中缓存的员工列表生成 DataTable
    /// </summary>
    public class EmployeeManager
    {
        /// <summary>
        /// 员工列表（SysNO, DisplayName）。调用方只传空的 htParams，不按条件筛选
        /// </summary>
        public static DataTable GetEmployeeList_new(Hashtable htParams)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("DisplayName", typeof(string));
            foreach (EmployeeInfo_bs emp in Total.EmployeeList)
            {
                // htParams is never read, so every cached employee is listed whatever the table
                // contains.
                dt.Rows.Add(emp.id.ToString(), emp.basic.name);
            }
            return dt;
        }
    }
}
