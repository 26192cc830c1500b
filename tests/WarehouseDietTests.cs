// Tests of the screens of 仓储管理 and 营养膳食, each created as frmNewMain creates it and driven
// through its own handlers against the cloud stand-in (CloudFixture).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Warehousing;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Client.UI.Files;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using VELLENO.Interfaces.Persistence;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    [Collection("Cloud")]
    public class WarehouseDietTests
    {
        public WarehouseDietTests()
        {
            AppConst.SetLoginUserInfo("41", "admin", "管理员", "operator", "admin8901");
            CommonBiz.InitTotalEmployee();
        }

        /// <summary>Shows the menu's screen as frmNewMain creates it; the steps drive it and its dialogs.</summary>
        static List<string> Open(string module, params Action<Form>[] steps)
        {
            return Drive(() =>
            {
                BaseForm f = (BaseForm)typeof(frmStudentDetail).Assembly.CreateInstance(module);
                f.ShowDialog();
            }, steps);
        }

        static DataTable Shown(Form f, string grid)
        {
            return (DataTable)Ctl<DataGridView>(f, grid).DataSource;
        }


        static string NewWarehouse(string name)
        {
            DataDefinitionWHManager.InsertWarehouse(new Warehouse { Name = name, Memo = "" });
            return WarehouseManager_bs.Get_List().Last(w => w.name == name).id.ToString();
        }

        /// <summary>A new warehouse holding one good, of which qty are taken in; returns the two ids.</summary>
        static string[] Stocked(string warehouse, string goods, string qty)
        {
            string wh = NewWarehouse(warehouse);
            DataDefinitionWHManager.InsertGoodsInfo(new GoodsInfo { Name = goods, ShortName = goods, Unit = "斤", Memo = "", StockPlace = "", WarehouseSysNO = wh });
            string id = DataDefinitionWHManager.GetGoodsInfoList(new Hashtable { { "WHSysNO", wh } }).Rows[0]["SysNO"].ToString();
            if (qty != null)
            {
                Take(wh, id, goods, "I", qty);
            }
            return new[] { wh, id };
        }

        /// <summary>Saves a receipt of one line through StockManager, as the detail dialogs do.</summary>
        static void Take(string wh, string goods, string name, string type, string qty)
        {
            Stocking stock = new Stocking { StockType = type, InvoiceType = "1", InvoiceTypeName = type == "I" ? "采购入库" : "领用出库", SerialNumber = type + "000001",
                CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Creator = "管理员", Memo = "", WarehouseSysNO = wh, EmployeeSysNO = "41" };
            stock.ItemList.Add(new StockingItem { GoodsSysNO = goods, GoodsName = name, OriginSysNO = "", OriginName = "", Value = "", QTY = qty, Unit = "斤", SUMValue = "", Memo = "" });
            StockManager.InsertStocking(stock);
        }

        /// <summary>Types a line of a stock receipt: the good and its quantity.</summary>
        static void Line(Form detail, string goods, string name, string qty)
        {
            DataGridView grid = Ctl<DataGridView>(detail, "dgvStock");
            DataGridViewRow row = grid.Rows[grid.Rows.Count > 1 ? 0 : grid.Rows.Add()];
            row.Cells["GoodsSysNO"].Value = goods;
            row.Cells["GoodsName"].Value = name;
            row.Cells["GoodsQTY"].Value = qty;
            row.Cells["GoodsUnit"].Value = "斤";
        }

        static string Held(string wh, string goods)
        {
            return InventoryManager.GetInventoryList(new Hashtable { { "WHSysNO", wh } }).Select("GoodsSysNO = '" + goods + "'")[0]["QTY"].ToString();
        }

        static void Choose(Form f, string combo, string value)
        {
            Ctl<ComboBox>(f, combo).SelectedValue = value;
        }

        [Fact]
        public void DataDefinitionWH_AddsAWarehouseWithItsUserAndItsGoods()
        {
            DataTable goods = null;
            Open("VELLENO.Client.UI.Warehousing.frmDataDefinitionWH", f =>
            {
                Ctl<TextBox>(f, "txtWHName").Text = "字典仓";
                Ctl<CheckedListBox>(f, "clbUser").SetItemChecked(0, true);
                Click(f, "btnWHAdd_Click");
                ComboBox wh = Ctl<ComboBox>(f, "cmbWH");
                wh.SelectedIndex = wh.FindStringExact("字典仓");
                Click(f, "btnGoodsAdd_Click");
            }, f =>
            {
                Ctl<ComboBox>(f, "cmbWH1").SelectedIndex = Ctl<ComboBox>(f, "cmbWH1").FindStringExact("字典仓");
                Ctl<TextBox>(f, "txtName").Text = "大米";
                Ctl<TextBox>(f, "txtShortName").Text = "dm";
                Ctl<TextBox>(f, "txtUnit").Text = "斤";
                Click(f, "btnAdd_Click");
            }, f => { Click(f, "btnQuery_Click"); goods = Shown(f, "dgvGoods"); f.Close(); });

            string whId = WarehouseManager_bs.Get_List().Single(w => w.name == "字典仓").id.ToString();
            Assert.Equal("41", DataDefinitionWHManager.GetUserList(whId).Tables[1].Rows[0]["UserSysNO"]);
            Assert.Equal("大米", Assert.Single(goods.Rows.Cast<DataRow>())["Name"]);
        }
    
        [Fact]
        public void StockIn_NewReceiptIsListedAndRaisesTheStock()
        {
            string[] ids = Stocked("入库仓", "面粉", null);
            DataTable shown = null;
            Open("VELLENO.Client.UI.Warehousing.frmStockInManagement",
                f => { Choose(f, "cmbWH", ids[0]); Click(f, "btnAdd_Click"); },
                f => { Line(f, ids[1], "面粉", "10"); Click(f, "btnSave_Click"); f.Close(); },
                f => { shown = Shown(f, "dgvStock"); f.Close(); });

            Assert.StartsWith("RK", Assert.Single(shown.Rows.Cast<DataRow>())["SerialNumber"].ToString());
            Assert.Equal("10", Held(ids[0], ids[1]));
        }

        [Fact]
        public void StockOut_RefusesMoreThanIsHeldAndTakesOutTheRest()
        {
            string[] ids = Stocked("出库仓", "食用油", "10");
            DataTable shown = null;
            List<string> messages = Open("VELLENO.Client.UI.Warehousing.frmStockOutManagement",
                f => { Choose(f, "cmbWH", ids[0]); Click(f, "btnAdd_Click"); },
                f =>
                {
                    Line(f, ids[1], "食用油", "12");
                    Click(f, "btnSave_Click");
                    Line(f, ids[1], "食用油", "4");
                    Click(f, "btnSave_Click");
                    f.Close();
                },
                f => { shown = Shown(f, "dgvStock"); f.Close(); });

            Assert.Contains(messages, m => m.Contains("以下物品数量超出库存限制") && m.Contains("食用油"));
            Assert.StartsWith("CK", Assert.Single(shown.Rows.Cast<DataRow>())["SerialNumber"].ToString());
            Assert.Equal("6", Held(ids[0], ids[1]));
        }
    
        [Fact]
        public void StockQuery_ListsTheItemsInAndOutWithTheirSums()
        {
            string[] ids = Stocked("统计仓", "大米", "10");
            Take(ids[0], ids[1], "大米", "I", "5");
            Take(ids[0], ids[1], "大米", "O", "4");
            DataTable shown = null;
            string total = null;
            Open("VELLENO.Client.UI.Warehousing.frmStockQuery", f =>
            {
                Choose(f, "cmbWH", ids[0]);
                Click(f, "btnQuery_Click");
                shown = Shown(f, "dgvStock");
                total = Ctl<Label>(f, "lblTotal").Text;
                f.Close();
            });

            Assert.Equal(3, shown.Rows.Count);
            Assert.Equal("合计  大米：入库15斤，出库4斤", total);
        }
    
        [Fact]
        public void InventoryQuery_ShowsWhatTheWarehouseHolds()
        {
            string[] ids = Stocked("查询仓", "鸡蛋", "10");
            Take(ids[0], ids[1], "鸡蛋", "O", "3");
            DataTable shown = null;
            Open("VELLENO.Client.UI.Warehousing.frmInventoryManagement", f =>
            {
                Choose(f, "cmbWH", ids[0]);
                Ctl<TextBox>(f, "txtGoodsName").Text = "鸡";
                Click(f, "btnQuery_Click");
                shown = Shown(f, "dgvInventory");
                f.Close();
            });

            Assert.Equal("7", Assert.Single(shown.Rows.Cast<DataRow>())["QTY"]);
        }
    }
}
