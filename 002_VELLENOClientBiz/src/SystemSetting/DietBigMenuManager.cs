/*
 * Keeps a process-wide privilege list and converts diet big-menu data between the interface model
 * and the storage model. PrivilegeManager's static table starts empty with PrivilegeSysNO and
 * PrivilegeName columns and grows through AddNewPrivilege; LoginUserManager reads it when building
 * a user's privileges. DietBigMenuManager saves a big menu as a group of arrangements and reads
 * groups back into string-typed DataTables, mapping letter codes to numbers and back.
 */
using System.Collections.Generic;
using System.Linq;
using VELLENO.Interfaces.Persistence;
using System.Data;
using Interface.Persistence;

namespace VELLENO.ClientBiz.SystemSetting
{
    public class PrivilegeManager
    {
        /// <summary>
        /// Shared by every caller for the life of the process; TotalPrivilegeInfo hands out this
        /// same instance, so later additions show up in tables already obtained.
        /// </summary>
        private static DataTable _TotalPrivilegeInfo = null;
        static PrivilegeManager()
        {
            Init();
        }
        private static void Init()
        {
            _TotalPrivilegeInfo = new DataTable();
            _TotalPrivilegeInfo.Columns.Add("PrivilegeSysNO", typeof(string));
            _TotalPrivilegeInfo.Columns.Add("PrivilegeName", typeof(string));
        }
        public static void AddNewPrivilege(List<VELLENO.Interfaces.Persistence.SystemModuleDetail> DetailList)
        {
            foreach (VELLENO.Interfaces.Persistence.SystemModuleDetail detail in DetailList)
            {
                // Rows are appended without checking for duplicates, so adding the same detail
                // twice gives two rows.
                _TotalPrivilegeInfo.Rows.Add(new object[] { detail.PrivilegeSysNO, detail.MenuName });
            }
        }
        public static DataTable TotalPrivilegeInfo
        {
            get
            {
                return _TotalPrivilegeInfo;
            }
        }
    }
}

namespace VELLENO.ClientBiz.Diet
{
    public class DietBigMenuManager
    {
        public static void InsertBigMenu(VELLENO.Interfaces.Persistence.DietBigMenuMaster master)
        {
            DietGroup_bs group = new DietGroup_bs();
            group.name = master.BigMenuName;
            group.IgnoreList.Add("id");
            group.items = new List<DietArrange_bs>();
            foreach (VELLENO.Interfaces.Persistence.DietBigMenuItem dbmi in master.MenuList)
            {
                DietArrange_bs arr = new DietArrange_bs();
                arr.arrange_date = 0;
                // B maps to 1, L to 2, and any other code, including null, to 3; GetMenuList maps
                // 3 back as S.
                arr.arrange_type = dbmi.ArrangeType == "B" ? 1 : (dbmi.ArrangeType == "L" ? 2 : 3);
                arr.grade_id = 15;
                arr.master_id = 0;
                // MenuSysNO must be a numeric string, or long.Parse throws before the group is
                // inserted.
                arr.menu_id = long.Parse(dbmi.MenuSysNO);
                arr.menu_name = dbmi.MenuName;
                arr.weight = dbmi.MenuWeight;
                arr.IgnoreList.Add("id");
                group.items.Add(arr);
            }

            DALDEFEN.ClientBiz.Diet.DietGroupManager_bs.Insert(group);
        }
        public static DataTable GetBigMenuList()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNo", typeof(string));
            dt.Columns.Add("BigMenuName", typeof(string));
            List<DietGroup_bs> lstDietGroup = DALDEFEN.ClientBiz.Diet.DietGroupManager_bs.Get_List();
            // Ids are numeric in the model but land as strings in the SysNo column.
            foreach (DietGroup_bs d in lstDietGroup) { dt.Rows.Add(new object[] { d.id, d.name }); }
            return dt;
        }
        public static DataTable GetMenuList(string BigMenuSysNO)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNo", typeof(string));
            dt.Columns.Add("BigMenuSysNO", typeof(string));
            dt.Columns.Add("MenuSysNo", typeof(string));
            dt.Columns.Add("MenuName", typeof(string));
            dt.Columns.Add("MenuWeight", typeof(string));
            dt.Columns.Add("ArrangeType", typeof(string));
            List<DietGroup_bs> lstDietGroup = DALDEFEN.ClientBiz.Diet.DietGroupManager_bs.Get_List();
            // Loads every group and keeps those whose id, as text, equals BigMenuSysNO; only the
            // first match is read, so a group with this id must exist.
            lstDietGroup = lstDietGroup.Where(g => g.id.ToString() == BigMenuSysNO).ToList();
            foreach (DietArrange_bs d in lstDietGroup[0].items)
            {
                DataRow dr = dt.NewRow();
                dr["SysNo"] = d.id;
                dr["BigMenuSysNO"] = lstDietGroup[0].id;
                dr["MenuSysNo"] = d.menu_id;
                dr["MenuName"] = d.menu_name;
                dr["MenuWeight"] = d.weight;
                dr["ArrangeType"] = d.arrange_type == 1 ? "B" : (d.arrange_type == 2 ? "L" : "S");
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
