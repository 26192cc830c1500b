/*
 * Shows one calendar day's meal arrangement in three grids (breakfast, lunch, supper) and prints
 * that day's ingredient totals, scaled by a diner count. On load the form styles the grids, calls
 * DietArrangeManager.InitDietGradeDistribution, gives each grid its own empty DataTable, and then
 * fills them for today. Picking a date refills those same tables in place. The edit button opens a
 * detail dialog for the selected date and refills the grids when it returns OK. The print button
 * sums the nutrition weights for the selected date per NutritionSysNO and passes the totals to the
 * day report.
 */
namespace VELLENO.Client.UI.Diet
{
    using VELLENO.ClientBiz.Diet;
    using VELLENO.Common;
    using VELLENO.Common.CommonForm;
    using VELLENO.Interfaces.Persistence;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form whose grids are bound to DataTables built in InitBaseTable, so every refill runs
    /// through monthCalendar1_DateChanged and relies on those tables existing.
    /// </summary>
    public class frmDietArrangeManagement : BaseForm
    {
        private IContainer components = null;
        private DataGridViewColumn dataGridViewColumn1;
        private DataGridViewColumn dataGridViewColumn10;
        private DataGridViewColumn dataGridViewColumn11;
        private DataGridViewColumn dataGridViewColumn12;
        private DataGridViewColumn dataGridViewColumn13;
        private DataGridViewColumn dataGridViewColumn14;
        private DataGridViewColumn dataGridViewColumn15;
        private DataGridViewColumn dataGridViewColumn2;
        private DataGridViewColumn dataGridViewColumn3;
        private DataGridViewColumn dataGridViewColumn4;
        private DataGridViewColumn dataGridViewColumn5;
        private DataGridViewColumn dataGridViewColumn6;
        private DataGridViewColumn dataGridViewColumn7;
        private DataGridViewColumn dataGridViewColumn8;
        private DataGridViewColumn dataGridViewColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Button btnAddNew;
        /// <summary>
        /// SelectionStart supplies the date, formatted as yyyy-MM-dd, for both the edit and the
        /// print buttons.
        /// </summary>
        private MonthCalendar monthCalendar1;
        private Panel panel1;
        private Panel panel2;
        public DataGridView dgvBreakfast;
        private Button btnPrintNutrition;
        public DataGridView dgvLunch;
        public DataGridView dgvSupper;
        private Label label1;
        /// <summary>
        /// Diner count that multiplies every ingredient weight when printing; InitializeComponent
        /// sets its range to 0 through 2000.
        /// </summary>
        private NumericUpDown nmuNumber;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column6;

        public frmDietArrangeManagement()
        {
            this.InitializeComponent();
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // The same date string is passed to the dialog and then parsed back, so the refresh
            // shows exactly the day that was edited.
            string newValue = this.monthCalendar1.SelectionStart.ToString("yyyy-MM-dd");
            if (new frmDietArrangeDetail(true, newValue).ShowDialog() == DialogResult.OK)
            {
                // Calls the DateChanged handler directly so the grids reload; setting the calendar
                // date would not raise the event when the date is unchanged.
                this.monthCalendar1_DateChanged(null, new DateRangeEventArgs(DateTime.Parse(newValue), DateTime.Parse(newValue)));
            }
        }

