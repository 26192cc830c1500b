/*
 * Turns the financial project entities kept by FinancialProjectManager_bs into DataTables. Lists
 * are read through Get_List and filtered in memory here, while insert, update and delete pass
 * straight through to that class. Items hang under three fixed parents, 1, 2 and 3, which
 * GetParentInfo lists and GetParentName maps back to names. String keys from callers are compared
 * with the entities' numeric ids as text, and converted with long.Parse when writing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Interface.Persistence;
using DALDEFEN.ClientBiz.Financial;

namespace VELLENO.ClientBiz.Financial
{
    public class FinancialProjectManager
    {
        /// <summary>
        /// 取得自定義項父節點信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetParentInfo()
        {
            // The parent list is fixed in code, and its three keys must stay in step with the
            // cases in GetParentName.
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("EnumName", typeof(string));
            dt.Rows.Add("1", "保育费");
            dt.Rows.Add("2", "食宿费");
            dt.Rows.Add("3", "杂费");
            return dt;
        }

        /// <summary>
        /// 獲得自定義項列表信息（沒有組合條件）
        /// </summary>
        /// <returns></returns>
        public static DataTable GetProjectList(Hashtable htParams)
        {
            //从缓存里取数据
            List<FinancialProject_bs> plist = FinancialProjectManager_bs.Get_List();
            //创建中间表存储所需数据
            List<FinancialProject_bs> p_2 = new List<FinancialProject_bs>();


            //根据htParams内容把符合要求的数据截取出来
                foreach (FinancialProject_bs p in plist)
                {
                    //单条判断查询，看保存的表是否你有符合查询条件的内容，
                    //如果符合则把数据保留(进去地方，否则返回去
                    if (htParams.ContainsKey("Name") && !p.name.Contains(htParams["Name"].ToString().Trim()))
                    {
                        continue;
                    }
                    if (htParams.ContainsKey("ShortName") && !p.short_name.Contains(htParams["ShortName"].ToString().Trim()))
                    {
                        continue;
                    }
                    // An item is kept only if it matches every key that is present, and absent
                    // keys do not filter. Name and ShortName are case-sensitive substring tests
                    // against the trimmed value. ParentSysNO is an exact text comparison with
                    // parent_id, so "2" matches 2.
                    if (htParams.ContainsKey("ParentSysNO"))
                    {
                        if (p.parent_id.ToString() != htParams["ParentSysNO"].ToString().Trim())
                        {
                            continue;
                        }
                    }
                    p_2.Add(p);
                }


            //实例化要返回的数据
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ParentSysNO", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ShortName", typeof(string));
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Memo", typeof(string));
            dt.Columns.Add("ParentName", typeof(string));

            //遍历中间表，转成返回值的形式
            foreach (FinancialProject_bs p in p_2)
            {
                DataRow row = dt.NewRow();
                row["SysNO"] = p.id;
                row["ParentSysNO"] = p.parent_id;
                row["Name"] = p.name;
                row["ShortName"] = p.short_name;
                // ID is always empty, and Value carries the entity's total.
                row["ID"] = string.Empty;
                row["Value"] = p.total;
                row["Memo"] = p.memo;
                row["ParentName"] = GetParentName(p.parent_id);
                dt.Rows.Add(row);
            }
            return dt;
        }



        /// <summary>
        /// 取得自定义项父节点的名称.写死了，不拼接sql到业务逻辑层
        /// </summary>
        /// <param name="id">父部点的ID</param>
        /// <returns></returns>
        public static string GetParentName(long id)
        {

            // Only 1 and 2 have their own case; 3 and every other id, including unknown ones,
            // return 杂费.
            switch (id)
            {
                case 1:
                    return "保育费";
                case 2:
                    return "食宿费";
                default:
                    return "杂费";
            }
        }

        /// <summary>
        /// 刪除某一站自定義項信息
        /// </summary>
        /// <param name="ProjectSysNO"></param>
        public static void DeleteProject(string ProjectSysNO)
        {
            FinancialProjectManager_bs.Delete(ProjectSysNO);
        }


        /// <summary>
        /// 取得自定义项信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetProjectSingle(string ProjectSysNO)
        {
            //实例化要返回的数据
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("ParentSysNO", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ShortName", typeof(string));
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Memo", typeof(string));

            List<FinancialProject_bs> plist = FinancialProjectManager_bs.Get_List();
            // Ids are matched as text, and only the first match is used. When nothing matches, the
            // table comes back with its columns and no rows. Unlike GetProjectList, it has no
            // ParentName column.
            List<FinancialProject_bs> p_2 = plist.Where(p => p.id.ToString() == ProjectSysNO).ToList<FinancialProject_bs>();
            //行数大于零，我们取第一个数据填充给返回值
            if (p_2.Count > 0)
            {
                DataRow row = dt.NewRow();
                row["SysNO"] = p_2[0].id;
                row["ParentSysNO"] = p_2[0].parent_id;
                row["Name"] = p_2[0].name;
                row["ShortName"] = p_2[0].short_name;
                row["ID"] = string.Empty;
                row["Value"] = p_2[0].total;
                row["Memo"] = p_2[0].memo;
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 插入单条自定义项信息
        /// </summary>
        /// <param name="project"></param>
        public static void InsertProjectInfo(VELLENO.Interfaces.Persistence.FinancialProject project)
        {
            FinancialProject_bs entity = new FinancialProject_bs();
            entity.memo = project.Memo;
            entity.name = project.Name;
            // long.Parse throws FormatException when ParentSysNO is not a whole number, and
            // nothing is inserted.
            entity.parent_id = long.Parse(project.ParentSysNO);
            entity.short_name = project.ShortName;
            entity.total = project.Value;
            // id is added to the entity's IgnoreList before Insert. The update path sets id
            // explicitly and does not use this list.
            entity.IgnoreList.Add("id");

            FinancialProjectManager_bs.Insert(entity);
        }

        /// <summary>
        /// 修改自定义项信息
        /// </summary>
        /// <param name="project"></param>
        public static void UpdateProjectInfo(VELLENO.Interfaces.Persistence.FinancialProject project)
        {
            DALDEFEN.ClientBiz.Financial.FinancialProjectManager_bs.Update(new FinancialProject_bs()
            {
                id = long.Parse(project.SysNO),
                memo = project.Memo,
                name = project.Name,
                parent_id = long.Parse(project.ParentSysNO),
                short_name = project.ShortName,
                total = project.Value
            });
        }

        /// <summary>
        /// 检查自定义项名称是否重复
        /// </summary>
        /// <param name="ProjectName"></param>
        /// <param name="ProjectSysNO"></param>
        /// <returns></returns>
        public static bool CheckProjectNameExist(string ProjectName, string ProjectSysNO)
        {
            List<FinancialProject_bs> plist = FinancialProjectManager_bs.Get_List();
            // Returns true when another item already uses exactly the same name, with ids compared
            // as text. The item with ProjectSysNO itself is excluded, so keeping an item's own
            // name is allowed.
            if (plist.Count(p => p.name == ProjectName && p.id.ToString() != ProjectSysNO) > 0) return true;

            else return false;
        }
    }
}
