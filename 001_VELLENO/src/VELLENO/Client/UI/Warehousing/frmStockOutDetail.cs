/*
 * Provides a form that either creates a new stock-out document or shows a stored one read-only. On
 * load it fills the warehouse, invoice-type and employee combos. In add mode it then fetches a
 * serial-number base and lays a class ComboBox over column 1 of each grid row. In view mode it
 * locks the form and loads the stored lines through StockManager.GetStockInfo. Save and Print both
 * rebuild a Stocking from the screen with GetUIStock, stop if InventoryManager reports any item
 * above stock, insert it and lock the form. Each overlay ComboBox is tied to its row only by a Tag
 * holding the row index, so every path that adds or removes rows must keep those tags in step.
 */
namespace VELLENO.Client.UI.Warehousing
{
    using VELLENO.ClientBiz.Files;
    using VELLENO.ClientBiz.Financial;
    using VELLENO.ClientBiz.Warehousing;
    using VELLENO.Interfaces.Persistence;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using VELLENO.Common;
    using VELLENO.Common.CommonForm;
    using VELLENO.Client.Report.Warehousing;
    using VELLENO.ClientBiz;
    using System.Text;

    /// <summary>
    /// 出库单详细
    /// </summary>
    public class frmStockOutDetail : BaseForm
    {
        #region -----定义变量-----

        /// <summary>
        /// 出库单流水号
        /// </summary>
        string StockSysNO = string.Empty;

        /// <summary>
        /// 出入库对象仓库流水号
        /// </summary>
        string WHSysNO = string.Empty;

        /// <summary>
        /// 是否新增
        /// </summary>
        bool IsAdd = false;

        /// <summary>
        /// 流水号的基数
        /// </summary>
        int SNBase;

        /// <summary>
        /// 保存按钮 
        /// </summary>
        private Button btnSave;

        /// <summary>
        /// 物品列表 
        /// </summary>
        public DataGridView dgvStock;

        /// <summary>
        /// 流水号 
        /// </summary>
        private Label lblSerialNumber;
        private Label label5;

        /// <summary>
        /// 打印按钮 
        /// </summary>
        private Button btnPrint;

        /// <summary>
        /// 类型 
        /// </summary>
        private Label label3;
        /// <summary>
        /// Bound in InitInvoiceType to a three-row local table. Its SelectedValue becomes
        /// Stocking.InvoiceType, and in view mode it is set from the stored header.
        /// </summary>
        private ComboBox cmbInvoiceType;

        /// <summary>
        /// 右键功能菜单
        /// </summary>
        private ContextMenuStrip mnuItem;

        /// <summary>
        /// 班级信息表
        /// </summary>
        DataTable dtClassInfo = null;
        /// <summary>
        /// Removes the current row. The menu appears only through a right-click on a grid cell,
        /// handled in dgvStock_CellMouseDown.
        /// </summary>
        private ToolStripMenuItem mnuItem_Delete;

        /// <summary>
        /// 基础仓库流水号
        /// </summary>
        string BaseWHSysNO = string.Empty;

        #endregion

        #region ---- GridView----
        /// <summary>
        /// Column index 0. GetCellValue(row, 0), the ColumnIndex == 0 branch of CellEndEdit and
        /// mnuItem_Delete_Click all depend on this position, which is fixed by the AddRange order
        /// in InitializeComponent.
        /// </summary>
        private DataGridViewTextBoxColumn GoodsName;
        /// <summary>
        /// Column index 1. In add mode it is covered by the per-row ComboBoxes, which are placed
        /// with GetCellDisplayRectangle(1, ...). In view mode it holds the stored origin name.
        /// </summary>
        private DataGridViewTextBoxColumn GoodsOrigin;
        /// <summary>
        /// Column index 2. CellEndEdit rewrites whatever is typed here as a non-negative integer.
        /// </summary>
        private DataGridViewTextBoxColumn GoodsQTY;
        /// <summary>
        /// Read-only. It is filled only from the goods record found in CellEndEdit or from stored
        /// lines.
        /// </summary>
        private DataGridViewTextBoxColumn GoodsUnit;
        private DataGridViewTextBoxColumn GoodsMemo;