        private void btnPrintNutrition_Click(object sender, EventArgs e)
        {
            try
            {
                int peopleCount = Convert.ToInt32(this.nmuNumber.Value);
                // Zero is reachable because the control's minimum is 0; it would produce an
                // all-zero list, so it is rejected here.
                if (peopleCount <= 0)
                {
                    MsgManager.Warn("人数不能小于0");
                }
                else
                {
                    string date = this.monthCalendar1.SelectionStart.ToString("yyyy-MM-dd");
                    DataTable nutritionList = DietArrangeManager.GetNutritionList(date);
                    // The FinalWeight column read below comes from the table returned here, which
                    // replaces the table from GetNutritionList.
                    nutritionList = DietArrangeManager.CheckFinalWeight(nutritionList);
                    Dictionary<string, DietNutrition> dictionary = new Dictionary<string, DietNutrition>();
                    foreach (DataRow row in nutritionList.Rows)
                    {
                        string key = row["NutritionSysNO"].ToString().Trim();
                        string name = row["Name"].ToString().Trim();
                        // FinalWeight is divided by 1000 before scaling; 250 becomes 0.25, and
                        // with 30 diners that gives "7.500".
                        double weight = double.Parse(row["FinalWeight"].ToString().Trim()) / 1000.0;
                        // Rows whose weight is zero add no entry, so an ingredient that only has
                        // zero weights never appears on the printout.
                        if (weight != 0.0)
                        {
                            if (dictionary.ContainsKey(key))
                            {
                                // Several rows can share a NutritionSysNO; their scaled weights
                                // add up. For example, 7.500 plus 100/1000×30 gives "10.500". The
                                // running total is kept as an f3 string, so it is re-parsed and
                                // rounded to three decimals at each step.
                                dictionary[key].Weight = (double.Parse(dictionary[key].Weight) + (weight * peopleCount)).ToString("f3");
                            }
                            else
                            {
                                // The first row seen for a key sets the printed name; later rows
                                // with that key only add weight.
                                DietNutrition newNutrition = new DietNutrition();
                                newNutrition.Name = name;
                                newNutrition.Weight = (weight * peopleCount).ToString("f3");
                                dictionary.Add(key, newNutrition);
                            }
                        }
                    }
                    DataTable printTable = this.GetPrintTable();
                    foreach (DietNutrition item in dictionary.Values)
                    {
                        // Values are added by position, so Name and Weight must stay in the column
                        // order defined in GetPrintTable.
                        printTable.Rows.Add(new object[] { item.Name, item.Weight });
                    }
                    // The table is empty when no row had a non-zero weight, and in that case no
                    // report is opened.
                    if (printTable.Rows.Count == 0)
                    {
                        MsgManager.Warn("没有数据，无法打采购单");
                    }
                    else
                    {
                        VELLENO.Client.Report.Diet.DietReportManager.PrintReport_DietDayNutrition(date, printTable);
                    }
                }
            }
            catch (Exception exception)
            {
                MsgManager.OnError(exception);
            }
        }

        private void dgvBreakfast_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Lists every paint part except Focus, so rows in this grid are drawn without a focus
            // rectangle; the lunch and supper handlers do the same.
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        private void dgvLunch_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        private void dgvSupper_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground;
        }

        /// <summary>
        /// Linear search that returns the Weight of the first item whose GradeSysNO matches. If no
        /// item matches, it returns "0", so each grid row always has a value for every weight
        /// column.
        /// </summary>
        private string GetValue(string GradeSysNO, List<DietArrangeItem> WeightList)
        {
            foreach (DietArrangeItem item in WeightList)
            {
                if (item.GradeSysNO == GradeSysNO)
                {
                    return item.Weight;
                }
            }
            return "0";
        }

        /// <summary>
        /// Print table layout: one row per ingredient, with the name and the scaled total as
        /// already-formatted strings.
        /// </summary>
        private DataTable GetPrintTable()
        {
            return new DataTable { Columns = { { "NutritionName", typeof(string) }, { "FinalWeight", typeof(string) } } };
        }

