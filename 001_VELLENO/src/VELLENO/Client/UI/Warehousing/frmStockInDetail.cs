/*
 * Drives a stock-in sheet form in one of two modes chosen at construction. In add mode it draws a
 * serial-number base and lets the user fill the grid row by row; in view mode it loads a saved
 * sheet through StockManager and locks every input. Each edit passes through dgvStock_CellEndEdit,
 * which resolves typed goods and origin text against the selected warehouse, normalizes price and
 * quantity, and recomputes the row total and then the sheet total in lblQty. GetUIStock turns the
 * grid and combo boxes into a Stocking object, which both save and print hand to
 * StockManager.InsertStocking; btnSave.Enabled then tells print whether the sheet is already
 * stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Common.CommonForm;
using System.Collections;
using VELLENO.ClientBiz.Files;
using VELLENO.ClientBiz.Financial;
using VELLENO.Client.Report.Warehousing;

namespace VELLENO.Client.UI.Warehousing
{
    public partial class frmStockInDetail : BaseForm
    {
        #region 定义变量及初始化

        /// <summary>
        /// Key of the sheet to load in view mode; SetQeuryDetail passes it to
        /// StockManager.GetStockInfo. Add mode does not read it.
        /// </summary>
        private string StockSysNO = string.Empty;

        /// <summary>
        /// Warehouse to preselect in InitWarehouse. In view mode it also decides which warehouse
        /// the saved sheet is looked up under, because SetQeuryDetail reads it back from cmbWH1.
        /// </summary>
        private string WHSysNO = string.Empty;

        /// <summary>
        /// True opens the form for a new sheet, with a serial number drawn and the grid editable.
        /// False shows an existing sheet read-only.
        /// </summary>
        private bool IsAdd = false;

        /// <summary>
        /// Warehouse the current grid entries were resolved against. It stays empty until the first
        /// cell edit records it. dgvStock_CellEndEdit compares it with cmbWH1 to refuse a warehouse
        /// change once goods rows exist.
        /// </summary>
        private string BaseWHSysNO = string.Empty;

        /// <summary>
        /// Serial-number base from StockManager.GetSNBase. Only InitSerialNumber sets it, in add
        /// mode; otherwise it keeps the int default 0. GetUIStock rebuilds the serial number from
        /// this value.
        /// </summary>
        private int SNBase;


        /// <summary>
        /// With this constructor StockSysNO and WHSysNO stay empty and IsAdd stays false, so Load
        /// takes the view path.
        /// </summary>
        public frmStockInDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the three values that Load reads once when the form is shown.
        /// </summary>
        public frmStockInDetail(string StockSysNO, string WHSysNO, bool IsAdd)
        {
            InitializeComponent();
            this.StockSysNO = StockSysNO;
            this.WHSysNO = WHSysNO;
            this.IsAdd = IsAdd;
        }

        /// <summary>
        /// Order matters here. InitWarehouse must fill cmbWH1 before SetQeuryDetail reads its
        /// SelectedValue. The invoice-type and employee lists must also be bound before
        /// SetQeuryDetail sets SelectedValue on them.
        /// </summary>
        private void frmStockInDetail_Load(object sender, EventArgs e)
        {
            //初始化仓库
            InitWarehouse();
            //初始化表格
            InitGrid();
            //初始化入库单类型
            InitInvoiceType();

            //初始化采购人
            InitEmployee();

            #region 查看/添加

            if (IsAdd)
            {
                //初始化流水号
                InitSerialNumber();
            }
            else//查看详细
            {
                //不能提交
                InitControlsOff();

                //绑定查询详细
                SetQeuryDetail();
            }

            #endregion

        }

        #endregion

        #region 初始化数值

        /// <summary>
        /// Binds the warehouse list to cmbWH1, showing Name and using SysNO as the value. When rows
        /// exist, index 0 is chosen if WHSysNO is null; otherwise the given key is selected. Errors
        /// are shown rather than rethrown, so Load goes on with the other steps.
        /// </summary>
        private void InitWarehouse()
        {
            try
            {
                DataTable dt = DataDefinitionWHManager.GetWHList();
                this.cmbWH1.DataSource = dt;
                this.cmbWH1.DisplayMember = "Name";
                this.cmbWH1.ValueMember = "SysNO";
                if (dt.Rows.Count > 0)
                {
                    if (this.WHSysNO == null)
                    {
                        this.cmbWH1.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbWH1.SelectedValue = this.WHSysNO;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// Binds the employee list, showing DisplayName and using SysNO as the value. The first
        /// employee is preselected whenever the list has rows, so a new sheet carries an employee
        /// unless the list is empty.
        /// </summary>
        private void InitEmployee()
        {
            try
            {
                DataTable dt = EmployeeManager.GetEmployeeList_new(new Hashtable());
                this.cmbEmployee.DataSource = dt;
                this.cmbEmployee.DisplayMember = "DisplayName";
                this.cmbEmployee.ValueMember = "SysNO";
                if (dt.Rows.Count > 0)
                {
                    this.cmbEmployee.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// EditOnEnter starts editing as soon as a cell gets focus. As a result, CellEnter and
        /// CellEndEdit fire for each cell the user moves through.
        /// </summary>
        private void InitGrid()
        {
            CommonOperation.SetDataGridStyle_Input(this.dgvStock);
            dgvStock.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// Builds the three invoice types in memory with the string keys "1", "2" and "3".
        /// GetUIStock stores that key as InvoiceType, and SetQeuryDetail matches on it when
        /// viewing. The first entry is the default.
        /// </summary>
        private void InitInvoiceType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("SysNO", typeof(string));
            dt.Rows.Add( "采购入库", "1");
            dt.Rows.Add( "盘盈入库", "2");
            dt.Rows.Add( "其他入库", "3");

            this.cmbInvoiceType.DataSource = dt;
            this.cmbInvoiceType.DisplayMember = "Name";
            this.cmbInvoiceType.ValueMember = "SysNO";
            this.cmbInvoiceType.SelectedIndex = 0;
        }

        #endregion       

        #region 订单明细

        /// <summary>
        /// Runs whenever a cell leaves edit mode. It first enforces the warehouse lock and then
        /// branches on the edited column: 0 resolves goods, 1 resolves origin, 2 normalizes the
        /// price and 3 normalizes the quantity. Every branch reached with non-empty goods text ends
        /// in CalcTotalSUMValue.
        /// </summary>
        private void dgvStock_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (cmbWH1.SelectedItem == null)
                {
                    MsgManager.Warn("请选择一个仓库");
                    return;
                }
                // This local WHSysNO hides the field of the same name, so the lookups below use
                // the warehouse currently selected in the combo.
                string WHSysNO = cmbWH1.SelectedValue.ToString().Trim();

                // Column 0 is GoodsName and column 2 is GoodsValue, so strGoodsSysNO holds the
                // goods text as typed or resolved, not a key. When that text is empty, the row is
                // cleared below whichever column was edited.
                string strGoodsSysNO = this.GetCellValue(e.RowIndex, 0);
                string strCellValue = this.GetCellValue(e.RowIndex, 2);

                //仓库的改变必须在没有添加数据时启动
                Stocking stock = GetUIStock();
                // Once a warehouse is recorded and goods rows exist, a different selection is
                // rejected and the combo is reset. For any row but the last, the handler then runs
                // again; with the combo restored the check passes, and the edited cell is
                // processed normally.
                if (this.BaseWHSysNO.Length > 0 && this.BaseWHSysNO != WHSysNO)
                {
                    if (stock.ItemList.Count > 0)
                    {
                        MsgManager.Warn("不能更改仓库");
                        cmbWH1.SelectedValue = this.BaseWHSysNO;
                        if (e.RowIndex == this.dgvStock.Rows.Count - 1)
                        { }
                        else
                        {
                            this.dgvStock_CellEndEdit(sender, e);
                        }
                        return;
                    }
                }
                // Records the warehouse on every accepted edit, so the first edit fixes it for the
                // lock check above.
                this.BaseWHSysNO = WHSysNO;
                
                // Empty goods text blanks the row's cells, including the hidden keys. GetUIStock
                // later leaves the row out because its GoodsSysNO is empty.
                if (strGoodsSysNO == string.Empty)
                {
                    //清空所有的
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsName"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsOrigin"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = string.Empty;

                    
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsSUMValue"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsMemo"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsSysNO"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["OriginSysNO"].Value = string.Empty;
                }
                else
                {
                    if (e.ColumnIndex == 0)
                    {
                        #region 货物信息是否在数据库中已经存在

                        // Looks up the typed text within the chosen warehouse. More than one match
                        // opens frmGoodsInfoQuery so the user can pick one, exactly one match is
                        // used directly, and no match leaves goods null.
                        DataTable hasTable = StockManager.GetGoodsShortNameInfo(strGoodsSysNO, WHSysNO);
                        GoodsInfo goods = null;
                        if (hasTable.Rows.Count > 1)
                        {
                            goods = frmGoodsInfoQuery.GetGoodsInfo(hasTable, strGoodsSysNO, WHSysNO);
                        }
                        else if (hasTable.Rows.Count == 1)
                        {
                            goods = new GoodsInfo();
                            goods.Name = hasTable.Rows[0]["Name"].ToString().Trim();
                            goods.ShortName = hasTable.Rows[0]["ShortName"].ToString().Trim();
                            goods.Unit = hasTable.Rows[0]["Unit"].ToString().Trim();
                            goods.Memo = hasTable.Rows[0]["Memo"].ToString().Trim();
                            goods.SysNO = hasTable.Rows[0]["SysNO"].ToString().Trim();
                        }
                        else
                        {
                            goods = null;
                        }
                        #endregion

                        #region 是否存在

                        if (goods != null)//存在
                        {
                            // A match fills in the name, unit and hidden key, with price 0 and
                            // quantity 1. The row total therefore starts at 0 until the user
                            // enters a price.
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsName"].Value = goods.Name;
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsUnit"].Value = goods.Unit;
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsSysNO"].Value = goods.SysNO;

                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value = Receipt_And_PrintManager.GetMoney_Token("0");
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = "1";
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex));

                        }
                        else//不存在
                        {
                            // For unknown goods, any row but the last is removed. BeginInvoke
                            // defers the removal until this end-edit event has finished. While
                            // adding rows is allowed, the last row is the grid's new-row
                            // placeholder and cannot be removed, so it is kept.
                            if (e.RowIndex == this.dgvStock.Rows.Count - 1)
                            { }
                            else
                            {
                                this.dgvStock.BeginInvoke((Action)(() =>
                                {
                                    this.dgvStock.Rows.RemoveAt(e.RowIndex);
                                    CalcTotalSUMValue();
                                }));
                            }
                        }

                        #endregion

                    }
                    if (e.ColumnIndex == 1)
                    {
                        #region 货物来源是否在数据库中已经存在

                        string strOriginSysNO = this.GetCellValue(e.RowIndex, 1);

                        // Origin text is resolved the same way as goods text. An unknown origin
                        // only blanks the two origin cells; the row itself is kept.
                        DataTable hasTable = StockManager.GetOriginShortNameInfo(strOriginSysNO, WHSysNO);

                        GoodsOrigin Origin = null;

                        if (hasTable.Rows.Count > 1)
                        {
                            Origin = frmOriginInfoQuery.GetOriginInfo(hasTable, strOriginSysNO, WHSysNO);
                        }
                        else if (hasTable.Rows.Count == 1)
                        {
                            Origin = new GoodsOrigin();
                            Origin.Name = hasTable.Rows[0]["Name"].ToString().Trim();
                            Origin.ShortName = hasTable.Rows[0]["ShortName"].ToString().Trim();
                            Origin.Memo = hasTable.Rows[0]["Memo"].ToString().Trim();
                            Origin.SysNO = hasTable.Rows[0]["SysNO"].ToString().Trim();
                        }
                        else
                        {
                            Origin = null;
                        }
                        #endregion

                        #region 是否存在

                        if (Origin != null)//存在
                        {
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsOrigin"].Value = Origin.Name;
                            this.dgvStock.Rows[e.RowIndex].Cells["OriginSysNO"].Value = Origin.SysNO;
                        }
                        else//不存在
                        {
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsOrigin"].Value = string.Empty;
                            this.dgvStock.Rows[e.RowIndex].Cells["OriginSysNO"].Value = string.Empty;
                        }

                        #endregion

                    }
                    if (e.ColumnIndex == 2)
                    {
                        #region 货物单价

                        // Re-formats the entered price and recomputes the row total. For example,
                        // price "12.5" with quantity "3" gives "37.5", which is passed through
                        // GetMoney_Token.
                        if (this.dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value != null)
                        {
                            string strGoodsValue = this.dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value.ToString().Trim();

                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value = Receipt_And_PrintManager.GetMoney_Token(strGoodsValue);
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex));
                        }

                        #endregion

                    }
                    if (e.ColumnIndex == 3)
                    {
                        #region 货物数量

                        if (this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value != null)
                        {
                            int GoodsQTY = 0;

                            string strGoodsQTY = this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value.ToString().Trim();

                            // Negative integers are made positive, so "-4" becomes "4". Text that
                            // does not parse as an integer falls back to 1. The row total is
                            // recomputed in both cases.
                            if (Int32.TryParse(strGoodsQTY, out GoodsQTY))
                            {
                                this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = Math.Abs(GoodsQTY).ToString();
                                this.dgvStock.Rows[e.RowIndex].Cells["GoodsSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex));
                            }
                            else
                            {
                                this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = 1;
                                this.dgvStock.Rows[e.RowIndex].Cells["GoodsSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex));
                            }
                        }

                        #endregion

                    }
                    CalcTotalSUMValue();
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
                
            }
        }

        /// <summary>
        /// Strips the "￥" sign when the price cell is entered so the user edits the bare number.
        /// CellEndEdit formats it again through GetMoney_Token.
        /// </summary>
        private void dgvStock_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    if (this.dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value != null)
                    {
                        dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value = dgvStock.Rows[e.RowIndex].Cells["GoodsValue"].Value.ToString().Replace("￥", string.Empty).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// The grid indexer takes the column first and the row second. A null cell becomes an empty
        /// string and other text is trimmed, so callers can compare with string.Empty.
        /// </summary>
        private string GetCellValue(int row, int col)
        {
            string value = String.Empty;

            object obj = dgvStock[col, row].Value;

            if (obj != null)
            {
                value = obj.ToString().Trim();
            }

            return value;
        }

        /// <summary>
        /// Same null-to-empty and trim rule as the index overload, but the cell is found by column
        /// name.
        /// </summary>
        private string GetCellValue(int row, string colName)
        {
            string value = String.Empty;

            object obj = this.dgvStock.Rows[row].Cells[colName].Value;

            if (obj != null)
            {
                value = obj.ToString().Trim();
            }

            return value;
        }

        /// <summary>
        /// Reads price and quantity from the row, stripping "￥" from the price, and hands both to
        /// the string overload. Both cells must hold a value when this is called.
        /// </summary>
        private string GetSUMValue(int row)
        {
            string GoodsValue = this.dgvStock.Rows[row].Cells["GoodsValue"].Value.ToString().Trim().Replace("￥", string.Empty);

            string GoodsQTY = this.dgvStock.Rows[row].Cells["GoodsQTY"].Value.ToString().Trim();

            return GetSUMValue(GoodsValue, GoodsQTY);
        }

        /// <summary>
        /// Parses the price as a double and the quantity as an int, then returns their product as
        /// text: "12.5" and "3" give "37.5". Any parse failure, such as a quantity of "2.5", yields
        /// "0" and is logged rather than shown.
        /// </summary>
        private string GetSUMValue(string GoodsValue, string GoodsQTY)
        {
            double SUMValue = 0;
            try
            {
                double goodsValue = Double.Parse(GoodsValue);
                int goodsQTY = Int32.Parse(GoodsQTY);
                SUMValue = goodsValue * goodsQTY;
            }
            catch (Exception ex)
            {
                SUMValue = 0;
                LogManager.WriteLog(ex);
            }
            return SUMValue.ToString();
        }



        /// <summary>
        /// Adds up every row's total, including the trailing new row, whose empty text fails to
        /// parse and counts as 0. For example, rows "37.5", "￥10" (stripped to "10") and "" give
        /// 47.5. The result goes to lblQty, which GetUIStock reads back as TotalSUMValue.
        /// </summary>
        private void CalcTotalSUMValue()
        {
            double sum = 0;

            for (int i = 0; i < dgvStock.Rows.Count; i++)
            {
                string value = GetCellValue(i, "GoodsSUMValue").Replace("￥", string.Empty).Trim();

                double iValue = 0;
                try
                {
                    iValue = Double.Parse(value);
                }
                catch { }

                sum += iValue;
            }

            lblQty.Text = Receipt_And_PrintManager.GetMoney_Token(sum.ToString());

        }

        #endregion

        #region 菜单操作

        /// <summary>
        /// Draws a base for stock type "I" and shows the serial number built from it. The base is
        /// kept in SNBase, so GetUIStock rebuilds the same number when the sheet is saved.
        /// </summary>
        private void InitSerialNumber()
        {
            try
            {
                this.SNBase = StockManager.GetSNBase("I");
                this.lblSerialNumber.Text = StockManager.GetSerialNumber_In(this.SNBase);

            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Saves only when at least one row has resolved to a goods key; an empty sheet does
        /// nothing and shows no message. After the insert the controls are locked, so the same
        /// sheet cannot be saved again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbWH1.SelectedItem == null)
                {
                    MsgManager.Warn("请选择一个仓库");
                    return;
                }

                Stocking stock = GetUIStock();

                if (stock.ItemList.Count > 0)
                {
                    StockManager.InsertStocking(stock);
                    this.InitControlsOff();
                    MsgManager.Show("保存成功");
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Takes a snapshot of the form as a Stocking. It is called by CellEndEdit, only for its
        /// item count, and by save and print. Rows without a GoodsSysNO, whether unresolved or the
        /// blank new row, are left out. cmbInvoiceType and cmbWH1 need a selection, because their
        /// SelectedValue is dereferenced.
        /// </summary>
        private Stocking GetUIStock()
        {
            Stocking stock = new Stocking();
            stock.StockType = "I";
            stock.InvoiceType = this.cmbInvoiceType.SelectedValue.ToString();
            stock.InvoiceTypeName = this.cmbInvoiceType.Text.Trim();
            // The serial number shown, from the base drawn when it was shown.
            stock.SNBase = this.SNBase;
            stock.SerialNumber = StockManager.GetSerialNumber_In(stock.SNBase);
            // The time is stamped on each call, so a sheet saved from print carries the time of
            // that print.
            stock.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            stock.Creator = VELLENO.Common.AppConst.LoginUserName;
            stock.TotalSUMValue = this.lblQty.Text.Replace("￥", string.Empty).Trim();
            stock.Memo = string.Empty;

            stock.WarehouseSysNO = this.cmbWH1.SelectedValue.ToString().Trim();
            stock.EmployeeSysNO = cmbEmployee.SelectedItem == null ? string.Empty : cmbEmployee.SelectedValue.ToString().Trim();

            for (int i = 0; i < this.dgvStock.Rows.Count; i++)
            {
                StockingItem item = new StockingItem();

                item.GoodsSysNO = GetCellValue(i, "GoodsSysNO");
                item.GoodsName = GetCellValue(i, "GoodsName");
                item.OriginSysNO = GetCellValue(i, "OriginSysNO");
                item.OriginName = GetCellValue(i, "GoodsOrigin");
                item.Value = GetCellValue(i, "GoodsValue").Replace("￥", string.Empty).Trim();
                item.QTY = GetCellValue(i, "GoodsQTY");
                item.Unit = GetCellValue(i, "GoodsUnit");
                // Prices and totals are stored without the "￥" sign; print passes them back
                // through GetMoney_Token for the report.
                item.SUMValue = GetCellValue(i, "GoodsSUMValue").Replace("￥", string.Empty).Trim();
                item.Memo = GetCellValue(i, "GoodsMemo");

                //必须要有内容
                if (item.GoodsSysNO != string.Empty)
                {
                    stock.ItemList.Add(item);
                }
            }

            return stock;
        }

        /// <summary>
        /// Deletes the current row only if its goods cell has text. The removal is deferred with
        /// BeginInvoke and reads CurrentCell again when it runs; the sheet total is then
        /// recomputed.
        /// </summary>
        private void mnuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetCellValue(this.dgvStock.CurrentCell.RowIndex, 0) != string.Empty && this.dgvStock.CurrentCell.RowIndex >= 0)
                {
                    this.dgvStock.BeginInvoke((Action)(() =>
                    {
                        this.dgvStock.Rows.RemoveAt(this.dgvStock.CurrentCell.RowIndex);
                        CalcTotalSUMValue();
                    }));
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// A right-click on a data cell selects that row and makes it the current cell, so the
        /// delete menu acts on the row that was clicked. Clicks on a header, where the index is -1,
        /// are ignored.
        /// </summary>
        private void dgvStock_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                this.dgvStock.ClearSelection();
                this.dgvStock.Rows[e.RowIndex].Selected = true;
                this.dgvStock.CurrentCell = this.dgvStock.Rows[e.RowIndex].Cells[e.ColumnIndex];
                mnuItem.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Builds the report from the same Stocking that a save would store. If the sheet is still
        /// unsaved (btnSave enabled), it is inserted and locked first, so a later print or save
        /// does not insert it again. A sheet with no resolved rows is neither saved nor printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                //先获取用户界面的单据
                Stocking stock = GetUIStock();

                //将需要打印的列表插入
                DataTable dtStock = GetStockTable();

                foreach (StockingItem item in stock.ItemList)
                {
                    dtStock.Rows.Add(new object[] { item.GoodsName, item.OriginName, Receipt_And_PrintManager.GetMoney_Token(item.Value), item.QTY, item.Unit, Receipt_And_PrintManager.GetMoney_Token(item.SUMValue), item.Memo });
                }

                if (stock.ItemList.Count > 0)
                {
                    if (btnSave.Enabled)
                    {
                        StockManager.InsertStocking(stock);
                        this.InitControlsOff();
                    }

                    WarehousingReportManager.PrintReport_StockIn(stock, dtStock);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Columns follow the order of the object array added per item in btnPrint_Click: name,
        /// origin, price, quantity, unit, total and memo.
        /// </summary>
        private DataTable GetStockTable()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("GoodsName", typeof(string));
            dt.Columns.Add("GoodsOrigin", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("QTY", typeof(string));
            dt.Columns.Add("Unit", typeof(string));
            dt.Columns.Add("SUMValue", typeof(string));
            dt.Columns.Add("Memo", typeof(string));


            return dt;
        }

        /// <summary>
        /// Used after a save and for view mode. Turning off AllowUserToAddRows also removes the
        /// blank placeholder row, so the grid then shows only real items.
        /// </summary>
        private void InitControlsOff()
        {
            this.cmbInvoiceType.Enabled = false;
            this.cmbWH1.Enabled = false;
            this.cmbEmployee.Enabled = false;
            this.btnSave.Enabled = false;
            this.dgvStock.ReadOnly = true;
            this.dgvStock.AllowUserToAddRows = false;
            this.dgvStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        #endregion

        #region 查询入库单明细

        /// <summary>
        /// Loads a saved sheet: Tables[1] holds the item rows and row 0 of Tables[0] holds the
        /// header. The lookup uses the warehouse already chosen in cmbWH1, so InitWarehouse must
        /// run first. Values are shown as stored, and the total is recomputed from the rows rather
        /// than read from the header.
        /// </summary>
        private void SetQeuryDetail()
        {
            try
            {
                string WHSysNo = cmbWH1.SelectedValue.ToString().Trim();
                DataSet ds = StockManager.GetStockInfo(WHSysNo, this.StockSysNO);
                //详细
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    int k = this.dgvStock.Rows.Add();

                    this.dgvStock.Rows[k].Cells["GoodsSysNO"].Value = row["GoodsSysNO"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsName"].Value = row["GoodsName"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["OriginSysNO"].Value = row["OriginSysNO"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsOrigin"].Value = row["OriginName"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsValue"].Value = row["Value"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsSUMValue"].Value = row["SUMValue"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsQTY"].Value = row["QTY"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsUnit"].Value = row["Unit"].ToString().Trim();
                    this.dgvStock.Rows[k].Cells["GoodsMemo"].Value = row["Memo"].ToString().Trim();
                }

                //基本信息

                this.cmbInvoiceType.SelectedValue = ds.Tables[0].Rows[0]["InvoiceType"].ToString().Trim();
                this.lblSerialNumber.Text = ds.Tables[0].Rows[0]["SerialNumber"].ToString().Trim();
                this.cmbWH1.SelectedValue = ds.Tables[0].Rows[0]["WarehouseSysNO"].ToString().Trim();
                this.cmbEmployee.SelectedValue = ds.Tables[0].Rows[0]["employee_id"].ToString().Trim();
                CalcTotalSUMValue();


            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        #endregion
    }
}
