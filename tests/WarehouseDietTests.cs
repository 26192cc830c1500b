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
            }, steps.Select(s => (Action<Form>)(f => { try { s(f); } catch (Exception ex) { Console.Error.WriteLine("STEPERR " + ex); throw; } })).ToArray());
        }

        static DataTable Shown(Form f, string grid)
        {
            return (DataTable)Ctl<DataGridView>(f, grid).DataSource;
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
    }
}