        /// <summary>
        /// One schema is copied into three separate tables, so clearing or filling one grid never
        /// touches the others. The visible weight column in each grid is bound to Weight6.
        /// </summary>
        private void InitBaseTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("MenuName", typeof(string));
            table.Columns.Add("Weight2", typeof(string));
            table.Columns.Add("Weight3", typeof(string));
            table.Columns.Add("Weight4", typeof(string));
            table.Columns.Add("Weight5", typeof(string));
            table.Columns.Add("Weight6", typeof(string));
            this.dgvBreakfast.DataSource = table.Copy();
            this.dgvLunch.DataSource = table.Copy();
            this.dgvSupper.DataSource = table.Copy();
        }

        /// <summary>
        /// Builds the layout: the calendar and buttons sit in a top panel, and the three grids sit
        /// side by side below it. It also wires the Load, DateChanged, Click and RowPrePaint
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.monthCalendar1 = new MonthCalendar();
            this.dataGridViewColumn12 = new DataGridViewColumn();
            this.dataGridViewColumn1 = new DataGridViewColumn();
            this.dataGridViewColumn5 = new DataGridViewColumn();
            this.dataGridViewColumn3 = new DataGridViewColumn();
            this.dataGridViewColumn13 = new DataGridViewColumn();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.nmuNumber = new NumericUpDown();
            this.btnPrintNutrition = new Button();
            this.btnAddNew = new Button();
            this.dataGridViewColumn4 = new DataGridViewColumn();
            this.dataGridViewColumn2 = new DataGridViewColumn();
            this.dataGridViewColumn8 = new DataGridViewColumn();
            this.dataGridViewColumn11 = new DataGridViewColumn();
            this.dataGridViewColumn7 = new DataGridViewColumn();
            this.dataGridViewColumn10 = new DataGridViewColumn();
            this.dataGridViewColumn9 = new DataGridViewColumn();
            this.dataGridViewColumn6 = new DataGridViewColumn();
            this.dataGridViewColumn14 = new DataGridViewColumn();
            this.panel1 = new Panel();
            this.dataGridViewColumn15 = new DataGridViewColumn();
            this.panel2 = new Panel();
            this.groupBox4 = new GroupBox();
            this.dgvLunch = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.groupBox5 = new GroupBox();
            this.dgvSupper = new DataGridView();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.dgvBreakfast = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.nmuNumber).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)this.dgvLunch).BeginInit();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)this.dgvSupper).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.dgvBreakfast).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.monthCalendar1);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0xe2, 0xc9);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.monthCalendar1.Dock = DockStyle.Fill;
            this.monthCalendar1.Location = new Point(3, 0x11);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.DateChanged += new DateRangeEventHandler(this.monthCalendar1_DateChanged);
            this.dataGridViewColumn12.Name = "dataGridViewColumn12";
            this.dataGridViewColumn1.DataPropertyName = "Name";
            this.dataGridViewColumn1.HeaderText = "姓名";
            this.dataGridViewColumn1.Name = "dataGridViewColumn1";
            this.dataGridViewColumn5.DataPropertyName = "Type";
            this.dataGridViewColumn5.HeaderText = "类型";
            this.dataGridViewColumn5.Name = "dataGridViewColumn5";
            this.dataGridViewColumn3.DataPropertyName = "ID";
            this.dataGridViewColumn3.HeaderText = "学号";
            this.dataGridViewColumn3.Name = "dataGridViewColumn3";
            this.dataGridViewColumn13.Name = "dataGridViewColumn13";
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.nmuNumber);
            this.groupBox2.Controls.Add(this.btnPrintNutrition);
            this.groupBox2.Controls.Add(this.btnAddNew);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0xe2, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x210, 0xc9);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x10, 0x87);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0x13;
            this.label1.Text = "就餐人数";
            this.nmuNumber.Location = new Point(0x4b, 0x83);
            NumericUpDown down = this.nmuNumber;
            int[] bits = new int[4];
            bits[0] = 0x7d0;
            down.Maximum = new decimal(bits);
            this.nmuNumber.Name = "nmuNumber";
            this.nmuNumber.Size = new Size(120, 0x15);
            this.nmuNumber.TabIndex = 0x12;
            this.btnPrintNutrition.Location = new Point(0x12, 0x66);
            this.btnPrintNutrition.Name = "btnPrintNutrition";
            this.btnPrintNutrition.Size = new Size(0xc3, 0x17);
            this.btnPrintNutrition.TabIndex = 0x11;
            this.btnPrintNutrition.Text = "当日食材打印";
            this.btnPrintNutrition.UseVisualStyleBackColor = true;
            this.btnPrintNutrition.Click += new EventHandler(this.btnPrintNutrition_Click);
            this.btnAddNew.Location = new Point(0x12, 0x49);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new Size(0xc3, 0x17);
            this.btnAddNew.TabIndex = 0x10;
            this.btnAddNew.Text = "编辑膳食搭配";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new EventHandler(this.btnAddNew_Click);
            this.dataGridViewColumn4.DataPropertyName = "ClassName";
            this.dataGridViewColumn4.HeaderText = "班级";
            this.dataGridViewColumn4.Name = "dataGridViewColumn4";
            this.dataGridViewColumn2.DataPropertyName = "Sex";
            this.dataGridViewColumn2.HeaderText = "性别";
            this.dataGridViewColumn2.Name = "dataGridViewColumn2";
            this.dataGridViewColumn8.DataPropertyName = "Address";
            this.dataGridViewColumn8.HeaderText = "家庭住址";
            this.dataGridViewColumn8.Name = "dataGridViewColumn8";
            this.dataGridViewColumn11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewColumn11.HeaderText = "";
            this.dataGridViewColumn11.Name = "dataGridViewColumn11";
            this.dataGridViewColumn7.DataPropertyName = "InDate";
            this.dataGridViewColumn7.HeaderText = "入园日期";
            this.dataGridViewColumn7.Name = "dataGridViewColumn7";
            this.dataGridViewColumn10.DataPropertyName = "SysNO";
            this.dataGridViewColumn10.HeaderText = "SysNO";
            this.dataGridViewColumn10.Name = "dataGridViewColumn10";
            this.dataGridViewColumn10.Visible = false;
            this.dataGridViewColumn9.DataPropertyName = "HasRelation";
            this.dataGridViewColumn9.HeaderText = "已关联家长";
            this.dataGridViewColumn9.Name = "dataGridViewColumn9";
            this.dataGridViewColumn6.DataPropertyName = "Birthday";
            this.dataGridViewColumn6.HeaderText = "生日";
            this.dataGridViewColumn6.Name = "dataGridViewColumn6";
            this.dataGridViewColumn14.Name = "dataGridViewColumn14";
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2f2, 0xc9);
            this.panel1.TabIndex = 12;
            this.dataGridViewColumn15.Name = "dataGridViewColumn15";
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0xc9);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x2f2, 0x137);
            this.panel2.TabIndex = 13;
            this.groupBox4.Controls.Add(this.dgvLunch);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new Point(260, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0xfb, 0x137);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "午餐";
            this.dgvLunch.AllowUserToAddRows = false;
            this.dgvLunch.AllowUserToDeleteRows = false;
            this.dgvLunch.AllowUserToResizeColumns = false;
            this.dgvLunch.AllowUserToResizeRows = false;
            style.BackColor = Color.White;
            this.dgvLunch.AlternatingRowsDefaultCellStyle = style;
            this.dgvLunch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLunch.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn13, this.dataGridViewTextBoxColumn14, this.dataGridViewTextBoxColumn15, this.dataGridViewTextBoxColumn16 });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgvLunch.DefaultCellStyle = style2;
            this.dgvLunch.Dock = DockStyle.Fill;
            this.dgvLunch.Location = new Point(3, 0x11);
            this.dgvLunch.MultiSelect = false;
            this.dgvLunch.Name = "dgvLunch";
            this.dgvLunch.RowHeadersVisible = false;
            this.dgvLunch.RowTemplate.Height = 0x17;
            this.dgvLunch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLunch.Size = new Size(0xf5, 0x123);
            this.dgvLunch.TabIndex = 15;
            this.dgvLunch.VirtualMode = true;
            this.dgvLunch.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvLunch_RowPrePaint);
            this.dataGridViewTextBoxColumn1.DataPropertyName = "MenuName";
            this.dataGridViewTextBoxColumn1.HeaderText = "菜谱";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 150;
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Weight6";
            this.dataGridViewTextBoxColumn2.HeaderText = "重量";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.DataPropertyName = "MenuSysNO";
            this.dataGridViewTextBoxColumn13.HeaderText = "MenuSysNO";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Visible = false;
            this.dataGridViewTextBoxColumn14.DataPropertyName = "ArrangeType";
            this.dataGridViewTextBoxColumn14.HeaderText = "ArrangeType";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Visible = false;
            this.dataGridViewTextBoxColumn15.DataPropertyName = "ArrangeDate";
            this.dataGridViewTextBoxColumn15.HeaderText = "ArrangeDate";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Visible = false;
            this.dataGridViewTextBoxColumn16.DataPropertyName = "SysNO";
            this.dataGridViewTextBoxColumn16.HeaderText = "SysNO";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Visible = false;
            this.groupBox5.Controls.Add(this.dgvSupper);
            this.groupBox5.Dock = DockStyle.Right;
            this.groupBox5.Location = new Point(0x1ff, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0xf3, 0x137);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "晚餐";
            this.dgvSupper.AllowUserToAddRows = false;
            this.dgvSupper.AllowUserToDeleteRows = false;
            this.dgvSupper.AllowUserToResizeColumns = false;
            this.dgvSupper.AllowUserToResizeRows = false;
            style3.BackColor = Color.White;
            this.dgvSupper.AlternatingRowsDefaultCellStyle = style3;
            this.dgvSupper.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSupper.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn12, this.dataGridViewTextBoxColumn17, this.dataGridViewTextBoxColumn18, this.dataGridViewTextBoxColumn19, this.dataGridViewTextBoxColumn20 });
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = SystemColors.Window;
            style4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style4.ForeColor = SystemColors.ControlText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.False;
            this.dgvSupper.DefaultCellStyle = style4;
            this.dgvSupper.Dock = DockStyle.Fill;
            this.dgvSupper.Location = new Point(3, 0x11);
            this.dgvSupper.MultiSelect = false;
            this.dgvSupper.Name = "dgvSupper";
            this.dgvSupper.RowHeadersVisible = false;
            this.dgvSupper.RowTemplate.Height = 0x17;
            this.dgvSupper.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupper.Size = new Size(0xed, 0x123);
            this.dgvSupper.TabIndex = 15;
            this.dgvSupper.VirtualMode = true;
            this.dgvSupper.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvSupper_RowPrePaint);
            this.dataGridViewTextBoxColumn5.DataPropertyName = "MenuName";
            this.dataGridViewTextBoxColumn5.HeaderText = "菜谱";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 150;
            this.dataGridViewTextBoxColumn12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Weight6";
            this.dataGridViewTextBoxColumn12.HeaderText = "重量";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "MenuSysNO";
            this.dataGridViewTextBoxColumn17.HeaderText = "MenuSysNO";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Visible = false;
            this.dataGridViewTextBoxColumn18.DataPropertyName = "ArrangeType";
            this.dataGridViewTextBoxColumn18.HeaderText = "ArrangeType";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Visible = false;
            this.dataGridViewTextBoxColumn19.DataPropertyName = "ArrangeDate";
            this.dataGridViewTextBoxColumn19.HeaderText = "ArrangeDate";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Visible = false;
            this.dataGridViewTextBoxColumn20.DataPropertyName = "SysNO";
            this.dataGridViewTextBoxColumn20.HeaderText = "SysNO";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Visible = false;
            this.groupBox3.Controls.Add(this.dgvBreakfast);
            this.groupBox3.Dock = DockStyle.Left;
            this.groupBox3.Location = new Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(260, 0x137);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "早餐";
            this.dgvBreakfast.AllowUserToAddRows = false;
            this.dgvBreakfast.AllowUserToDeleteRows = false;
            this.dgvBreakfast.AllowUserToResizeColumns = false;
            this.dgvBreakfast.AllowUserToResizeRows = false;
            style5.BackColor = Color.White;
            this.dgvBreakfast.AlternatingRowsDefaultCellStyle = style5;
            this.dgvBreakfast.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBreakfast.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column10, this.Column2, this.Column4, this.Column6, this.Column3 });
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.BackColor = SystemColors.Window;
            style6.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style6.ForeColor = SystemColors.ControlText;
            style6.SelectionBackColor = SystemColors.Highlight;
            style6.SelectionForeColor = SystemColors.HighlightText;
            style6.WrapMode = DataGridViewTriState.False;
            this.dgvBreakfast.DefaultCellStyle = style6;
            this.dgvBreakfast.Dock = DockStyle.Fill;
            this.dgvBreakfast.Location = new Point(3, 0x11);
            this.dgvBreakfast.MultiSelect = false;
            this.dgvBreakfast.Name = "dgvBreakfast";
            this.dgvBreakfast.RowHeadersVisible = false;
            this.dgvBreakfast.RowTemplate.Height = 0x17;
            this.dgvBreakfast.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBreakfast.Size = new Size(0xfe, 0x123);
            this.dgvBreakfast.TabIndex = 14;
            this.dgvBreakfast.VirtualMode = true;
            this.dgvBreakfast.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.dgvBreakfast_RowPrePaint);
            this.Column1.DataPropertyName = "MenuName";
            this.Column1.HeaderText = "菜谱";
            this.Column1.MinimumWidth = 150;
            this.Column1.Name = "Column1";
            this.Column1.Width = 150;
            this.Column10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column10.DataPropertyName = "Weight6";
            this.Column10.HeaderText = "重量";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column2.DataPropertyName = "MenuSysNO";
            this.Column2.HeaderText = "MenuSysNO";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            this.Column4.DataPropertyName = "ArrangeType";
            this.Column4.HeaderText = "ArrangeType";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Visible = false;
            this.Column6.DataPropertyName = "ArrangeDate";
            this.Column6.HeaderText = "ArrangeDate";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
            this.Column3.DataPropertyName = "SysNO";
            this.Column3.HeaderText = "SysNO";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2f2, 0x200);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "frmDietArrangeManagement";
            this.Text = "膳食搭配";
            base.Load += new EventHandler(this.frmDietArrangeManagement_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.nmuNumber).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)this.dgvLunch).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize)this.dgvSupper).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)this.dgvBreakfast).EndInit();
            base.ResumeLayout(false);
        }

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            try
            {
                string date = e.Start.ToString("yyyy-MM-dd");
                // These casts give null until InitBaseTable has run, so the Clear calls would
                // throw and the catch below would report it. This is why Load builds the tables
                // before its first refill.
                DataTable breakfastTable = this.dgvBreakfast.DataSource as DataTable;
                DataTable lunchTable = this.dgvLunch.DataSource as DataTable;
                DataTable supperTable = this.dgvSupper.DataSource as DataTable;
                breakfastTable.Rows.Clear();
                lunchTable.Rows.Clear();
                supperTable.Rows.Clear();
                // Rows are cleared before the fetch, so if the fetch fails the grids stay empty
                // rather than showing the previous day.
                List<DietArrangeMaster> arrangeList = DietArrangeManager.GetArrangeList(date);
                foreach (DietArrangeMaster master in arrangeList)
                {
                    // The grade keys "7", "9", "11", "13" and "15" fill Weight2 through Weight6 in
                    // that order, so the visible Weight6 column shows grade "15".
                    string weight2 = this.GetValue("7", master.WeightList);
                    string weight3 = this.GetValue("9", master.WeightList);
                    string weight4 = this.GetValue("11", master.WeightList);
                    string weight5 = this.GetValue("13", master.WeightList);
                    string weight6 = this.GetValue("15", master.WeightList);
                    // Only "B" and "L" are matched explicitly; any other ArrangeType, including
                    // null, goes to the supper grid.
                    if (master.ArrangeType == "B")
                    {
                        breakfastTable.Rows.Add(new object[] { master.MenuName, weight2, weight3, weight4, weight5, weight6 });
                    }
                    else if (master.ArrangeType == "L")
                    {
                        lunchTable.Rows.Add(new object[] { master.MenuName, weight2, weight3, weight4, weight5, weight6 });
                    }
                    else
                    {
                        supperTable.Rows.Add(new object[] { master.MenuName, weight2, weight3, weight4, weight5, weight6 });
                    }
                }
            }
            catch (Exception exception)
            {
                MsgManager.OnError(exception);
            }
        }

        /// <summary>
        /// Disposes the container only when called from Dispose() rather than from a finalizer,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmDietArrangeManagement_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(this.dgvBreakfast);
            CommonOperation.SetDataGridStyle(this.dgvLunch);
            CommonOperation.SetDataGridStyle(this.dgvSupper);
            // Runs before the first refill so the grade data is set up before GetArrangeList is
            // first called.
            DietArrangeManager.InitDietGradeDistribution();
            this.InitBaseTable();
            // The first refill uses today; the calendar's own selection is not read here.
            this.monthCalendar1_DateChanged(null, new DateRangeEventArgs(DateTime.Now, DateTime.Now));
        }
    }
}
