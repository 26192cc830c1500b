/*
 * Converts between the warehouse screens' data and the goods, origin and warehouse objects served
 * by GoodsManager_bs, GoodsOriginManager_bs and WarehouseManager_bs. The list methods fetch
 * objects, filter them in memory and copy chosen fields into newly built DataTables whose columns
 * are all typed as string. The insert and update methods copy form model fields into a new _bs
 * object, parsing numeric ids with long.Parse, and hand it to the matching manager. Insert calls
 * add "id" to IgnoreList, while updates set id from SysNO. Warehouse user names are resolved
 * against Total.EmployeeList, and which warehouses are visible depends on AppConst.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VELLENO.Interfaces;
using VELLENO.Interfaces.Persistence;
using VELLENO.ClientBiz;
using VELLENO.Common;
using System.Collections;
using System.Data;
using DALDEFEN.ClientBiz.Warehousing;
using Interface.Persistence;
using DALDEFEN.ClientBiz;

namespace VELLENO.ClientBiz.Warehousing
{
    public class DataDefinitionWHManager
    {
        /// <summary>
        /// Needs a WHSysNO entry. An optional Name entry keeps only goods whose name contains the
        /// trimmed text, using case-sensitive ordinal matching, so an empty Name keeps everything.
        /// </summary>
        public static DataTable GetGoodsInfoList(Hashtable htParams)
        {
            DataTable tb = new DataTable();

            tb.Columns.Add("SysNO", typeof(string));//物品系统编号
            tb.Columns.Add("Name", typeof(string));//物品名称
            tb.Columns.Add("ShortName", typeof(string));//物品简称
            tb.Columns.Add("Unit", typeof(string));//物品计量单位
            tb.Columns.Add("MinWarn", typeof(string));//物品最低库存预警
            tb.Columns.Add("MaxWarn", typeof(string));//物品最高库存预警
            tb.Columns.Add("Memo", typeof(string));//备注
            tb.Columns.Add("WarehouseSysNO", typeof(string));//所属仓库
            tb.Columns.Add("StockPlace", typeof(string));//位置
            //调用系统接口获取仓库中的物品信息                        
            Goods good = new Goods();
            string strWHSysNO = htParams["WHSysNO"].ToString().Trim();
            List<Goods> goodlist = GoodsManager_bs.Get_List(strWHSysNO);
            List<Goods> results = new List<Goods>();
            // Filtering runs first into results, and only the survivors are copied into rows, in
            // their original order.
            foreach (Goods item in goodlist)
            {
                good = item;
                if (htParams.ContainsKey("Name"))
                {
                    if (!good.name.Contains(htParams["Name"].ToString().Trim()))
                        continue;
                }
                results.Add(good);
            }
            foreach (Goods item in results)
            {
                good = item;
                DataRow itemRow = tb.NewRow();
                // Numeric values such as id and warehouse_id go into string columns, so the
                // DataTable stores them converted to text.
                itemRow["SysNO"] = good.id;
                itemRow["Name"] = good.name;
                itemRow["ShortName"] = good.short_name;
                itemRow["Unit"] = good.unit;
                itemRow["MinWarn"] = good.min_warning;
                itemRow["MaxWarn"] = good.max_warning;
                itemRow["Memo"] = good.memo;
                itemRow["WarehouseSysNO"] = good.warehouse_id;
                itemRow["StockPlace"] = good.stock_place;
                tb.Rows.Add(itemRow);
            }
            return tb;
        }

        /// <summary>
        /// Builds a new goods object from the form model. WarehouseSysNO must parse as a long
        /// before anything is sent, or long.Parse throws FormatException, or OverflowException for
        /// too large a number.
        /// </summary>
        public static void InsertGoodsInfo(GoodsInfo goods)
        {
            Goods bs = new Goods();
            bs.max_warning = goods.MaxWarn.ToString();
            bs.memo = goods.Memo;
            bs.min_warning = goods.MinWarn.ToString();
            bs.name = goods.Name;
            bs.short_name = goods.ShortName;
            bs.stock_place = goods.StockPlace;
            bs.unit = goods.Unit;
            bs.warehouse_id = long.Parse(goods.WarehouseSysNO);
            bs.IgnoreList.Add("id");
            // The parsed warehouse id is turned back into text for the first argument, so the
            // value sent is the normalized number; for example, "007" becomes "7".
            GoodsManager_bs.Insert(bs.warehouse_id.ToString(), bs);

        }
        public static void UpdateGoodsInfo(GoodsInfo goods)
        {
            Goods bs = new Goods();
            // Update needs both SysNO and WarehouseSysNO to be numeric. Every field comes from the
            // model, none from the stored item.
            bs.id = long.Parse(goods.SysNO);
            bs.max_warning = goods.MaxWarn.ToString();
            bs.memo = goods.Memo;
            bs.min_warning = goods.MinWarn.ToString();
            bs.name = goods.Name;
            bs.short_name = goods.ShortName;
            bs.stock_place = goods.StockPlace;
            bs.unit = goods.Unit;
            bs.warehouse_id = long.Parse(goods.WarehouseSysNO);
            GoodsManager_bs.Update(bs.warehouse_id.ToString(), bs);
        }
        public static void DeleteGoodsInfo(string wid, string SysNO)
        {
            // The warehouse id and the item id are passed through as given, with no parsing.
            GoodsManager_bs.Delete(wid, SysNO);
        }


        /// <summary>
        /// Same filter-then-copy flow as GetGoodsInfoList, applied to origins: WHSysNO is required,
        /// and Name is an optional case-sensitive substring filter.
        /// </summary>
        public static DataTable GetOriginList(Hashtable htParams)
        {
            DataTable tb = new DataTable();

            tb.Columns.Add("SysNO", typeof(string));//物品产地系统编号
            tb.Columns.Add("Name", typeof(string));//物品产地名称
            tb.Columns.Add("ShortName", typeof(string));//物品产地简称

            tb.Columns.Add("Memo", typeof(string));//备注
            tb.Columns.Add("WarehouseSysNO", typeof(string));//物品产地所属仓库
            //调用系统接口获取仓库中的物品产地信息                        
            GoodsOrigin_bs origin = new GoodsOrigin_bs();
            List<GoodsOrigin_bs> originlist = GoodsOriginManager_bs.Get_List(htParams["WHSysNO"].ToString().Trim());
            List<GoodsOrigin_bs> results = new List<GoodsOrigin_bs>();
            foreach (GoodsOrigin_bs item in originlist)
            {
                origin = item;
                if (htParams.ContainsKey("Name"))
                {
                    if (!origin.name.Contains(htParams["Name"].ToString().Trim()))
                        continue;
                }
                results.Add(origin);
            }
            foreach (GoodsOrigin_bs item in results)
            {
                origin = item;
                DataRow itemRow = tb.NewRow();
                itemRow["SysNO"] = origin.id;
                itemRow["Name"] = origin.name;
                itemRow["ShortName"] = origin.short_name;
                itemRow["Memo"] = origin.memo;
                itemRow["WarehouseSysNO"] = origin.warehouse_id;
                tb.Rows.Add(itemRow);
            }
            return tb;
        }

        public static void InsertOriginInfo(GoodsOrigin origin)
        {
            GoodsOrigin_bs bs = new GoodsOrigin_bs();
            bs.memo = origin.Memo;
            bs.name = origin.Name;
            bs.short_name = origin.ShortName;
            bs.warehouse_id = long.Parse(origin.WarehouseSysNO);

            bs.IgnoreList.Add("id");
            // Unlike InsertGoodsInfo, the raw WarehouseSysNO text is passed as the first argument,
            // while bs carries the parsed value.
            GoodsOriginManager_bs.Insert(origin.WarehouseSysNO, bs);
        }
        public static void UpdateOriginInfo(GoodsOrigin origin)
        {
            GoodsOrigin_bs bs = new GoodsOrigin_bs();
            bs.id = long.Parse(origin.SysNO);
            bs.memo = origin.Memo;
            bs.name = origin.Name;
            bs.short_name = origin.ShortName;
            bs.warehouse_id = long.Parse(origin.WarehouseSysNO);
            GoodsOriginManager_bs.Update(origin.WarehouseSysNO, bs);
        }
        public static void DeleteOriginInfo(string wid, string SysNO)
        {
            GoodsOriginManager_bs.Delete(wid, SysNO);
        }


        /// <summary>
        /// Lists every warehouse with its users' names joined by commas. An employee id with no
        /// match in Total.EmployeeList is skipped, and when several employees share an id the first
        /// match is used.
        /// </summary>
        public static DataTable GetWHList(Hashtable htParams)
        {
            DataTable tb = new DataTable();

            tb.Columns.Add("Name", typeof(string));//仓库名称
            tb.Columns.Add("WHSysNO", typeof(string));//仓库编号
            tb.Columns.Add("UserName", typeof(string));//所属仓库用户            

            //调用系统接口获取所有仓库信息                        
            List<Warehouse_bs> whlist = new List<Warehouse_bs>();
            whlist = WarehouseManager_bs.Get_List();
            Warehouse_bs wh = new Warehouse_bs();
            foreach (Warehouse_bs item in whlist)
            {
                wh = item;
                List<EmployeeInfo_bs> users = new List<EmployeeInfo_bs>();
                string strUser = string.Empty;
                foreach (Warehouse_Employee_bs user in wh.employees)
                {
                    users = Total.EmployeeList.Where(t => t.id == user.employee_id).ToList();
                    if (users.Count > 0)
                    {
                        // Each name is prefixed with a comma, so employees A and B build ",A,B",
                        // and the Substring below removes the leading comma to give "A,B".
                        strUser = strUser + "," + users[0].basic.name;
                    }
                }
                if (strUser.Length > 0)
                {
                    strUser = strUser.Substring(1);
                }
                DataRow itemRow = tb.NewRow();
                itemRow["Name"] = wh.name;
                itemRow["WHSysNO"] = wh.id;
                itemRow["UserName"] = strUser;
                tb.Rows.Add(itemRow);
            }
            return tb;
        }
        /// <summary>
        /// Returns a DataSet with two tables. The first holds at most one row, for the warehouse
        /// whose id text equals WHSysNO exactly, and the second lists that warehouse's employee
        /// ids. With no match both tables are empty but still present, so callers can index tables
        /// 0 and 1.
        /// </summary>
        public static DataSet GetUserList(string WHSysNO)
        {
            DataTable tb = new DataTable();
            tb.Columns.Add("SysNO", typeof(string));//仓库编号
            tb.Columns.Add("Name", typeof(string));//仓库名称
            tb.Columns.Add("Memo", typeof(string));//备注

            DataTable tb1 = new DataTable();
            tb1.Columns.Add("UserSysNO", typeof(string));//用户编号

            DataSet ds = new DataSet();

            //调用系统接口获取所有仓库信息                        
            List<Warehouse_bs> whlist = new List<Warehouse_bs>();
            whlist = WarehouseManager_bs.Get_List();
            //查找需修改的仓库
            whlist = whlist.Where(w => w.id.ToString() == WHSysNO).ToList();

            if (whlist.Count > 0)
            {
                DataRow tbRow = tb.NewRow();
                tbRow["SysNO"] = whlist[0].id;
                tbRow["Name"] = whlist[0].name;//仓库名称
                tbRow["Memo"] = whlist[0].memo;//备注
                tb.Rows.Add(tbRow);

                //获取仓库用户
                foreach (Warehouse_Employee_bs user in whlist[0].employees)
                {
                    DataRow tbRow1 = tb1.NewRow();
                    tbRow1["UserSysNO"] = user.employee_id;
                    tb1.Rows.Add(tbRow1);
                }
            }
            //将仓库表添加到dataset中
            ds.Tables.Add(tb);
            //将仓库用户表添加到dataset中
            ds.Tables.Add(tb1);
            return ds;
        }
        /// <summary>
        /// Each entry in UserList becomes an employee link. A UserSysNO that is not a valid long
        /// throws before the warehouse is inserted.
        /// </summary>
        public static void InsertWarehouse(Warehouse wh)
        {
            Warehouse_bs bs = new Warehouse_bs();
            bs.memo = wh.Memo;
            bs.name = wh.Name;
            bs.IgnoreList.Add("id");
            bs.employees = new List<Warehouse_Employee_bs>();
            foreach (WarehouseItem item in wh.UserList)
            {
                Warehouse_Employee_bs temp = new Warehouse_Employee_bs();
                temp.employee_id = long.Parse(item.UserSysNO);
                bs.employees.Add(temp);
            }
            WarehouseManager_bs.Insert(bs);

        }
        public static void UpdateWarehouse(Warehouse wh)
        {
            Warehouse_bs bs = new Warehouse_bs();
            // The employee list sent on update is rebuilt entirely from UserList, so it holds
            // exactly the users currently in the model.
            bs.id = long.Parse(wh.SysNO);            
            bs.memo = wh.Memo;
            bs.name = wh.Name;
            bs.employees = new List<Warehouse_Employee_bs>();
            foreach (WarehouseItem item in wh.UserList)
            {
                Warehouse_Employee_bs temp = new Warehouse_Employee_bs();
                temp.employee_id = long.Parse(item.UserSysNO);
                bs.employees.Add(temp);
            }
            WarehouseManager_bs.Update(bs);
        }
        public static void DeleteWarehouse(string WHSysNO)
        {
            WarehouseManager_bs.Delete(WHSysNO);
        }

        /// <summary>
        /// Returns SysNO and Name of the warehouses the logged-in user may use. The roles principal
        /// and operator, compared case-insensitively, see all of them. Any other role sees only
        /// warehouses whose employee list contains AppConst.LoginUserSysNO.
        /// </summary>
        public static DataTable GetWHList()
        {
            DataTable tb = new DataTable();//定义DataTable表--返回

            tb.Columns.Add("SysNO", typeof(string));//仓库编号
            tb.Columns.Add("Name", typeof(string));//仓库名称

            List<Warehouse_bs> whlist = WarehouseManager_bs.Get_List();
            if (!(AppConst.privilege_group.ToLower() == "principal" || AppConst.privilege_group.ToLower() == "operator"))//AppConst中存有用户权限，负责人与操作员结果可为仓库获取
            {
                whlist = whlist.Where(w => w.employees.Count(e => e.employee_id.ToString() == AppConst.LoginUserSysNO) > 0).ToList();
            }
            if (whlist.Count > 0)
            {
                foreach (Warehouse_bs wh in whlist)
                {
                    // Values go in column order, so id fills SysNO and name fills Name.
                    tb.Rows.Add(new object[] { wh.id, wh.name });
                }
            }
            return tb;
        }
    }
}
