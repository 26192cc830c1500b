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
using Interface.Persistence;
using VELLENO.ClientBiz.Diet;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Client.UI.Files;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using VELLENO.Interfaces.Persistence;
using Xunit;
using static Tests.DialogTests;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another and share its fixture, so these tests do
    /// not overlap on the shared cloud data.
    /// </summary>
    [Collection("Cloud")]
    public class WarehouseDietTests
    {
        public WarehouseDietTests()
        {
            // xUnit runs the constructor before every test, so each test starts logged in as
            // employee 41, the id that the receipts and the user assertion below rely on.
            AppConst.SetLoginUserInfo("41", "admin", "管理员", "operator", "admin8901");
            CommonBiz.InitTotalEmployee();
        }

        /// <summary>Shows the menu's screen as frmNewMain creates it; the steps drive it and its dialogs.</summary>
        static List<string> Open(string module, params Action<Form>[] steps)
        {
            // ShowDialog blocks until the form is closed, so the last step given must close the
            // screen or Open never returns; the returned list is what the tests search for the
            // screens' messages.
            return Drive(() =>
            {
                // The screen is created by its full type name from the UI assembly that holds
                // frmStudentDetail, which is how the menu creates it.
                BaseForm f = (BaseForm)typeof(frmStudentDetail).Assembly.CreateInstance(module);
                f.ShowDialog();
            }, steps);
        }

        static DataTable Shown(Form f, string grid)
        {
            // The cast assumes that the grid is bound to a DataTable.
            return (DataTable)Ctl<DataGridView>(f, grid).DataSource;
        }

        static string NewWarehouse(string name)
        {
            DataDefinitionWHManager.InsertWarehouse(new Warehouse { Name = name, Memo = "" });
            // The id is read back by name. Last is used rather than Single because these fixed
            // names can already exist in the shared data.
            return WarehouseManager_bs.Get_List().Last(w => w.name == name).id.ToString();
        }

        /// <summary>A new warehouse holding one good, of which qty are taken in; returns the two ids.</summary>
        static string[] Stocked(string warehouse, string goods, string qty)
        {
            string wh = NewWarehouse(warehouse);
            DataDefinitionWHManager.InsertGoodsInfo(new GoodsInfo { Name = goods, ShortName = goods, Unit = "斤", Memo = "", StockPlace = "", WarehouseSysNO = wh });
            // The warehouse is new and holds only this good, so the first row is the good just
            // added.
            string id = DataDefinitionWHManager.GetGoodsInfoList(new Hashtable { { "WHSysNO", wh } }).Rows[0]["SysNO"].ToString();
            // A null quantity leaves the good with no stock, which is how the stock-in test
            // starts.
            if (qty != null)
            {
                Take(wh, id, goods, "I", qty);
            }
            return new[] { wh, id };
        }

        /// <summary>Saves a receipt of one line through StockManager, as the detail dialogs do.</summary>
        static void Take(string wh, string goods, string name, string type, string qty)
        {
            // The type selects the invoice name: "I" is a stock-in and anything else a stock-out;
            // the serial number is the type followed by fixed digits.
            Stocking stock = new Stocking { StockType = type, InvoiceType = "1", InvoiceTypeName = type == "I" ? "采购入库" : "领用出库", SerialNumber = type + "000001",
                CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Creator = "管理员", Memo = "", WarehouseSysNO = wh, EmployeeSysNO = "41" };
            stock.ItemList.Add(new StockingItem { GoodsSysNO = goods, GoodsName = name, OriginSysNO = "", OriginName = "", Value = "", QTY = qty, Unit = "斤", SUMValue = "", Memo = "" });
            StockManager.InsertStocking(stock);
        }

        /// <summary>Types a line of a stock receipt: the good and its quantity.</summary>
        static void Line(Form detail, string goods, string name, string qty, int line = 0)
        {
            DataGridView grid = Ctl<DataGridView>(detail, "dgvStock");
            DataGridViewRow row = grid.Rows[grid.Rows.Count > line + 1 ? line : grid.Rows.Add()];
            row.Cells["GoodsSysNO"].Value = goods;
            row.Cells["GoodsName"].Value = name;
            row.Cells["GoodsQTY"].Value = qty;
            row.Cells["GoodsUnit"].Value = "斤";
        }

        static string Held(string wh, string goods)
        {
            // The rows are filtered to this good, and indexing throws if the warehouse holds none
            // of it; the quantity is returned as text for comparison.
            return InventoryManager.GetInventoryList(new Hashtable { { "WHSysNO", wh } }).Select("GoodsSysNO = '" + goods + "'")[0]["QTY"].ToString();
        }

        /// <summary>Adds a row through the screen's button and types the given column = value pairs.</summary>
        static void NewRow(Form f, string grid, string add, params string[] values)
        {
            Click(f, add);
            // The button's new row is taken as the last row of the bound table.
            DataRow row = Shown(f, grid).Rows.Cast<DataRow>().Last();
            // The values come in column/value pairs, so an odd count would read past the end.
            for (int i = 0; i < values.Length; i += 2)
            {
                row[values[i]] = values[i + 1];
            }
        }

        static void Choose(Form f, string combo, string value)
        {
            // The value is chosen by SelectedValue, i.e. by id such as a warehouse id, not by
            // display text.
            Ctl<ComboBox>(f, combo).SelectedValue = value;
        }

        [Fact]
        public void DataDefinitionWH_AddsAWarehouseWithItsUserAndItsGoods()
        {
            DataTable goods = null;
            // The first step runs on the main screen: it adds the warehouse with the first user
            // checked and opens the goods dialog. The second step fills that dialog, and the third
            // step queries the goods back on the main screen.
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

            // Single fails if a warehouse of this name already exists, so this name must not be
            // reused elsewhere.
            string whId = WarehouseManager_bs.Get_List().Single(w => w.name == "字典仓").id.ToString();
            // The second table of the user list holds the warehouse's assigned users; the checked
            // first user is the logged-in employee 41.
            Assert.Equal("41", DataDefinitionWHManager.GetUserList(whId).Tables[1].Rows[0]["UserSysNO"]);
            Assert.Equal("大米", Assert.Single(goods.Rows.Cast<DataRow>())["Name"]);
        }
    
        [Fact]
        public void StockIn_NewReceiptIsListedAndRaisesTheStock()
        {
            string[] ids = Stocked("入库仓", "面粉", null);
            DataTable shown = null;
            string number = null;
            // The steps run on the list screen, then the receipt dialog that its Add button opens,
            // then the list screen again.
            Open("VELLENO.Client.UI.Warehousing.frmStockInManagement",
                f => { Choose(f, "cmbWH", ids[0]); Click(f, "btnAdd_Click"); },
                f => { number = Ctl<Label>(f, "lblSerialNumber").Text; Line(f, ids[1], "面粉", "10"); Click(f, "btnSave_Click"); f.Close(); },
                f => { shown = Shown(f, "dgvStock"); f.Close(); });

            // The serial number shown is the screen's own, not the helper's, and it starts with RK
            // for a stock-in.
            Assert.StartsWith("RK", number);
            Assert.Equal(number, Assert.Single(shown.Rows.Cast<DataRow>())["SerialNumber"].ToString());
            // The good started with no stock, so the single receipt of 10 is the whole holding.
            Assert.Equal("10", Held(ids[0], ids[1]));
        }

        [Fact]
        public void StockOut_RefusesMoreThanIsHeldAndTakesOutTheRest()
        {
            string[] ids = Stocked("出库仓", "食用油", "10");
            DataTable shown = null;
            string number = null;
            List<string> messages = Open("VELLENO.Client.UI.Warehousing.frmStockOutManagement",
                f => { Choose(f, "cmbWH", ids[0]); Click(f, "btnAdd_Click"); },
                f =>
                {
                    number = Ctl<Label>(f, "lblSerialNumber").Text;
                    // Asking for 12 when 10 are held must be refused; the same line is then
                    // retyped as 4 and saved again.
                    Line(f, ids[1], "食用油", "12");
                    Click(f, "btnSave_Click");
                    Line(f, ids[1], "食用油", "4");
                    Click(f, "btnSave_Click");
                    f.Close();
                },
                f => { shown = Shown(f, "dgvStock"); f.Close(); });

            Assert.Contains(messages, m => m.Contains("以下物品数量超出库存限制") && m.Contains("食用油"));
            // Only one receipt is listed, so the refused save wrote nothing.
            Assert.Equal(number, Assert.Single(shown.Rows.Cast<DataRow>())["SerialNumber"].ToString());
            // The holding is 10 − 4 = 6, because the refused 12 was not taken out.
            Assert.Equal("6", Held(ids[0], ids[1]));
            // 更新时间 is the stock-out's, not the first stock-in's
            Assert.NotEqual(0, InventoryManager_bs.Get_List(ids[0]).Single().updated_at);
        }

        /// <summary>Types two lines of one good in 出库's new row, as a user does; returns each line's class box as GetUIStock finds it.</summary>
        static ComboBox[] TypedLines(Form f, string goods, string name)
        {
            DataGridView grid = Ctl<DataGridView>(f, "dgvStock");
            for (int i = 0; i < 2; i++)
            {
                // Entering the new row, marking it dirty and ending the edit commits it as typing
                // does, so the grid adds a fresh new row below and places a class box for the
                // line.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["GoodsName"];
                grid.BeginEdit(true);
                grid.NotifyCurrentCellDirty(true);
                grid.EndEdit();
                Line(f, goods, name, "2", i);
            }
            // Lets the queued messages run so that each box is positioned before it is measured.
            Application.DoEvents();
            // Each box is matched to its line by a Tag equal to the row index; First throws if a
            // line has no box.
            return new[] { 0, 1 }.Select(i => grid.Controls.OfType<ComboBox>().First(c => (int)c.Tag == i)).ToArray();
        }

        [Fact]
        public void StockOut_EachLineHasItsClassBoxOverItsCellAndKeepsItsClass()
        {
            LoadTotal();
            string[] ids = Stocked("去向仓", "牛奶", "10");
            string[] boxes = null, cells = null;
            Open("VELLENO.Client.UI.Warehousing.frmStockOutManagement",
                f => { Choose(f, "cmbWH", ids[0]); Click(f, "btnAdd_Click"); },
                f =>
                {
                    DataGridView grid = Ctl<DataGridView>(f, "dgvStock");
                    ComboBox[] lines = TypedLines(f, ids[1], "牛奶");
                    boxes = lines.Select(c => c.Left + "," + c.Top + "," + c.Width).ToArray();
                    // Column 1's displayed rectangle of each row is compared with the box's left,
                    // top and width.
                    cells = new[] { 0, 1 }.Select(i => grid.GetCellDisplayRectangle(1, i, true)).Select(r => r.Left + "," + r.Top + "," + r.Width).ToArray();
                    lines[0].SelectedValue = "1";
                    lines[1].SelectedValue = "2";
                    Click(f, "btnSave_Click");
                    f.Close();
                },
                f => f.Close());

            Assert.Equal(cells, boxes);
            // A width of 0 would mean a box that cannot be seen.
            Assert.DoesNotContain(boxes, b => b.EndsWith(",0"));
            // The class values 1 and 2 chosen above are saved as these two class names, in line
            // order.
            Assert.Equal(new[] { "小一班", "中一班" }, StockingManager_bs.Get_List(ids[0]).Last().items.Select(i => i.origin_name).ToArray());
        }

        [Fact]
        public void StockOut_DeletingALineTakesItsClassBoxAndTheLineLeftKeepsItsClass()
        {
            LoadTotal();
            string[] ids = Stocked("删行仓", "面粉", "10");
            int boxes = 0;
            Open("VELLENO.Client.UI.Warehousing.frmStockOutManagement",
                f => { Choose(f, "cmbWH", ids[0]); Click(f, "btnAdd_Click"); },
                f =>
                {
                    ComboBox[] lines = TypedLines(f, ids[1], "面粉");
                    lines[0].SelectedValue = "2";
                    lines[1].SelectedValue = "1";
                    DataGridView grid = Ctl<DataGridView>(f, "dgvStock");
                    grid.CurrentCell = grid.Rows[0].Cells["GoodsName"];
                    // Row 0, which holds class 2, is made current and deleted, leaving the line
                    // with class 1.
                    Click(f, "mnuItem_Delete_Click");
                    Application.DoEvents();
                    boxes = grid.Controls.OfType<ComboBox>().Count();
                    Click(f, "btnSave_Click");
                    f.Close();
                },
                f => f.Close());

            // the line left and the new row
            Assert.Equal(2, boxes);
            Assert.Equal("小一班", StockingManager_bs.Get_List(ids[0]).Last().items.Single().origin_name);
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

            // The three rows are the first 10 taken in, 5 more taken in and 4 taken out.
            Assert.Equal(3, shown.Rows.Count);
            // The sums are 10 + 5 = 15 in and 4 out, shown with the good's unit.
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
                // A part of the name is entered, so the query must match names that contain it.
                Ctl<TextBox>(f, "txtGoodsName").Text = "鸡";
                Click(f, "btnQuery_Click");
                shown = Shown(f, "dgvInventory");
                f.Close();
            });

            // The holding is 10 − 3 = 7.
            Assert.Equal("7", Assert.Single(shown.Rows.Cast<DataRow>())["QTY"]);
        }
    
        [Fact]
        public void DietDefinition_MakesADishWhoseNutrientsComeFromItsIngredientsWeights()
        {
            CommonBiz.InitTotalOthers();
            string nutrients = null;
            List<string> messages = Open("VELLENO.Client.UI.Diet.frmDietDefinitionManagement", f =>
            {
                TreeView tree = Ctl<TreeView>(f, "tvGrade");
                // The third child of the first root node is the food type that the new rows are
                // filed under.
                tree.SelectedNode = tree.Nodes[0].Nodes[2];
                // values per 100 g
                NewRow(f, "dgvNutrition", "btnAddNutrition_Click", "Name", "鸡蛋", "Weight", "100", "Calorie", "144", "Protein", "13.3");
                NewRow(f, "dgvNutrition", "btnAddNutrition_Click", "Name", "番茄", "Weight", "100", "Calorie", "19", "Protein", "0.9");
                Click(f, "btnSaveNutrition_Click");
                NewRow(f, "dgvMenu", "btnAddMenu_Click", "Name", "番茄炒蛋", "Weight", "200");
                ComboBox ingredient = Ctl<ComboBox>(f, "cmbNutrition");
                foreach (string[] item in new[] { new[] { "鸡蛋", "120" }, new[] { "番茄", "80" } })
                {
                    ingredient.SelectedIndex = ingredient.FindStringExact(item[0]);
                    Ctl<TextBox>(f, "txtItemWeight").Text = item[1];
                    Click(f, "btnAddItem_Click");
                }
                // a weight typed in the ingredient grid is checked as the add box checks it
                DataRow tomato = Shown(f, "dgvItem").Rows[1];
                // A non-numeric weight typed straight into the grid must stop the save with a
                // message; the weight is then corrected and saved again.
                tomato["Weight"] = "abc";
                Click(f, "btnSaveMenu_Click");
                tomato["Weight"] = "80";
                Click(f, "btnSaveMenu_Click");
                // The selection handler is run by hand so that the label shows the nutrients of
                // the selected dish.
                Click(f, "dgvMenu_SelectionChanged");
                nutrients = Ctl<Label>(f, "lblMenuNutrition").Text;
                f.Close();
            });

            // 1.2 × 144 + 0.8 × 19 kcal, 1.2 × 13.3 + 0.8 × 0.9 g
            Assert.Contains(messages, m => m.Contains("番茄 的重量必须是大于0的数字"));
            // 172.8 + 15.2 = 188 kcal, and 15.96 + 0.72 = 16.68 g, shown as 16.7.
            Assert.Contains("热量188千卡，蛋白质16.7克", nutrients);
            DataRow dish = Total.dtMenu_Fake.Select("Name = '番茄炒蛋'").Single();
            // The saved dish has one relationship row for each of its two ingredients.
            Assert.Equal(2, Total.dtRelationship_Fake.Select("MenuSysNO = '" + dish["SysNO"] + "'").Length);
        }

        [Fact]
        public void DietAnalysis_SumsTheArrangedDishesDayByDayAgainstTheGradesCalorie()
        {
            CommonBiz.InitTotalOthers();
            DietNutrition egg = new DietNutrition("0") { SysNO = DietDefinitionManager.GetMaxSysNO_Nutrition(), FoodTypeSysNO = "3", Name = "鸡蛋", Weight = "100", Calorie = "150" };
            DietDefinitionManager.InsertNutrition(egg);
            DietMenu menu = new DietMenu { SysNO = DietDefinitionManager.GetMaxSysNO_Menu(), FoodTypeSysNO = "5", Name = "蒸蛋", Weight = "200" };
            DietDefinitionManager.InsertMenu(menu);
            // The 200 g dish holds 100 g of egg, and the egg gives 150 kcal per 100 g.
            menu.NutritionList.Add(new DietNutrition { SysNO = egg.SysNO, Weight = "100" });
            DietDefinitionManager.UpdateMenu(menu);
            // Grade 15 gets 100 g of the dish on the first day and 300 g on the second.
            foreach (string[] day in new[] { new[] { "2024-06-03", "100" }, new[] { "2024-06-04", "300" } })
            {
                DietArrangeMaster m = new DietArrangeMaster { MenuSysNO = menu.SysNO, MenuName = "蒸蛋", ArrangeType = "L", ArrangeDate = day[0] };
                m.WeightList.Add(new DietArrangeItem { GradeSysNO = "15", Weight = day[1] });
                DietArrangeManager.InsertArrangeList(new List<DietArrangeMaster> { m });
            }
            // The grade table is replaced so that grade 15 recommends 1500 kcal. It is static and
            // shared, so the finally block puts the usual table back.
            Total.dtGrade_Fake = new DataTable { Columns = { "SysNO", "Calorie" }, Rows = { { "15", "1500" } } };
            DataTable shown = null;
            try
            {
                Open("VELLENO.Client.UI.Diet.frmDietAnalysis", f =>
                {
                    Ctl<DateTimePicker>(f, "dtpStart").Value = new DateTime(2024, 6, 3);
                    // The range covers three days; only the first two have meals.
                    Ctl<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2024, 6, 5);
                    Click(f, "btnQuery_Click");
                    shown = Shown(f, "dgvAnalysis");
                    f.Close();
                });
            }
            finally
            {
                Total.dtGrade_Fake = FakeDiet.GetTableGrade();
            }

            // 100 g of the 200 g dish holds 50 g egg: 75 kcal; 300 g: 225 kcal; the day without meals is left out
            Assert.Equal(new object[] { 75.0, 225.0, 150.0 }, shown.Rows.Cast<DataRow>().Select(r => r["Calorie"]).ToArray());
            Assert.Equal("日均", shown.Rows[2]["Date"]);
            Assert.Equal("1500", shown.Rows[2]["Recommended"]);
            // The rate is 150 / 1500 = 0.1, formatted as a whole percentage in the current
            // culture.
            Assert.Equal(0.1.ToString("P0"), shown.Rows[2]["Rate"]);
        }
    }
}