        /// <summary>
        /// Hidden. GetUIStock keeps only rows whose value here is non-empty, so a typed name that
        /// matched no goods is never saved or printed.
        /// </summary>
        private DataGridViewTextBoxColumn GoodsSysNO;
        /// <summary>
        /// Hidden. It is read only in view mode; in add mode the origin comes from the row's
        /// overlay ComboBox.
        /// </summary>
        private DataGridViewTextBoxColumn OriginSysNO;
        #endregion
        private Label label8;
        /// <summary>
        /// The selected warehouse scopes goods lookups. Once items exist, CellEndEdit keeps it
        /// fixed through BaseWHSysNO.
        /// </summary>
        private ComboBox cmbWH1;
        private Label label1;
        /// <summary>
        /// When nothing is selected, GetUIStock stores an empty EmployeeSysNO.
        /// </summary>
        private ComboBox cmbEmployee;

        /// <summary>
        /// Owns the context menu and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region -----页面初始化-----
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmStockOutDetail()
        {
            // Leaves StockSysNO and WHSysNO empty and IsAdd false, so Load takes the view path.
            this.InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="StockSysNO">出库单号</param>
        /// <param name="WHSysNO">仓库</param>
        /// <param name="IsAdd">新增出库单还是查看出库单明细</param>
        public frmStockOutDetail(string StockSysNO, string WHSysNO, bool IsAdd)
        {
            InitializeComponent();
            // These are only stored here; the Load handler reads them.
            this.StockSysNO = StockSysNO;
            this.WHSysNO = WHSysNO;
            this.IsAdd = IsAdd;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void frmStockInDetail_Load(object sender, EventArgs e)
        {
            //仓库初始化
            this.InitWarehouse();

            //初始化GridView1
            this.InitGrid();

            //初始化出库分类（出库类型）
            this.InitInvoiceType();
            this.InitEmployee();

            // All combos are bound before this branch because SetQeuryDetail reads
            // cmbWH1.SelectedValue and assigns SelectedValue on the other combos.
            if (this.IsAdd)
            {
                //初始化出库单流水号
                this.InitSerialNumber();

                //动态初始化GridView1组合框
                this.InitGridComboBox();
            }
            else
            {
                //如果查看出库单明细，则界面上所有控件变为不可用状态
                this.InitControlsOff();

                //设置查询发出货物
                this.SetQeuryDetail();
            }
        }

        #endregion

        #region ----页面函数---

        /// <summary>
        /// 仓库初始化
        /// </summary>
        private void InitWarehouse()
        {
            try
            {
                // The table's Name and SysNO columns become display text and value.
                DataTable dt = DataDefinitionWHManager.GetWHList();
                this.cmbWH1.DataSource = dt;
                this.cmbWH1.DisplayMember = "Name";
                this.cmbWH1.ValueMember = "SysNO";
                if (dt.Rows.Count > 0)
                {
                    // Only a null number selects the first row. Any other value, including the
                    // empty string left by the parameterless constructor, is applied as
                    // SelectedValue.
                    if (WHSysNO == null)
                    {
                        this.cmbWH1.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbWH1.SelectedValue = this.WHSysNO;
                    }
                }
            }
            catch(Exception ex)
            {
                // On failure the error is shown and the combo keeps whatever binding was already
                // applied.
                MsgManager.OnError(ex.Message);
            }
        }
        /// <summary>
        /// 初始化出库人下拉菜单
        /// </summary>
        private void InitEmployee()
        {
            try
            {
                //获取员工集合
                DataTable dt = EmployeeManager.GetEmployeeList_new(new System.Collections.Hashtable ());
                //添加到下拉菜单
                this.cmbEmployee.DataSource = dt;
                this.cmbEmployee.DisplayMember = "DisplayName";
                this.cmbEmployee.ValueMember = "SysNO";
                //初始化员工默认下拉菜单选项
                if (dt.Rows.Count > 0)
                {
                        // The first employee in the list is the default.
                        this.cmbEmployee.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }

        /// <summary>
        /// 初始化GridView
        /// </summary>
        private void InitGrid()
        {
            // EditOnEnter puts a cell into edit mode as soon as it gets focus, so leaving any cell
            // raises CellEndEdit.
            CommonOperation.SetDataGridStyle_Input(this.dgvStock);
            this.dgvStock.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// 出库分类（出库类型）
        /// </summary>
        private void InitInvoiceType()
        {
            // The list is built locally. The second column's string is what GetUIStock stores as
            // InvoiceType, and the first is stored as InvoiceTypeName.
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("SysNO", typeof(string));

            dt.Rows.Add("领用出库", "51");
            dt.Rows.Add("盘亏出库", "52");
            dt.Rows.Add("其他出库", "53");

            this.cmbInvoiceType.DataSource = dt;
            this.cmbInvoiceType.DisplayMember = "Name";
            this.cmbInvoiceType.ValueMember = "SysNO";
            // The first type is the default.
            this.cmbInvoiceType.SelectedIndex = 0;
        }

        /// <summary>
        /// 动态初始化GridView1组合框
        /// </summary>
        private void InitGridComboBox()
        {
            // A blank entry with SysNO "-1" is inserted at position 0 so every row ComboBox starts
            // with no class chosen. This matches the "-1" fallback in GetUIStock.
            this.dtClassInfo = ClassInfoManager.GetClassInfoList();
            DataRow dr = this.dtClassInfo.NewRow();
            dr["SysNO"] = "-1";
            dr["ClassName"] = string.Empty;
            this.dtClassInfo.Rows.InsertAt(dr, 0);
            //添加行操作
            dgvStock.RowsAdded += new DataGridViewRowsAddedEventHandler((ss, ee) => SetGridViewComboBox(ee.RowIndex));
            // Row 0 is the grid's new-row placeholder, which exists before any rows are added.
            SetGridViewComboBox(0);
            // Under Mono the rows that the user adds raise no RowsAdded, and a row's cell moves when the grid
            // scrolls, so each row is given its combo, laid over its cell, whenever the grid is drawn.
            dgvStock.Paint += (ss, ee) => PlaceGridComboBoxes();
            // A removed row's combo goes with it, and the combos below keep up with their rows' new numbers.
            dgvStock.RowsRemoved += (ss, ee) =>
            {
                // The list is copied with ToList because Dispose removes controls during the loop.
                // Example: removing row 2 (RowIndex 2, RowCount 1) disposes the combo tagged 2,
                // turns tags 3 and 4 into 2 and 3, and leaves 0 and 1 unchanged.
                foreach (ComboBox cb in this.dgvStock.Controls.OfType<ComboBox>().ToList())
                {
                    if ((int)cb.Tag >= ee.RowIndex + ee.RowCount) cb.Tag = (int)cb.Tag - ee.RowCount;
                    else if ((int)cb.Tag >= ee.RowIndex) cb.Dispose();
                }
            };
        }

        /// <summary>
        /// The first pass creates a ComboBox for every row index that has none. The second pass
        /// moves each in-range ComboBox over its column-1 cell. Both passes scan all ComboBoxes for
        /// each row, so each paint costs rows times ComboBoxes.
        /// </summary>
        private void PlaceGridComboBoxes()
        {
            for (int i = 0; i < this.dgvStock.Rows.Count; i++)
            {
                if (!this.dgvStock.Controls.OfType<ComboBox>().Any(c => (int)c.Tag == i))
                {
                    SetGridViewComboBox(i);
                }
            }
            foreach (ComboBox cb in this.dgvStock.Controls.OfType<ComboBox>().Where(c => (int)c.Tag < this.dgvStock.Rows.Count))
            {
                // For a row scrolled out of view the rectangle is empty, so its ComboBox gets zero
                // width until the row is shown again.
                Rectangle rectangle = this.dgvStock.GetCellDisplayRectangle(1, (int)cb.Tag, true);
                cb.Location = rectangle.Location;
                cb.Width = rectangle.Width;
            }
        }

        /// <summary>
        /// Each ComboBox binds to its own copy of dtClassInfo. Separate data sources give separate
        /// binding positions, so choosing a class in one row does not change the others.
        /// </summary>
        private void SetGridViewComboBox(int rowIndex)
        {
            try
            {
                //动态添加ComboBox
                ComboBox cb = new ComboBox();
                cb.DataSource = this.dtClassInfo.Copy();
                cb.DisplayMember = "ClassName";
                cb.ValueMember = "SysNO";
                cb.SelectedIndexChanged += (ss, ee) =>
                {
                    // The blank first entry makes the box editable so a destination can be typed;
                    // any real class switches it to a fixed list. GetUIStock takes the box's Text
                    // as OriginName.
                    if(cb.SelectedIndex==0) cb.DropDownStyle = ComboBoxStyle.DropDown;
                    else cb.DropDownStyle = ComboBoxStyle.DropDownList;
                };
				
                //动态绑定数据源Combobox的Tag为GridView的行索引
                cb.Tag = rowIndex;

                // Added to the grid's own Controls, so its coordinates are in grid space, the same
                // space as GetCellDisplayRectangle.
                this.dgvStock.Controls.Add(cb);

                //获得gridview每行中的出处货物
                Rectangle rectangle = dgvStock.GetCellDisplayRectangle(1, rowIndex, true);

                //定义combobox的显示位置
                cb.Size = rectangle.Size;
                cb.Top = rectangle.Top;
                cb.Left = rectangle.Left;

                //设置每行的Combox框字体大小
                cb.Font = new System.Drawing.Font(cb.Font.FontFamily, 11);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Runs after each cell edit. It enforces the warehouse lock, then either clears the row
        /// (blank name), resolves a typed name to a goods record (column 0), or normalises the
        /// quantity (column 2).
        /// </summary>
        private void dgvStock_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.cmbWH1.SelectedItem == null)
                {
                    MsgManager.Warn("请选择一个仓库");
                    return;
                }
                // This local shadows the field of the same name and holds the current selection.
                string WHSysNO = this.cmbWH1.SelectedValue.ToString().Trim();
                string GoodsName = this.GetCellValue(e.RowIndex, 0);
                string GoodsQTY = this.GetCellValue(e.RowIndex, 2);

                // Built only to count rows that already carry a goods id.
                Stocking stock = this.GetUIStock();

                //更改仓库处理
                if (BaseWHSysNO.Length != 0)
                {
                    // BaseWHSysNO holds the warehouse in use at the previous edit. Example: the
                    // first edit with warehouse A stores A; switching to B while one item is
                    // listed shows the warning and puts A back.
                    if (BaseWHSysNO != WHSysNO)
                    {
                        if (stock.ItemList.Count > 0)
                        {
                            MsgManager.Warn("不能更改仓库");
                            this.cmbWH1.SelectedValue = BaseWHSysNO;
                            if (e.RowIndex != this.dgvStock.Rows.Count - 1)
                            {
                                // The handler is re-run for the same cell now that the warehouse
                                // is restored, unless the edited row is the last one.
                                this.dgvStock_CellEndEdit(sender, e);
                            }
                            return;
                        }
                    }
                }
                // The base is reached when none was set, when the warehouse is unchanged, or when
                // it changed while no items were listed.
                BaseWHSysNO = WHSysNO;


                // A blank name clears every cell except the unit, including both hidden ids, so
                // GetUIStock skips the row.
                if (GoodsName == string.Empty)
                {
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsName"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsOrigin"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsMemo"].Value = string.Empty;

                    this.dgvStock.Rows[e.RowIndex].Cells["GoodsSysNO"].Value = string.Empty;
                    this.dgvStock.Rows[e.RowIndex].Cells["OriginSysNO"].Value = string.Empty;
                }
                else
                {
                    if (e.ColumnIndex == 0)
                    {
                        //搜索物品参考信息
                        DataTable dt = StockManager.GetGoodsShortNameInfo(GoodsName, WHSysNO);
                        GoodsInfo goodsInfo = null;
                        // With several matches the user picks one in a dialog, and its result goes
                        // through the same null check as the other cases.
                        if (dt.Rows.Count > 1)
                        {
                            //搜索列表显示
                            goodsInfo = frmGoodsInfoQuery.GetGoodsInfo(dt, GoodsName, WHSysNO);
                        }
                        else if (dt.Rows.Count == 1)
                        {
                            //一个相关项直接赋值
                            goodsInfo = new GoodsInfo();
                            // A single match is used directly, without asking the user.
                            goodsInfo.Name = dt.Rows[0]["Name"].ToString().Trim();
                            goodsInfo.ShortName = dt.Rows[0]["ShortName"].ToString().Trim();
                            goodsInfo.Unit = dt.Rows[0]["Unit"].ToString().Trim();
                            goodsInfo.Memo = dt.Rows[0]["Memo"].ToString().Trim();
                            goodsInfo.SysNO = dt.Rows[0]["SysNO"].ToString().Trim();
                          
                        }
                        else
                        {
                            goodsInfo = null;
                        }

                        if (goodsInfo != null)
                        {
                            // The typed text is replaced by the stored name, and the unit, hidden
                            // id and a default quantity of 1 are filled in.
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsName"].Value = goodsInfo.Name;
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsUnit"].Value = goodsInfo.Unit;
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsSysNO"].Value = goodsInfo.SysNO;
                            this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = "1";
                        }
                        else
                        {
                            // When there is no match, the row is removed unless it is the new-row
                            // placeholder. The removal is queued with BeginInvoke because the grid
                            // does not allow rows to be removed inside its CellEndEdit handler. A
                            // placeholder keeps its text but has no goods id.
                            if (e.RowIndex != this.dgvStock.Rows.Count - 1)
                            {
                                this.dgvStock.BeginInvoke(new Action(() => this.dgvStock.Rows.RemoveAt(e.RowIndex)));
                            }
                        }
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        // Example: "-3" becomes "3", while "2.5" or "abc" fails the integer parse
                        // and becomes the number 0, which GetCellValue later reads as "0".
                        if (this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value != null)
                        {
                            int i = 0;
                            string strQty = this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value.ToString().Trim();
                            if (int.TryParse(strQty, out i))
                            {
                                //此处判断数量绝对值
                                this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = Math.Abs(i).ToString();
                            }
                            else
                            {
                                this.dgvStock.Rows[e.RowIndex].Cells["GoodsQTY"].Value = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void dgvStock_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// 获得单元格的值
        /// </summary>
        private string GetCellValue(int row, int col)
        {
            // The indexer takes column then row. A null cell yields an empty string; otherwise the
            // trimmed text is returned.
            object o = this.dgvStock[col, row].Value;
            if (o == null)
            {
                return string.Empty;
            }
            else
            {
                return o.ToString().Trim();
            }
        }

        /// <summary>
        /// 获得单元格的值
        /// </summary>
        private string GetCellValue(int row, string colName)
        {
            // Same rule as the index overload, with the column looked up by name.
            object o = this.dgvStock.Rows[row].Cells[colName].Value;
            if (o == null)
            {
                return string.Empty;
            }
            else
            {
                return o.ToString().Trim();
            }
        }
        //初始化出库单流水号
        private void InitSerialNumber()
        {
            try
            {
                // GetUIStock saves the number shown, from this base.
                this.SNBase = StockManager.GetSNBase("O");
                // The label shows the number derived from SNBase, and GetUIStock derives its
                // number from the same base.
                this.lblSerialNumber.Text = StockManager.GetSerialNumber_Out(this.SNBase);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Nothing happens when no row has a goods id. After a successful insert the form is
        /// locked, which disables btnSave so the document cannot be inserted twice.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //检查是否选择仓库
                if (this.cmbWH1.SelectedItem == null)
                {
                    MsgManager.Warn("请选择一个仓库");
                    return;
                }
                Stocking stock = this.GetUIStock();
                // CheckStockAboveZero shows its own message before returning false.
                if (!CheckStockAboveZero(stock))
                {
                    return;
                }
                if (stock.ItemList.Count > 0)
                {
                    StockManager.InsertStocking(stock);
                    // The disabled btnSave is also what btnPrint_Click checks to tell a saved
                    // document from an unsaved one.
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
        /// 从界面获得出库领用库存类
        /// </summary>
        /// <returns></returns>
        private Stocking GetUIStock()
        {
            // Built fresh on each call, with the serial number shown and the current time.
            Stocking m_Stock = new Stocking();
            // Building the object has no side effects, so it can be called just to inspect the
            // rows.
            m_Stock.StockType = "O";
            m_Stock.InvoiceType = this.cmbInvoiceType.SelectedValue.ToString();
            m_Stock.InvoiceTypeName = this.cmbInvoiceType.Text.Trim();
            m_Stock.SNBase = this.SNBase;
            // In view mode InitSerialNumber never runs, so SNBase keeps its default of zero.
            m_Stock.SerialNumber = StockManager.GetSerialNumber_Out(m_Stock.SNBase);
            // Uses the local clock and a fixed text format.
            m_Stock.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            m_Stock.Creator = AppConst.LoginUserName;
            m_Stock.TotalSUMValue = string.Empty;
            m_Stock.Memo = string.Empty;
            m_Stock.WarehouseSysNO = this.cmbWH1.SelectedValue.ToString().Trim();
            m_Stock.EmployeeSysNO = this.cmbEmployee.SelectedItem == null ? string.Empty : this.cmbEmployee.SelectedValue.ToString().Trim();

            StockingItem item;
            // The loop includes the new-row placeholder, which the goods-id check below skips.
            for (int i = 0; i < this.dgvStock.Rows.Count; i++)
            {
                item = new StockingItem();
                item.GoodsSysNO = GetCellValue(i, "GoodsSysNO");
                item.GoodsName = this.GetCellValue(i, "GoodsName");
                item.OriginSysNO = string.Empty;
                item.OriginName = string.Empty;
                item.Value = string.Empty;

                item.QTY = this.GetCellValue(i, "GoodsQTY");
                item.Unit = this.GetCellValue(i, "GoodsUnit");

                item.SUMValue = string.Empty;
                item.Memo = this.GetCellValue(i, "GoodsMemo");

                // Only rows resolved to a goods record become items.
                if (item.GoodsSysNO != string.Empty)
                {
                    //获得班级ID和班级名称
                    if (this.IsAdd)
                    {
                        
                        // In add mode the origin comes from the ComboBox whose Tag equals the row
                        // index. If the ComboBox has no value, "-1" is used; if no ComboBox
                        // matches, the origin stays empty.
                        foreach (Control c in this.dgvStock.Controls)
                        {
                            if (c is ComboBox && c.Tag.ToString() == i.ToString())
                            {
                                item.OriginSysNO = ((ComboBox)c).SelectedValue == null ? "-1" : ((ComboBox)c).SelectedValue.ToString();
                                item.OriginName = c.Text;
                                break;
                            }
                        }                        
                    }
                    else
                    {
                        // In view mode the origin comes from the columns that SetQeuryDetail
                        // filled.
                        item.OriginSysNO = this.GetCellValue(i, "OriginSysNO");
                        item.OriginName = this.GetCellValue(i, "GoodsOrigin");
                    }

                    m_Stock.ItemList.Add(item);
                }
            }

            return m_Stock;
        }

        private void mnuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only rows with a goods name can be deleted. The row index is read again when the
                // queued action runs, and the RowsRemoved handler then disposes that row's
                // ComboBox and renumbers the rest.
                if (this.GetCellValue(this.dgvStock.CurrentCell.RowIndex, 0) != string.Empty && this.dgvStock.CurrentCell.RowIndex >= 0)
                {
                    this.dgvStock.BeginInvoke(new Action(() =>
                    {
                        this.dgvStock.Rows.RemoveAt(this.dgvStock.CurrentCell.RowIndex);
                    }));
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }

        }

        /// <summary>
        /// A right-click on a cell first makes it the current cell, so the delete item acts on the
        /// clicked row.
        /// </summary>
        private void dgvStock_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Header clicks (row or column -1) are ignored.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    this.dgvStock.ClearSelection();
                    this.dgvStock.Rows[e.RowIndex].Selected = true;
                    this.dgvStock.CurrentCell = this.dgvStock.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    mnuItem.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// 打印出库单
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // When the form is still unsaved (btnSave enabled), printing inserts and locks the
            // document first. In view mode it only prints. Value and SUMValue are passed through
            // GetMoney_Token, although GetUIStock always leaves them empty.
            try
            {
                Stocking stock = this.GetUIStock();
                DataTable dtStock = this.GetStockTable();
                if(!CheckStockAboveZero(stock))
                {
                    return;
                }
                foreach (StockingItem item in stock.ItemList)
                {
                    // The argument order must match the column order in GetStockTable.
                    dtStock.Rows.Add(item.GoodsName, item.OriginName, Receipt_And_PrintManager.GetMoney_Token(item.Value), item.QTY,
                        item.Unit, Receipt_And_PrintManager.GetMoney_Token(item.SUMValue), item.Memo);
                }
                if (stock.ItemList.Count > 0)
                {
                    if (this.btnSave.Enabled)
                    {
                        StockManager.InsertStocking(stock);
                        this.InitControlsOff();
                    }

                    WarehousingReportManager.PrintReport_StockOut(stock, dtStock);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// 获得打印出库单的DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable GetStockTable()
        {
            // Seven string columns, in the order btnPrint_Click fills them.
            DataTable dtStock = new DataTable()
            {
                Columns =
                {
                    {"GoodsName", typeof (string)},
                    {"GoodsOrigin", typeof (string)},
                    {"Value",typeof(string)},
                    {"QTY", typeof (string)},
                    {"Unit", typeof (string)},
                    {"SUMValue",typeof(string)},
                    {"Memo", typeof (string)}
                }
            };
            return dtStock;
        }
        #endregion

        /// <summary>
        /// 锁定查看单据时候的界面
        /// </summary>
        private void InitControlsOff()
        {
            // Used both after saving and on entering view mode. In view mode no ComboBoxes exist
            // yet, so the loop finds nothing to change.
            this.cmbInvoiceType.Enabled = false;
            this.cmbWH1.Enabled = false;
            this.cmbEmployee.Enabled = false;
            this.btnSave.Enabled = false;

            //移除最下面的ComboBox
            foreach (Control c in this.dgvStock.Controls)
            {
                if (c is ComboBox)
                {
                    // The ComboBox on the new-row placeholder is disposed because turning off
                    // AllowUserToAddRows below removes that row. The other ComboBoxes stay visible
                    // but are disabled.
                    if (c.Tag.ToString() == (this.dgvStock.Rows.Count - 1).ToString())
                    {
                        c.Dispose();
                    }
                    else
                        c.Enabled = false;
                }
            }

            this.dgvStock.ReadOnly = true;
            this.dgvStock.AllowUserToAddRows = false;
            this.dgvStock.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// 设置查询发出货物（不可操作界面）
        /// </summary>
        private void SetQeuryDetail()
        {
            try
            {
                // Uses the warehouse that InitWarehouse selected from the number passed to the
                // constructor.
                string whSysNO = this.cmbWH1.SelectedValue.ToString().Trim();
                // Table 1 holds the lines and table 0 the header. A missing header row throws, and
                // the error is reported in the catch block below.
                DataSet ds = StockManager.GetStockInfo(whSysNO, StockSysNO);
                int row;
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    // Rows.Add returns the index of the new row.
                    row = this.dgvStock.Rows.Add();

                    this.dgvStock.Rows[row].Cells["GoodsSysNO"].Value = dr["GoodsSysNO"].ToString().Trim();
                    this.dgvStock.Rows[row].Cells["GoodsName"].Value = dr["GoodsName"].ToString().Trim();
                    this.dgvStock.Rows[row].Cells["OriginSysNO"].Value = dr["OriginSysNO"].ToString().Trim();
                    this.dgvStock.Rows[row].Cells["GoodsOrigin"].Value = dr["OriginName"].ToString().Trim();
                    this.dgvStock.Rows[row].Cells["GoodsQTY"].Value = dr["QTY"].ToString().Trim();
                    this.dgvStock.Rows[row].Cells["GoodsUnit"].Value = dr["Unit"].ToString().Trim();
                    this.dgvStock.Rows[row].Cells["GoodsMemo"].Value = dr["Memo"].ToString().Trim();
                }

                this.cmbInvoiceType.SelectedValue = ds.Tables[0].Rows[0]["InvoiceType"].ToString().Trim();
                // The warehouse is re-selected from the stored header after the lines are loaded.
                this.cmbWH1.SelectedValue = ds.Tables[0].Rows[0]["WarehouseSysNO"].ToString().Trim();
                this.lblSerialNumber.Text = ds.Tables[0].Rows[0]["SerialNumber"].ToString().Trim();
                this.cmbEmployee.SelectedValue = ds.Tables[0].Rows[0]["employee_id"].ToString().Trim();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// 检测当前库存数据是否大于零
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        private bool CheckStockAboveZero(Stocking stock)
        {
            // InventoryManager returns the items that exceed stock in the warehouse. A non-empty
            // list produces one error listing their names and returns false.
            List<StockingItem> list = InventoryManager.CheckInventoryAboveZero(stock.WarehouseSysNO, stock.ItemList);
            if (list.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("以下物品数量超出库存限制"+Environment.NewLine+Environment.NewLine);
                foreach (StockingItem item in list)
                {
                    sb.Append(item.GoodsName+Environment.NewLine);
                }
                MsgManager.Error(sb.ToString());
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The per-row ComboBoxes are children of dgvStock, so they are disposed together with the
        /// form's controls in base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order sets the column indices 0 to 6 that the index-based code relies on.
        /// AllowUserToDeleteRows is off, so rows can be deleted only through the context menu. The
        /// Load handler is wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnSave = new Button();
            this.dgvStock = new DataGridView();
            this.GoodsName = new DataGridViewTextBoxColumn();
            this.GoodsOrigin = new DataGridViewTextBoxColumn();
            this.GoodsQTY = new DataGridViewTextBoxColumn();
            this.GoodsUnit = new DataGridViewTextBoxColumn();
            this.GoodsMemo = new DataGridViewTextBoxColumn();
            this.GoodsSysNO = new DataGridViewTextBoxColumn();
            this.OriginSysNO = new DataGridViewTextBoxColumn();
            this.lblSerialNumber = new Label();
            this.label5 = new Label();
            this.btnPrint = new Button();
            this.label3 = new Label();
            this.cmbInvoiceType = new ComboBox();
            this.mnuItem = new ContextMenuStrip(this.components);
            this.mnuItem_Delete = new ToolStripMenuItem();
            this.label8 = new Label();
            this.cmbWH1 = new ComboBox();
            this.label1 = new Label();
            this.cmbEmployee = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).BeginInit();
            this.mnuItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(277, 455);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // dgvStock
            // 
            this.dgvStock.AllowUserToDeleteRows = false;
            this.dgvStock.AllowUserToResizeColumns = false;
            this.dgvStock.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            this.dgvStock.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStock.Columns.AddRange(new DataGridViewColumn[] {
            this.GoodsName,
            this.GoodsOrigin,
            this.GoodsQTY,
            this.GoodsUnit,
            this.GoodsMemo,
            this.GoodsSysNO,
            this.OriginSysNO});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvStock.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStock.Location = new Point(12, 37);
            this.dgvStock.MultiSelect = false;
            this.dgvStock.Name = "dgvStock";
            this.dgvStock.RowHeadersVisible = false;
            this.dgvStock.RowTemplate.Height = 23;
            this.dgvStock.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvStock.Size = new Size(740, 375);
            this.dgvStock.TabIndex = 34;
            this.dgvStock.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvStock_CellMouseDown);
            this.dgvStock.CellEndEdit += new DataGridViewCellEventHandler(this.dgvStock_CellEndEdit);
            this.dgvStock.CellEnter += new DataGridViewCellEventHandler(this.dgvStock_CellEnter);
            // 
            // GoodsName
            // 
            this.GoodsName.DataPropertyName = "Name";
            this.GoodsName.HeaderText = "货物信息";
            this.GoodsName.Name = "GoodsName";
            this.GoodsName.Width = 150;
            // 
            // GoodsOrigin
            // 
            this.GoodsOrigin.DataPropertyName = "Origin";
            this.GoodsOrigin.HeaderText = "货物去向";
            this.GoodsOrigin.Name = "GoodsOrigin";
            this.GoodsOrigin.Width = 150;
            // 
            // GoodsQTY
            // 
            this.GoodsQTY.DataPropertyName = "GoodsQTY";
            this.GoodsQTY.HeaderText = "数量";
            this.GoodsQTY.Name = "GoodsQTY";
            this.GoodsQTY.Width = 70;
            // 
            // GoodsUnit
            // 
            this.GoodsUnit.HeaderText = "单位";
            this.GoodsUnit.Name = "GoodsUnit";
            this.GoodsUnit.ReadOnly = true;
            this.GoodsUnit.Width = 60;
            // 
            // GoodsMemo
            // 
            this.GoodsMemo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GoodsMemo.DataPropertyName = "Memo";
            this.GoodsMemo.HeaderText = "备注";
            this.GoodsMemo.Name = "GoodsMemo";
            // 
            // GoodsSysNO
            // 
            this.GoodsSysNO.HeaderText = "GoodsSysNO";
            this.GoodsSysNO.Name = "GoodsSysNO";
            this.GoodsSysNO.ReadOnly = true;
            this.GoodsSysNO.Visible = false;
            // 
            // OriginSysNO
            // 
            this.OriginSysNO.HeaderText = "OriginSysNO";
            this.OriginSysNO.Name = "OriginSysNO";
            this.OriginSysNO.ReadOnly = true;
            this.OriginSysNO.Visible = false;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new Point(86, 427);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new Size(11, 12);
            this.lblSerialNumber.TabIndex = 39;
            this.lblSerialNumber.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(27, 427);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 38;
            this.label5.Text = "流水号：";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(412, 455);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 40;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "出库单类型";
            // 
            // cmbInvoiceType
            // 
            this.cmbInvoiceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInvoiceType.FormattingEnabled = true;
            this.cmbInvoiceType.Location = new Point(86, 11);
            this.cmbInvoiceType.Name = "cmbInvoiceType";
            this.cmbInvoiceType.Size = new Size(139, 20);
            this.cmbInvoiceType.TabIndex = 41;
            // 
            // mnuItem
            // 
            this.mnuItem.Items.AddRange(new ToolStripItem[] {
            this.mnuItem_Delete});
            this.mnuItem.Name = "mnuItem";
            this.mnuItem.Size = new Size(113, 26);
            // 
            // mnuItem_Delete
            // 
            this.mnuItem_Delete.Name = "mnuItem_Delete";
            this.mnuItem_Delete.Size = new Size(112, 22);
            this.mnuItem_Delete.Text = "删除行";
            this.mnuItem_Delete.Click += new EventHandler(this.mnuItem_Delete_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(242, 15);
            this.label8.Name = "label8";
            this.label8.Size = new Size(29, 12);
            this.label8.TabIndex = 46;
            this.label8.Text = "仓库";
            // 
            // cmbWH1
            // 
            this.cmbWH1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWH1.FormattingEnabled = true;
            this.cmbWH1.Location = new Point(277, 11);
            this.cmbWH1.Name = "cmbWH1";
            this.cmbWH1.Size = new Size(139, 20);
            this.cmbWH1.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(442, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 48;
            this.label1.Text = "领用人";
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEmployee.FormattingEnabled = true;
            this.cmbEmployee.Location = new Point(489, 11);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new Size(139, 20);
            this.cmbEmployee.TabIndex = 47;
            // 
            // frmStockOutDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(764, 490);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbEmployee);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbWH1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbInvoiceType);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvStock);
            this.Name = "frmStockOutDetail";
            this.Text = "出库单明细";
            this.Load += new EventHandler(this.frmStockInDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStock)).EndInit();
            this.mnuItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
