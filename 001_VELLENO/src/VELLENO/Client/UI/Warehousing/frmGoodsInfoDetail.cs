/*
 * Edits one goods record in a modal form with two modes chosen at construction: add, with a fresh
 * GoodsInfo, or edit, with the caller's object. Load first binds the warehouse list to the combo
 * box. Then, in edit mode, it copies the record into the fields, so the stored warehouse can be
 * selected by value. On confirm, btnAdd_Click copies the fields back into the same object and
 * checks lengths, required fields and the two warning limits in a fixed order. It then inserts or
 * updates through DataDefinitionWHManager and closes with OK. A validation failure shows a
 * warning, focuses the offending box and leaves the form open.
 */
using VELLENO.ClientBiz.Warehousing;

namespace VELLENO.Client.UI.Warehousing
{
    using VELLENO.Common;
    using VELLENO.Common.CommonForm;
    using VELLENO.Interfaces.Persistence;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmGoodsInfoDetail : BaseForm
    {
        private Button btnOK;
        private IContainer components = null;
        /// <summary>
        /// The record being edited. In edit mode it is the caller's object, and the text fields are
        /// written into it before validation, so the caller sees the new text even when validation
        /// stops the save.
        /// </summary>
        private GoodsInfo data = null;
        /// <summary>
        /// Picks insert or update on save, and the title suffix on load.
        /// </summary>
        private bool IsAdd = true;
        private Label label1;
        private Label label13;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label8;
        private Label label6;
        private TextBox txtMemo;
        private TextBox txtShortName;
        private TextBox txtUnit;
        private TextBox txtMin;
        private TextBox txtMax;
        private ComboBox cmbWH1;
        private TextBox txtName;
        private TextBox txtStockPlace;

        public frmGoodsInfoDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// In add mode the passed object is ignored and a new GoodsInfo is used.
        /// </summary>
        public frmGoodsInfoDetail(bool IsAdd, GoodsInfo data)
        {
            this.InitializeComponent();
            this.IsAdd = IsAdd;
            if (IsAdd)
            {
                this.data = new GoodsInfo();
            }
            else
            {
                this.data = data;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo is a drop-down list filled by InitWarehouse. It has no selection when
                // the warehouse table had no rows, because InitWarehouse otherwise selects index
                // 0.
                if (this.cmbWH1.SelectedItem == null)
                {
                    MsgManager.Warn("请选择一个仓库");
                }
                else
                {
                    this.data.Name = this.txtName.Text.Trim();
                    this.data.ShortName = this.txtShortName.Text.Trim();
                    this.data.Unit = this.txtUnit.Text.Trim();
                    // The limits are kept as text here and parsed only after every text check
                    // passes, so a bad number is reported last.
                    string s = this.txtMin.Text.Trim();
                    string str2 = this.txtMax.Text.Trim();
                    this.data.Memo = this.txtMemo.Text.Trim();
                    this.data.WarehouseSysNO = this.cmbWH1.SelectedValue.ToString();
                    this.data.StockPlace = this.txtStockPlace.Text.Trim();
                    // Checks run in this order and stop at the first failure. Lengths are tested
                    // before emptiness, so a 60-character name gets the length warning and an
                    // empty name gets the empty warning.
                    if (this.data.Name.Length > 50)
                    {
                        MsgManager.Warn("名称不能超过50个字符");
                        this.txtName.Focus();
                        this.txtName.SelectAll();
                    }
                    else if (this.data.Memo.Length > 500)
                    {
                        MsgManager.Warn("备注不能超过500个字符");
                        this.txtMemo.Focus();
                        this.txtMemo.SelectAll();
                    }
                    else if (this.data.ShortName.Length > 20)
                    {
                        MsgManager.Warn("助记码最多输入20字，请重新输入");
                        this.txtShortName.Focus();
                        this.txtShortName.SelectAll();
                    }
                    else if (this.data.Unit.Length > 20)
                    {
                        MsgManager.Warn("单位最多输入20字，请重新输入");
                        this.txtUnit.Focus();
                        this.txtUnit.SelectAll();
                    }
                    else if (this.data.Name == string.Empty)
                    {
                        MsgManager.Warn("名称不能为空，请重新输入");
                        this.txtName.Focus();
                        this.txtName.SelectAll();
                    }
                    else if (this.data.Unit == string.Empty)
                    {
                        MsgManager.Warn("单位不能为空，请重新输入");
                        this.txtUnit.Focus();
                        this.txtUnit.SelectAll();
                    }
                    else if (this.data.StockPlace.Length > 50)
                    {
                        MsgManager.Warn("货物位置最多输入50字，请重新输入");
                        this.txtStockPlace.Focus();
                        this.txtStockPlace.SelectAll();
                    }
                    else
                    {
                        try
                        {
                            // Blank text makes double.Parse throw and gets the number warning, so
                            // a limit can't be left empty. The designer starts both boxes at 0.
                            this.data.MinWarn = double.Parse(s);
                        }
                        catch
                        {
                            MsgManager.Warn("请填入正确的数字");
                            this.txtMin.Focus();
                            this.txtMin.SelectAll();
                            return;
                        }
                        try
                        {
                            this.data.MaxWarn = double.Parse(str2);
                        }
                        catch
                        {
                            MsgManager.Warn("请填入正确的数字");
                            this.txtMax.Focus();
                            this.txtMax.SelectAll();
                            return;
                        }
                        // A zero on either side skips the comparison. Min 5 with max 0 is
                        // accepted, while min 5 with max 3 is rejected.
                        if ((this.data.MaxWarn != 0.0) && (this.data.MinWarn != 0.0))
                        {
                            if (this.data.MinWarn > this.data.MaxWarn)
                            {
                                MsgManager.Warn("下限不能大于上限数量");
                                this.txtMin.Focus();
                                this.txtMin.SelectAll();
                                return;
                            }
                        }
                        if (this.IsAdd)
                        {
                            DataDefinitionWHManager.InsertGoodsInfo(this.data);
                        }
                        else
                        {
                            DataDefinitionWHManager.UpdateGoodsInfo(this.data);
                        }
                        // DialogResult is set before the success message, so the caller sees OK
                        // once the form closes.
                        base.DialogResult = DialogResult.OK;
                        MsgManager.Show("操作成功");
                        base.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception message is shown, for both the lookup and the save failures.
                MsgManager.OnError(exception.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmDataDefinitionDetail_Load(object sender, EventArgs e)
        {
            // Must run before the edit branch below assigns SelectedValue, which can match a
            // warehouse only after DataSource and ValueMember are set.
            this.InitWarehouse();
            if (this.IsAdd)
            {
                this.Text = this.Text + " 新增";
            }
            else
            {
                this.Text = this.Text + " 编辑";
                this.txtName.Text = this.data.Name;
                this.txtShortName.Text = this.data.ShortName;
                this.txtUnit.Text = this.data.Unit;
                // The limits are shown through ToString and read back by double.Parse on save.
                this.txtMin.Text = this.data.MinWarn.ToString();
                this.txtMax.Text = this.data.MaxWarn.ToString();
                this.txtMemo.Text = this.data.Memo;
                this.cmbWH1.SelectedValue = this.data.WarehouseSysNO;
                this.txtStockPlace.Text = this.data.StockPlace;
            }
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.label13 = new Label();
            this.txtMemo = new TextBox();
            this.label2 = new Label();
            this.txtShortName = new TextBox();
            this.label3 = new Label();
            this.txtUnit = new TextBox();
            this.label4 = new Label();
            this.txtMax = new TextBox();
            this.label5 = new Label();
            this.txtMin = new TextBox();
            this.label8 = new Label();
            this.cmbWH1 = new ComboBox();
            this.txtName = new TextBox();
            this.label1 = new Label();
            this.label6 = new Label();
            this.txtStockPlace = new TextBox();
            base.SuspendLayout();
            this.btnOK.Location = new Point(0x97, 0x105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0x17;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnAdd_Click);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(2, 0x79);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x35, 12);
            this.label13.TabIndex = 0x4f;
            this.label13.Text = "备    注";
            this.txtMemo.Location = new Point(0x3d, 0x79);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new Size(0x121, 0x80);
            this.txtMemo.TabIndex = 80;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(2, 0x2b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 0x52;
            this.label2.Text = "助 记 码";
            this.txtShortName.Location = new Point(0x3d, 0x27);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new Size(0x6c, 0x15);
            this.txtShortName.TabIndex = 81;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xba, 0x2b);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0x54;
            this.label3.Text = "单    位";
            this.txtUnit.Location = new Point(0xf2, 0x27);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new Size(0x6c, 0x15);
            this.txtUnit.TabIndex = 83;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xba, 70);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0x58;
            this.label4.Text = "上限预警";
            this.txtMax.Location = new Point(0xf2, 0x42);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new Size(0x6c, 0x15);
            this.txtMax.TabIndex = 87;
            this.txtMax.Text = "0";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(2, 70);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 0x56;
            this.label5.Text = "下限预警";
            this.txtMin.Location = new Point(0x3d, 0x43);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new Size(0x6c, 0x15);
            this.txtMin.TabIndex = 85;
            this.txtMin.Text = "0";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xba, 0x10);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x35, 12);
            this.label8.TabIndex = 90;
            this.label8.Text = "仓    库";
            this.cmbWH1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWH1.FormattingEnabled = true;
            this.cmbWH1.Location = new Point(0xf2, 12);
            this.cmbWH1.Name = "cmbWH1";
            this.cmbWH1.Size = new Size(0x6c, 20);
            this.cmbWH1.TabIndex = 89;
            this.txtName.Location = new Point(0x3d, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x6c, 0x15);
            this.txtName.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(2, 0x10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0x18;
            this.label1.Text = "名    称";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(2, 0x62);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 0x5c;
            this.label6.Text = "位    置";
            this.txtStockPlace.Location = new Point(0x3d, 0x5e);
            this.txtStockPlace.Name = "txtStockPlace";
            this.txtStockPlace.Size = new Size(0x121, 0x15);
            this.txtStockPlace.TabIndex = 91;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x16f, 0x127);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtStockPlace);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.cmbWH1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.txtMax);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txtMin);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtUnit);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtShortName);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.txtMemo);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.txtName);
            base.Name = "frmGoodsInfoDetail";
            this.Text = "货物信息明细";
            base.Load += new EventHandler(this.frmDataDefinitionDetail_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Binds the warehouse table with Name shown and SysNO as the value stored in
        /// WarehouseSysNO. An error is reported and leaves the combo unbound.
        /// </summary>
        private void InitWarehouse()
        {
            try
            {
                DataTable wHList = DataDefinitionWHManager.GetWHList();
                this.cmbWH1.DataSource = wHList;
                this.cmbWH1.DisplayMember = "Name";
                this.cmbWH1.ValueMember = "SysNO";
                // Selecting the first row only when one exists avoids an out-of-range index on an
                // empty table.
                if (wHList.Rows.Count > 0)
                {
                    this.cmbWH1.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                MsgManager.OnError(exception.Message);
            }
        }
    }
}
