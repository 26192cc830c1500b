/*
 * Checks stock for warehouse movements and lists a warehouse's inventory, reading all inventory
 * and goods records for a warehouse through the DALDEFEN managers and filtering them in memory.
 * The list overload of CheckInventoryAboveZero merges duplicate goods, gets current stock through
 * GetInventoryByGoodsSysNO and returns the items whose merged quantity exceeds stock.
 * GetInventoryList joins inventory with goods into a display table, deleting inventory records
 * that have no matching goods record. The string overload reports whether a single goods lacks
 * positive stock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VELLENO.Interfaces.Persistence;
using System.Data;
using VELLENO.Common;

namespace VELLENO.ClientBiz.Warehousing
{
    public class InventoryManager
    {
        /// <summary>
        /// 传入仓库编号，货品入出库list，返回库存不足的所有商品列表
        /// </summary>
        /// <param name="warehoueID"></param>
        /// <param name="ItemList"></param>
        public static List<StockingItem> CheckInventoryAboveZero(string warehoueID, List<StockingItem> ItemList)
        {
            List<StockingItem> ReturnList = new List<StockingItem>();
            List<StockingItem> neworder = new List<StockingItem>();
            //判断，当有库存相同的货品时，汇总入出库数量
            foreach (StockingItem into in ItemList)
            {
                bool added = false;
                foreach (StockingItem order in neworder)
                {
                    if (order.GoodsSysNO == into.GoodsSysNO)
                    {
                        added = true;
                        double orderQTY = double.Parse(order.QTY);
                        double itemQTY = double.Parse(into.QTY);
                        order.QTY = (orderQTY + itemQTY).ToString();
                        break;
                    }
                }
                if (!added)
                {
                    // The first occurrence of a goods is stored as Copy(), and later ones add
                    // their QTY to it; e.g. A:2, B:1, A:3 gives A:5 and B:1. QTY values must parse
                    // as doubles.
                    neworder.Add(into.Copy());
                }
            }
            string names = string.Empty;
            foreach (StockingItem item in neworder)
            {
                names += "," + item.GoodsSysNO;
            }
            // An empty ItemList gives an empty id list and returns no shortages at once.
            if (names.Length > 0)
                names = names.Substring(1);
            else
                return new List<StockingItem>();
            // Goods ids travel as one comma-joined string, e.g. "A,B", which
            // GetInventoryByGoodsSysNO splits again.
            DataTable dtInventory = GetInventoryByGoodsSysNO(warehoueID, names);
            foreach (StockingItem neworderitem in neworder)
            {
                // If a goods has several inventory rows, only the first row's QTY is checked.
                DataRow[] drFind = dtInventory.Select("GoodsSysNO ='" + neworderitem.GoodsSysNO + "'");
                if (drFind.Length > 0)
                {
                    string goodsSysNO = drFind[0]["GoodsSysNO"].ToString().Trim();
                    string stock = drFind[0]["QTY"].ToString().Trim();
                    if (neworderitem.GoodsSysNO == goodsSysNO)
                    {
                        double qty = 0, stockQTY = 0;
                        qty = double.Parse(neworderitem.QTY);
                        stockQTY = double.Parse(stock);
                        // An item is short only when stock is strictly below the merged quantity:
                        // stock 4 against 5 is short, 5 against 5 is not. A goods with no
                        // inventory row counts as short too.
                        if (stockQTY - qty < 0)
                        {
                            ReturnList.Add(neworderitem);
                        }
                    }
                }
                else
                {
                    ReturnList.Add(neworderitem);
                }
            }
            return ReturnList;
        }
        private static DataTable GetInventoryByGoodsSysNO(string warehouseID, string GoodsSysNOList)
        {
            DataTable dtInventory = new DataTable();
            dtInventory.Columns.Add("GoodsSysNO", typeof(string));
            dtInventory.Columns.Add("QTY", typeof(string));

            // Loads the whole warehouse and keeps records whose goods_id text is one of the listed
            // ids; the quantity comes from the quality field.
            List<Interface.Persistence.Inventory> allitem = DALDEFEN.ClientBiz.Warehousing.InventoryManager_bs.Get_List(warehouseID);
            List<Interface.Persistence.Inventory> lstFind = new List<Interface.Persistence.Inventory>();
            List<string> lstGoodsID = new List<string>();
            lstGoodsID.AddRange(GoodsSysNOList.Split(','));
            foreach (Interface.Persistence.Inventory dr in allitem)
            {
                Interface.Persistence.Inventory iv = dr;
                if (!lstGoodsID.Contains(iv.goods_id.ToString()))
                {
                    continue;
                }
                lstFind.Add(iv);
            }
            foreach (Interface.Persistence.Inventory iv in lstFind)
            {
                dtInventory.Rows.Add(new object[] { iv.goods_id, iv.quality });
            }
            return dtInventory;
        }
        /// <summary>
        /// 根据传入上，返回商品信息列表
        /// </summary>
        /// <param name="htParams"></param>
        /// <returns></returns>
        public static DataTable GetInventoryList(Hashtable htParams)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("SysNO", typeof(string));
            dt.Columns.Add("GoodsSysNO", typeof(string));
            dt.Columns.Add("GoodsName", typeof(string));
            dt.Columns.Add("QTY", typeof(string));
            dt.Columns.Add("MinWarn", typeof(string));
            dt.Columns.Add("MaxWarn", typeof(string));
            dt.Columns.Add("Unit",typeof(string));
            dt.Columns.Add("EditTime", typeof(string));
            // htParams must hold WHSysNO; GoodsName is an optional substring filter on the goods
            // name.
            List<Interface.Persistence.Inventory> allitem = DALDEFEN.ClientBiz.Warehousing.InventoryManager_bs.Get_List(htParams["WHSysNO"].ToString().Trim());
            List<Interface.Persistence.Goods> goodsitem = DALDEFEN.ClientBiz.Warehousing.GoodsManager_bs.Get_List(htParams["WHSysNO"].ToString().Trim());
            List<Interface.Persistence.Inventory> lstFind = new List<Interface.Persistence.Inventory>();
            foreach (Interface.Persistence.Inventory iv in allitem)
            {
                List<Interface.Persistence.Goods> retlist = goodsitem.Where(g => g.id == iv.goods_id).ToList();
                if (retlist.Count==0)
                {
                    // Reading the list also deletes, in storage, every inventory record whose
                    // goods_id matches no goods of the warehouse, so such records are gone for
                    // later calls too.
                    DALDEFEN.ClientBiz.Warehousing.InventoryManager_bs.Delete(iv.warehouse_id.ToString(), iv.id.ToString());
                    continue;
                }
                else
                {
                    if (htParams.ContainsKey("GoodsName") && !retlist[0].name.Contains(htParams["GoodsName"].ToString().Trim()))
                    {
                        continue;
                    }
                    lstFind.Add(iv);
                }
            }
            foreach (Interface.Persistence.Inventory iv in lstFind)
            {
                // Goods are looked up again for each kept record; the first goods with that id
                // supplies the name, warnings and unit.
                List<Interface.Persistence.Goods> retlist = goodsitem.Where(g => g.id == iv.goods_id).ToList();
                if (retlist.Count > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr["SysNO"] = iv.id;
                    dr["GoodsSysNO"] = iv.goods_id;
                    dr["GoodsName"] = retlist[0].name;
                    dr["QTY"] = iv.quality;
                    dr["MinWarn"] = retlist.Count == 0 ? "0" : retlist[0].min_warning;
                    dr["MaxWarn"] = retlist.Count == 0 ? "0" : retlist[0].max_warning;
                    dr["Unit"] = retlist[0].unit;
                    // Uses updated_at, falling back to created_at when it is 0, and converts that
                    // timestamp with CommonOperation.GetDateTimeFromTimeStamp.
                    dr["EditTime"] = CommonOperation.GetDateTimeFromTimeStamp(iv.updated_at == 0 ? iv.created_at : iv.updated_at);
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
        public static bool CheckInventoryAboveZero(string wid, string GoodsSysNO)
        {
            List<Interface.Persistence.Inventory> allitem = DALDEFEN.ClientBiz.Warehousing.InventoryManager_bs.Get_List(wid);
            allitem = allitem.Where(i => i.goods_id.ToString() == GoodsSysNO).ToList();
            // Returns false only when the first inventory record for the goods has quality above
            // 0; e.g. 3 gives false, while 0, a negative value or no record gives true.
            if (allitem.Count > 0)
            {
                if (allitem[0].quality > 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
