/*
 * Turns a warehouse's stocking documents, goods and origins, loaded through the *_bs manager
 * classes, into DataTables and a DataSet with string columns. Each reader loads the warehouse's
 * whole list and then filters it in memory. InsertStocking maps an interface-side stocking
 * document to its *_bs form and stores it. It then raises or lowers the warehouse inventory for
 * each item, matched by goods id. The readers show updated_at as the creation time, which
 * InsertStocking fills from the document's CreateTime, so entry and listing agree. Serial numbers
 * join an "RK" or "CK" prefix to a random base padded to six digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using Interface.Persistence;
using DALDEFEN.ClientBiz.Warehousing;
using System.Data;
using System.Collections;
using VELLENO.Interfaces;
using DALDEFEN.ClientBiz;


namespace VELLENO.ClientBiz.Warehousing
{
    /// <summary>
    /// Has only static methods and no fields, so every call reloads its data from the manager
    /// classes and keeps nothing between calls.
    /// </summary>
    public class StockManager
    {
        /// <summary>
        /// 获取库存订单数据表
        /// </summary>
        /// <param name="htParams">参数表</param>
        /// <returns></returns>
        public static System.Data.DataTable GetStockList(Hashtable htParams)
        {
            // Builds one row per stocking document of the warehouse named by htParams["WHSysNO"],
            // which must be present. StockType and SerialNumber are optional filters. Every column
            // is typed String, so numeric values such as ids and totals are stored as their text.
            DataTable Results = new DataTable();

            Results.Columns.Add("SysNO", typeof(String));
            Results.Columns.Add("InvoiceType", typeof(String));
            Results.Columns.Add("InvoiceTypeName", typeof(String));
            Results.Columns.Add("SerialNumber", typeof(String));
            Results.Columns.Add("SNBase", typeof(String));
            Results.Columns.Add("Creator", typeof(String));
            Results.Columns.Add("CreateTime", typeof(String));
            Results.Columns.Add("Memo", typeof(String));
            Results.Columns.Add("TotalSUMValue", typeof(String));
            Results.Columns.Add("EmployeeName", typeof(String));
            Results.Columns.Add("WHSysNO", typeof(String));

            String WarehouseID = htParams["WHSysNO"].ToString().Trim();

            List<Stocking_bs> LocList = StockingManager_bs.Get_List(WarehouseID);

            List<Stocking_bs> ResultList = new List<Stocking_bs>();

            foreach (Stocking_bs so in LocList)
            {
                if (htParams.ContainsKey("StockType"))
                {
                    // Only "I" selects incoming documents. Any other value, including lowercase
                    // "i", selects outgoing ones. Trim only strips surrounding spaces.
                    long StockType = htParams["StockType"].ToString().Trim() == "I" ? (long)GoodsInvoiceType.In : (long)GoodsInvoiceType.Out;
                    if (so.type != StockType)
                        continue;
                }
                if (htParams.ContainsKey("SerialNumber"))
                {
                    // Ordinal, case-sensitive substring match: "0001" keeps "RK000012", while "rk"
                    // matches no "RK" serial.
                    if (!so.serial_number.Contains(htParams["SerialNumber"].ToString().Trim()))
                        continue;
                }
                ResultList.Add(so);
            }
         
            foreach (Stocking_bs sto in ResultList)
            {
                // The total is recomputed from the items' subtotal strings. A subtotal that fails
                // to parse adds nothing, so subtotals "12.5", "abc" and "7" give 19.5. A document
                // with null items totals 0.
                Double TotalValue = 0;
                String EmployeeName = String.Empty;
                if (sto.items != null)
                {
                    foreach (StockingItem_bs item in sto.items)
                    {
                        try
                        {
                            Double ItemSumValue = Double.Parse(item.subtotal);
                            TotalValue += ItemSumValue;
                        }
                        catch { }
                    }
                }
                // Looks the employee up in the shared DALDEFEN.ClientBiz.Total.EmployeeList by
                // employee_id. The first match gives the name, and with no match the name stays
                // empty.
                List<EmployeeInfo_bs> EList = DALDEFEN.ClientBiz.Total.EmployeeList.Where(e => e.id == sto.employee_id).ToList();
                if (EList.Count > 0)
                {
                    EmployeeName = EList[0].basic.name;
                }

                DataRow Row = Results.NewRow();
                Row["SysNO"] = sto.id;
                Row["InvoiceType"] = sto.invoice_type;
                Row["InvoiceTypeName"] = sto.invoice_name;
                Row["SerialNumber"] = sto.serial_number;
                Row["SNBase"] = sto.sn_base;
                Row["Creator"] = sto.creator;
                // The list shows updated_at as the creation time. InsertStocking fills that field
                // from the entered CreateTime.
                Row["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(sto.updated_at);
                Row["Memo"] = sto.memo;
                Row["TotalSUMValue"] = TotalValue;
                Row["EmployeeName"] = EmployeeName;
                // Echoes the trimmed warehouse id from the request, not a value read back from the
                // document.
                Row["WHSysNO"] = WarehouseID;

                Results.Rows.Add(Row);
            }

            return Results;
        }      

        public static DataTable GetGoodsShortNameInfo(String ShortName, String WHSysNO)
        {
            DataTable Results = new DataTable();
            
            Results.Columns.Add("SysNO", typeof(String));
            Results.Columns.Add("ShortName", typeof(String));
            Results.Columns.Add("Name", typeof(String));
            Results.Columns.Add("Unit", typeof(String));
            Results.Columns.Add("Memo", typeof(String));

            // The whole goods list of the warehouse is loaded, then filtered here.
            List<Goods> List = GoodsManager_bs.Get_List(WHSysNO);
            List<Goods> Ret = new List<Goods>();
            foreach (Goods g in List)
            {
                // Searches both name and short_name with an ordinal, case-sensitive substring
                // test. An empty ShortName matches every goods record.
                if (g.name.Contains(ShortName) || g.short_name.Contains(ShortName))
                {
                    Ret.Add(g);
                }
            }

            foreach (Goods g in Ret)
            {
                DataRow Row = Results.NewRow();
                Row["SysNO"] = g.id;
                Row["ShortName"] = g.short_name;
                Row["Name"] = g.name;
                Row["Unit"] = g.unit;
                Row["Memo"] = g.memo;
                Results.Rows.Add(Row);
            }

            return Results;
        }

        public static DataTable GetOriginShortNameInfo(String ShortName, String WHSysNO)
        {
            DataTable Results = new DataTable();
          
            Results.Columns.Add("SysNO", typeof(String));
            Results.Columns.Add("ShortName", typeof(String));
            Results.Columns.Add("Name", typeof(String));
            Results.Columns.Add("Memo", typeof(String));

            List<GoodsOrigin_bs> OList = GoodsOriginManager_bs.Get_List(WHSysNO);
            // Origins follow the same rule as goods: a match on either name or short_name keeps
            // the record, and an empty ShortName keeps all of them.
            OList = OList.Where(o => o.name.Contains(ShortName) || o.short_name.Contains(ShortName)).ToList();

            foreach (GoodsOrigin_bs o in OList)
            {
                DataRow Row = Results.NewRow();
                Row["SysNO"] = o.id;
                Row["ShortName"] = o.short_name;
                Row["Name"] = o.name;
                Row["Memo"] = o.memo;

                Results.Rows.Add(Row);
            }

            return Results;
        }

        public static void InsertStocking(VELLENO.Interfaces.Persistence.Stocking stock)
        {
            Stocking_bs stock_bs = new Stocking_bs();
            // CreateTime must parse with DateTime.Parse under the current culture. Its timestamp
            // goes into updated_at, which GetStockList and GetStockItemList show as CreateTime.
            stock_bs.updated_at = CommonOperation.GetTimeStamp(DateTime.Parse(stock.CreateTime));
            stock_bs.creator = stock.Creator;
            // long.Parse throws FormatException on an empty or non-numeric EmployeeSysNO,
            // InvoiceType, WarehouseSysNO, GoodsSysNO or QTY. Because Insert runs only after the
            // item loop, such a failure stores nothing.
            stock_bs.employee_id = long.Parse(stock.EmployeeSysNO);
            stock_bs.invoice_name = stock.InvoiceTypeName;
            stock_bs.invoice_type = long.Parse(stock.InvoiceType);
            stock_bs.memo = stock.Memo;
            stock_bs.serial_number = stock.SerialNumber;
            stock_bs.sn_base = (Int64)stock.SNBase;
            // Uses the same rule as the readers: only "I" is incoming, and any other StockType is
            // outgoing.
            stock_bs.type = stock.StockType == "I" ? (long)GoodsInvoiceType.In : (long)GoodsInvoiceType.Out;
            stock_bs.warehouse_id = long.Parse(stock.WarehouseSysNO);
            stock_bs.items = new List<Interface.Persistence.StockingItem_bs>();
            stock_bs.IgnoreList.Add("id");

            foreach (VELLENO.Interfaces.Persistence.StockingItem item in stock.ItemList)
            {
                Interface.Persistence.StockingItem_bs item_bs = new Interface.Persistence.StockingItem_bs();
                item_bs.goods_id = long.Parse(item.GoodsSysNO);
                item_bs.goods_name = item.GoodsName;
                item_bs.memo = item.Memo;
                // An empty OriginSysNO becomes 0. Any other value must parse as a long.
                item_bs.origin_id = (item.OriginSysNO.Length == 0 ? 0 : long.Parse(item.OriginSysNO));
                item_bs.origin_name = item.OriginName;
                item_bs.price = item.Value;
                item_bs.subtotal = item.SUMValue;
                item_bs.quality = long.Parse(item.QTY);
                item_bs.unit = item.Unit;
                item_bs.IgnoreList.Add("id");
                stock_bs.items.Add(item_bs);
            }

            // The document is stored before any inventory change. An exception in the loop below
            // leaves the document stored with only the earlier items applied to inventory.
            StockingManager_bs.Insert(stock_bs.warehouse_id.ToString(), stock_bs);

            /// 入库操作，会导致该货物库存量增加
            List<Interface.Persistence.Inventory> InvenList = InventoryManager_bs.Get_List(stock_bs.warehouse_id.ToString());
            
            // The inventory list is loaded once, before this loop. Each item is matched to it by
            // goods_id alone, and only the first matching record is changed.
            foreach (Interface.Persistence.StockingItem_bs item in stock_bs.items)
            {
                List<Interface.Persistence.Inventory> ItemList = InvenList.Where(t => t.goods_id == item.goods_id).ToList<Interface.Persistence.Inventory>();
                if (ItemList.Count > 0)
                {
                    /// 表示已存在该记录，做更改处理
                    if (stock_bs.type == (long)GoodsInvoiceType.In)
                    {
                        // The quantity moves by the item's quality. With 10 on hand, an incoming 4
                        // gives 14 and an outgoing 3 gives 7. The values are long, so an outgoing
                        // amount larger than stock gives a negative quantity.
                        ItemList[0].quality += item.quality;
                    }
                    else
                    {
                        ItemList[0].quality -= item.quality;
                    }

                    // The update time is set to now on each change, so the record's updated_at
                    // tracks its last movement.
                    ItemList[0].updated_at = CommonOperation.GetTimeStamp();
                    InventoryManager_bs.Update(stock_bs.warehouse_id.ToString(), ItemList[0]);
                }
                else
                {
                    /// 表示不存在该记录，做插入处理
                    Interface.Persistence.Inventory inventory = new Interface.Persistence.Inventory();
                    // A goods id with no inventory record gets a new one stamped now. Its
                    // updated_at is 0 until the first change.
                    inventory.created_at = CommonOperation.GetTimeStamp(); 
                    inventory.goods_id = item.goods_id;
                    inventory.goods_name = item.goods_name;
                    inventory.quality = item.quality;
                    inventory.unit = item.unit;
                    inventory.updated_at = 0;
                    inventory.warehouse_id = stock_bs.warehouse_id;
                    inventory.IgnoreList.Add("id");
                    InventoryManager_bs.Insert(stock_bs.warehouse_id.ToString(), inventory);
                }
            }
        }

        public static Int32 GetSNBase(String StockType)
        {
            // Next's upper bound is exclusive, so the base is in 1..9999. StockType does not
            // affect the result.
            Random rand = new Random(DateTime.Now.Millisecond);
            return rand.Next(1, 10000);
        }

        public static String GetSerialNumber_In(Int32 SNBase)
        {
            // Pads to at least six digits and never truncates. 42 gives "RK000042", and 1234567
            // gives "RK1234567".
            String ReturnValue = "RK" + SNBase.ToString().PadLeft(6, '0');
            return ReturnValue;
        }

        public static String GetSerialNumber_In()
        {
            // The generated base is not returned. Code that must store SNBase alongside the serial
            // should call GetSNBase itself and pass the value to the overload taking SNBase.
            Int32 SNBase = StockManager.GetSNBase("I");
            String ReturnValue = StockManager.GetSerialNumber_In(SNBase);
            return ReturnValue;
        }


        public static String GetSerialNumber_Out(Int32 SNBase)
        {
            // Same padding as the incoming form with the "CK" prefix: 42 gives "CK000042".
            String ReturnValue = "CK" + SNBase.ToString().PadLeft(6, '0');
            return ReturnValue;
        }

        public static String GetSerialNumber_Out()
        {
            // As with the incoming form, the random base is discarded after formatting.
            Int32 SNBase = StockManager.GetSNBase("O");
            String ReturnValue = StockManager.GetSerialNumber_Out(SNBase);
            return ReturnValue;
        }

        /// <summary> 打印单据
        ///  获取单据信息,只获取一条数据信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetStockInfo(string wid, String StockSysNO)
        {
            // Returns a DataSet whose first table is the document header and whose second holds
            // its items. When Get_Single returns null, both tables come back empty but keep their
            // columns, so callers can index them by position.
            DataTable dtMaster = new DataTable();

            dtMaster.Columns.Add("SysNO", typeof(String));
            dtMaster.Columns.Add("StockType", typeof(String));
            dtMaster.Columns.Add("InvoiceType", typeof(String));
            dtMaster.Columns.Add("InvoiceTypeName", typeof(String));
            dtMaster.Columns.Add("SerialNumber", typeof(String));
            dtMaster.Columns.Add("SNBase", typeof(String));
            dtMaster.Columns.Add("CreateTime", typeof(String));
            dtMaster.Columns.Add("WarehouseSysNO", typeof(String));
            dtMaster.Columns.Add("Creator", typeof(String));
            dtMaster.Columns.Add("Memo", typeof(String));
            dtMaster.Columns.Add("employee_id", typeof(String));

            DataTable dtDetail = new DataTable();

            dtDetail.Columns.Add("SysNO", typeof(String));
            dtDetail.Columns.Add("StockSysNO", typeof(String));
            dtDetail.Columns.Add("GoodsSysNO", typeof(String));
            dtDetail.Columns.Add("GoodsName", typeof(String));
            dtDetail.Columns.Add("OriginSysNO", typeof(String));
            dtDetail.Columns.Add("OriginName", typeof(String));
            dtDetail.Columns.Add("Value", typeof(String));
            dtDetail.Columns.Add("SUMValue", typeof(String));
            dtDetail.Columns.Add("QTY", typeof(String));
            dtDetail.Columns.Add("Unit", typeof(String));
            dtDetail.Columns.Add("Memo", typeof(String));


            DataSet datasetRet = new DataSet();

            Stocking_bs sto = StockingManager_bs.Get_Single(wid, StockSysNO);
            if (sto != null)
            {
                DataRow Row = dtMaster.NewRow();
                Row["SysNO"] = sto.id;
                // A type equal to 1 is shown as "I", and any other value as "O".
                Row["StockType"] = sto.type == 1 ? "I" : "O";
                Row["InvoiceType"] = sto.invoice_type;
                Row["InvoiceTypeName"] = sto.invoice_name;
                Row["SerialNumber"] = sto.serial_number;
                Row["SNBase"] = sto.sn_base;
                Row["Creator"] = sto.creator;
                Row["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(sto.updated_at);
                Row["Memo"] = sto.memo;
                Row["WarehouseSysNO"] = sto.warehouse_id;
                Row["employee_id"] = sto.employee_id;
                dtMaster.Rows.Add(Row);

                // A document with null items yields a header row and an empty detail table.
                if (sto.items != null)
                {
                    foreach (Interface.Persistence.StockingItem_bs item in sto.items)
                    {
                        DataRow row = dtDetail.NewRow();
                        row["SysNO"] = item.id;
                        row["StockSysNO"] = sto.id;
                        row["GoodsSysNO"] = item.goods_id;
                        row["GoodsName"] = item.goods_name;
                        row["OriginSysNO"] = item.origin_id;
                        row["OriginName"] = item.origin_name;
                        row["Value"] = item.price;
                        row["SUMValue"] = item.subtotal;
                        row["QTY"] = item.quality;
                        row["Unit"] = item.unit;
                        row["Memo"] = item.memo;
                        dtDetail.Rows.Add(row);
                    }
                }
            }

            datasetRet.Tables.Add(dtMaster);//表1主表数据
            datasetRet.Tables.Add(dtDetail);//表2详细设备数据

            return datasetRet;
        }

        /// <summary>
        /// 获取商品统计数据表
        /// </summary>
        /// <param name="htParams">参数表</param>
        /// <returns></returns>
        public static System.Data.DataTable GetStockItemList(Hashtable htParams)
        {
            // Produces one row per item of each matching document, for item statistics. StartTime
            // and EndTime must both be present and parseable. The other keys are optional filters,
            // applied in the order below.
            DataTable Results = new DataTable();

            Results.Columns.Add("StockSysNO", typeof(string));
            Results.Columns.Add("GoodsName", typeof(string));
            Results.Columns.Add("InvoiceTypeName", typeof(string));
            Results.Columns.Add("OriginNameI", typeof(string));
            Results.Columns.Add("OriginNameO", typeof(string));
            Results.Columns.Add("QTY", typeof(string));
            Results.Columns.Add("Unit", typeof(string));
            Results.Columns.Add("QTYUnit", typeof(string));
            Results.Columns.Add("SerialNumber", typeof(string));
            Results.Columns.Add("CreateTime", typeof(string));
            Results.Columns.Add("Memo", typeof(string));


            String WarehouseID = htParams["WHSysNO"].ToString().Trim();

            List<Stocking_bs> ResultList = StockingManager_bs.Get_List(WarehouseID);
            List<Stocking_bs> Ret = new List<Stocking_bs>();

            foreach (Stocking_bs so in ResultList)
            {
                // Both bounds are inclusive. A document whose updated_at equals EndTime is kept,
                // while one a second later is dropped.
                long StartTime = CommonOperation.GetTimeStamp(DateTime.Parse(htParams["StartTime"].ToString().Trim()));
                long EndTime = CommonOperation.GetTimeStamp(DateTime.Parse(htParams["EndTime"].ToString().Trim()));

                if (so.updated_at > EndTime || so.updated_at < StartTime)
                {
                    continue;
                }

                if (htParams.ContainsKey("StockType"))
                {
                    long StockType = htParams["StockType"].ToString().Trim() == "I" ? (long)GoodsInvoiceType.In : (long)GoodsInvoiceType.Out;
                    if (so.type != StockType)
                        continue;
                }
                if (htParams.ContainsKey("GoodsName"))
                {
                    // Each item filter narrows the list left by the previous one. This overwrites
                    // items on the document returned by Get_List. A document with no remaining match is skipped.
                    List<Interface.Persistence.StockingItem_bs> ItemList = so.items.Where(i => i.goods_name.Contains(htParams["GoodsName"].ToString().Trim())).ToList();
                    if (ItemList.Count == 0)
                    {
                        continue;
                    }
                    so.items = ItemList;
                }

                if (htParams.ContainsKey("OriginSysNO"))
                {
                    // Compares origin_id as exact text, so the parameter "05" does not match
                    // origin 5.
                    List<Interface.Persistence.StockingItem_bs> ItemList = so.items.Where(i => i.origin_id.ToString() == htParams["OriginSysNO"].ToString().Trim()).ToList();
                    if (ItemList.Count == 0)
                    {
                        continue;
                    }
                    so.items = ItemList;
                }

                if (htParams.ContainsKey("OriginName"))
                {
                    List<Interface.Persistence.StockingItem_bs> ItemList = so.items.Where(i => i.origin_name.Contains(htParams["OriginName"].ToString().Trim())).ToList();
                    if (ItemList.Count == 0)
                    {
                        continue;
                    }
                    so.items = ItemList;
                }

                if (htParams.ContainsKey("InvoiceType"))
                {
                    // Compares invoice_type as exact text after trimming the parameter. Unlike the
                    // item filters, this check is applied last but still skips the whole document.
                    if (so.invoice_type.ToString() != htParams["InvoiceType"].ToString().Trim())
                    {
                        continue;
                    }
                }

                Ret.Add(so);
            }

            foreach (Stocking_bs sto in Ret)
            {
                // Emits one row for each item left after the filters. A document whose item list
                // is empty adds no rows.
                foreach (Interface.Persistence.StockingItem_bs item in sto.items)
                {
                    DataRow Row = Results.NewRow();
                    Row["StockSysNO"] = sto.id;
                    Row["GoodsName"] = item.goods_name;
                    Row["InvoiceTypeName"] = sto.invoice_name;
                    // The origin name goes into OriginNameI for incoming documents and into
                    // OriginNameO for outgoing ones. The other column is left empty.
                    Row["OriginNameI"] = sto.type == (long)GoodsInvoiceType.In ? item.origin_name : string.Empty;
                    Row["OriginNameO"] = sto.type == (long)GoodsInvoiceType.Out ? item.origin_name : string.Empty;
                    Row["QTY"] = item.quality;
                    Row["Unit"] = item.unit;
                    // Joins quantity and unit for display. Quality 5 with unit "box" gives
                    // "5(box)".
                    Row["QTYUnit"] = item.quality + "(" + item.unit + ")";
                    Row["SerialNumber"] = sto.serial_number;
                    Row["CreateTime"] = CommonOperation.GetDateTimeFromTimeStamp(sto.updated_at);
                    Row["Memo"] = item.memo;

                    Results.Rows.Add(Row);
                }
            }

            return Results;
        }


    }
}
