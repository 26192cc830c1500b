/*
 * Adapts charge-project groups for callers: the group and project lists from
 * FinancialProjectGroupManager_bs and FinancialProjectManager_bs are copied into untyped
 * DataTables, and incoming FinitialProjectGroup objects are mapped back onto those types for
 * saving. Every read loads the full group list and filters it in memory by comparing the string
 * form of each id with the SysNO it is given, so all keys arrive as strings. Group rows use the
 * GetTable1 layout and item rows the GetTable2 layout. A group's projects are found by matching
 * each item's project_id against the full project list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VELLENO.Interfaces.Persistence;
using VELLENO.ClientBiz;
using DALDEFEN.ClientBiz.Financial;
using Interface.Persistence;
using DALDEFEN.ClientBiz;


namespace VELLENO.ClientBiz.Financial
{
    /// <summary>
    /// 收费项目分类管理
    /// </summary>
    public class FinancialProjectGroupManager
    {
        /// <summary>
        /// 收费项目分类列
        /// </summary>
        static System.Data.DataTable GetTable1()
        {
            // Shared by the single-group read and the list query, both of which write an empty
            // string into ID.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("SysNO", typeof(String));
            dt.Columns.Add("Name", typeof(String));
            dt.Columns.Add("ShortName", typeof(String));
            dt.Columns.Add("ID", typeof(String));
            return dt;
        }

        /// <summary>
        /// 收费项目分类明细表
        /// </summary>
        static System.Data.DataTable GetTable2()
        {
            // Detail layout: SysNO is left empty, and ProjectSysNO and ProjectName come from the
            // matched project.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("SysNO", typeof(String));
            dt.Columns.Add("ProjectSysNO", typeof(String));
            dt.Columns.Add("ProjectName", typeof(String));
            return dt;
        }



        /// <summary>
        /// 根据SysNO取收费项目分类
        /// </summary>
        public static System.Data.DataSet GetProjectGroupInfo_Single(string GroupSysNO)
        {
            // The DataSet always holds two tables, the group at index 0 and its items at index 1;
            // when no group matches, both tables are returned empty.
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dtGroup = GetTable1();
            System.Data.DataTable dtGroupItem = GetTable2();
          
            List<FinancialProjectGroup_bs> lst = FinancialProjectGroupManager_bs.Get_List();

            // Matching is on the id's string form, so GroupSysNO "12" matches id 12 but " 12" or
            // "012" does not; if several groups matched, only the first would be used.
            lst = lst.Where(g => g.id.ToString() == GroupSysNO).ToList();

            if (lst.Count > 0)
            {
                //插入主记录
                System.Data.DataRow rowGroup = dtGroup.NewRow();
                rowGroup["SysNO"] = lst[0].id;
                rowGroup["Name"] = lst[0].name;
                rowGroup["ShortName"] = lst[0].short_name;
                rowGroup["ID"] = string.Empty;
                dtGroup.Rows.Add(rowGroup);

                //插入从记录
                foreach (FinancialProjectGroup_Item_bs i in lst[0].projects)
                {
                    // Get_List is called again for each item, and an item whose project_id matches
                    // no project is skipped without a row, so the detail table can be shorter than
                    // the group's projects list.
                    List<FinancialProject_bs> lstProject = FinancialProjectManager_bs.Get_List().Where(p => p.id == i.project_id).ToList();

                    if (lstProject.Count > 0)
                    {
                        //插入明细
                        System.Data.DataRow rowItem = dtGroupItem.NewRow();
                        rowItem["SysNO"] = string.Empty;
                        rowItem["ProjectSysNO"] = lstProject[0].id;
                        rowItem["ProjectName"] = lstProject[0].name;
                        dtGroupItem.Rows.Add(rowItem);
                    }
                }



            }


            ds.Tables.Add(dtGroup);
            ds.Tables.Add(dtGroupItem);
            return ds;
        }

        /// <summary>
        /// 根据SysNO删除收费项目分类
        /// </summary>
        public static void DeleteGroupInfo(string GroupSysNO)
        {
            FinancialProjectGroupManager_bs.Delete(GroupSysNO);
        }
       
        /// <summary>
        /// 保存收费项目分类
        /// </summary>
        public static void InsertGroupInfo(VELLENO.Interfaces.Persistence.FinitialProjectGroup group)
        {
            // The new group gets its name and short name from the input; "id" goes onto IgnoreList
            // and id is never set here.
            FinancialProjectGroup_bs i = new FinancialProjectGroup_bs();
            i.name = group.Name;
            i.short_name = group.ShortName;
            i.IgnoreList.Add("id");

            i.projects = new List<FinancialProjectGroup_Item_bs>();

            // The project list is loaded once; each incoming project's SysNO is compared with the
            // string form of a project id, and projects with no match are dropped, so the saved
            // group may hold fewer items than group.ProjectList.
            List<FinancialProject_bs> lstProject = FinancialProjectManager_bs.Get_List();
            foreach (VELLENO.Interfaces.Persistence.FinancialProject project in group.ProjectList)
            {
                List<FinancialProject_bs> lst = lstProject.Where(p => p.id.ToString() == project.SysNO).ToList();

                if (lst.Count > 0)
                {
                    FinancialProjectGroup_Item_bs item = new FinancialProjectGroup_Item_bs();
                    item.project_id = lst[0].id;

                    i.projects.Add(item);
                }
               
            }

            // Saving an existing group inserts it again and then deletes the old one, rather than
            // updating it in place. If the insert fails, the old group is still there.
            FinancialProjectGroupManager_bs.Insert(i);

            // A non-empty SysNO marks the group as existing.
            if (group.SysNO.Length > 0)
            {
                // Runs only after the insert, so the old group is removed once the new one exists;
                // group.SysNO must not be null because its Length is read, and the old SysNO is
                // not carried over to the new group.
                FinancialProjectGroupManager_bs.Delete(group.SysNO);
            }


       }


        /// <summary>
        /// 收费项目分类查询
        /// </summary>
        public static System.Data.DataTable GetGroupList(Hashtable htParams)
        {
            // Each filter key present in htParams keeps only groups whose field contains the
            // trimmed value; an absent key filters nothing, and an empty value keeps every group
            // because Contains("") is true. Example: Name " Fee " is trimmed to "Fee" and keeps
            // "Tuition Fee".
            List<FinancialProjectGroup_bs> lst = FinancialProjectGroupManager_bs.Get_List();
            List<FinancialProjectGroup_bs> query = new List<FinancialProjectGroup_bs>();

            foreach (FinancialProjectGroup_bs g in lst)
            {
                if (htParams.ContainsKey("Name"))
                {
                    if (!g.name.Contains(htParams["Name"].ToString().Trim()))
                    {
                        continue;
                    }
                }
                if (htParams.ContainsKey("ShortName"))
                {
                    if (!g.short_name.Contains(htParams["ShortName"].ToString().Trim()))
                    {
                        continue;
                    }
                }


                query.Add(g);
            }

            // Rows come out in the order Get_List returned the groups.
            System.Data.DataTable dt = GetTable1();

            foreach (FinancialProjectGroup_bs g in query)
            {

                System.Data.DataRow row = dt.NewRow();
                row["SysNO"] = g.id;
                row["Name"] = g.name;
                row["ShortName"] = g.short_name;
                row["ID"] = string.Empty;
                dt.Rows.Add(row);
            }

            return dt; ;
        }


        /// <summary>
        /// 根据分类取明细
        /// </summary>
        public static System.Data.DataTable GetProjectByGroup(string GroupSysNO)
        {
            // A wider layout than GetTable1, holding the project's own fields plus the name of its
            // parent.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("SysNO", typeof(String));
            dt.Columns.Add("ParentSysNO", typeof(String));
            dt.Columns.Add("Name", typeof(String));
            dt.Columns.Add("ShortName", typeof(String));
            dt.Columns.Add("ID", typeof(String));
            dt.Columns.Add("Value", typeof(String));
            dt.Columns.Add("Memo", typeof(String));
            dt.Columns.Add("ParentName", typeof(String));

            List<FinancialProjectGroup_bs> lst = FinancialProjectGroupManager_bs.Get_List();

            // Same string match on id as the single-group read; when no group matches, the empty
            // table is returned.
            lst = lst.Where(g => g.id.ToString() == GroupSysNO).ToList();
            if (lst.Count > 0)
            {
                
                foreach (FinancialProjectGroup_Item_bs i in lst[0].projects)
                {
                    List<FinancialProject_bs> lstProject = FinancialProjectManager_bs.Get_List().Where(p => p.id == i.project_id).ToList();

                    if (lstProject.Count > 0)
                    {
                        System.Data.DataRow rowItem = dt.NewRow();
                        rowItem["SysNO"] = lstProject[0].id;
                        rowItem["ParentSysNO"] = lstProject[0].parent_id;
                        rowItem["Name"] = lstProject[0].name;
                        rowItem["ShortName"] = lstProject[0].short_name;
                        rowItem["ID"] = string.Empty;
                        // Value holds the project's total.
                        rowItem["Value"] = lstProject[0].total;
                        rowItem["Memo"] = lstProject[0].memo;
                        // The parent's name is looked up separately for each row from the
                        // project's parent_id.
                        rowItem["ParentName"] = FinancialProjectManager.GetParentName(lstProject[0].parent_id);

                        dt.Rows.Add(rowItem);
                    }
                }

            }

            return dt;
        }

    }
}
