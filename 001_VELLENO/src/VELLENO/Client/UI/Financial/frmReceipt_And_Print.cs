/*
 * Runs a fee-receipt form where the user picks a class and a student and types fee items by short
 * name into the grid. The grid then fills in the name, unit price, count, row total and running
 * total. Save inserts the receipt, and Print inserts it and prints it through the financial
 * report. The < and > buttons step through stored receipts and show each one read-only. An empty
 * CurrentReceiptSysNO means new-entry mode and anything else means viewing a stored receipt; most
 * handlers branch on it. CellEnter records OldValue and OldCount, and CellEndEdit restores them
 * when an edit is rejected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using VELLENO.Common;
using VELLENO.ClientBiz.Files;
using VELLENO.ClientBiz.Financial;
using VELLENO.Interfaces.Persistence;
using VELLENO.Client.Report.Financial;

namespace VELLENO.Client.UI.Financial
{
    /// <summary>
    /// 收费打单
    /// </summary>
    public partial class frmReceipt_And_Print : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>
        /// Only builds the controls here; all data loading waits for the Load event.
        /// </summary>
        public frmReceipt_And_Print()
        {
            InitializeComponent();
        }

        #region "Method"
        /// <summary>
        /// 当前流水号的基数
        /// </summary>
        private int SNBase;

        /// <summary>
        /// Order matters: the grid style is set before any rows, InitClassInfo also fills the
        /// student list, and InitSerialNumber draws SNBase before any receipt can be built.
        /// InitButton runs while CurrentReceiptSysNO is still empty. SetCurrentUI(null) repeats
        /// most of these steps to reset the form.
        /// </summary>
        private void frmReceipt_And_Print_Load(object sender, EventArgs e)
        {
            InitGrid();
            InitClassInfo();
            InitSerialNumber();
            InitButton();
            InitPayType();
        }
        /// <summary>
        /// 表格初始化
        /// </summary>
        private void InitGrid()
        {
            CommonOperation.SetDataGridStyle_Input(dgvReceipt);
            // With EditOnEnter a cell starts editing as soon as it is entered, so typing a short
            // name needs no extra click.
            dgvReceipt.EditMode = DataGridViewEditMode.EditOnEnter;
        }
        /// <summary>
        /// 班级初始化
        /// </summary>
        private void InitClassInfo()
        {
            try
            {
                // The "所有" entry with class_id -1 is inserted at index 0 so it becomes the default
                // selection.
                List<Interface.Persistence.ClassInfo_ID> lstClass = DALDEFEN.ClientBiz.Total.ClassList;

                Interface.Persistence.ClassInfo_ID cls = new Interface.Persistence.ClassInfo_ID();
                cls.class_id = -1;
                cls.name = "所有";
                lstClass.Insert(0, cls);

                // Both columns are strings, so the -1 entry and real class ids bind the same way,
                // and SelectedValue reaches the student query as text.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("SysNO", typeof(string)));
                dt.Columns.Add(new DataColumn("ClassName", typeof(string)));

                foreach (Interface.Persistence.ClassInfo_ID item in lstClass)
                {
                    dt.Rows.Add(item.class_id, item.name);
                }

                cmbClass.SelectedIndexChanged -= new EventHandler(cmbClass_SelectedIndexChanged);
                cmbClass.DataSource = dt;
                cmbClass.DisplayMember = "ClassName";
                cmbClass.ValueMember = "SysNO";
                cmbClass.SelectedIndex = 0;
                cmbClass.SelectedIndexChanged += new EventHandler(cmbClass_SelectedIndexChanged);

                // Passing null is fine because the handler reads only cmbClass.SelectedValue, not
                // its arguments.
                cmbClass_SelectedIndexChanged(null, null);
            }
            catch (System.Exception ex)
            {
                MsgManager.OnError(ex.Message);
            }
        }
        /// <summary>
        /// 按钮初始化
        /// </summary>
        private void InitButton()
        {
            try
            {
                // btnRight starts disabled in the designer, so only the left button needs a check
                // here. That check asks for the receipt to the left of an empty SysNO.
                CheckLeftButtonEnable();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 支付方式初始化
        /// </summary>
        private void InitPayType()
        {
            try
            {
                // Only two pay types exist: "1" is cash and "2" is card. The value is stored in
                // Receipt.PayType, and SetCurrentUI uses it to reselect the entry when showing a
                // stored receipt.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("SysNO", typeof(string)));
                dt.Columns.Add(new DataColumn("EnumName", typeof(string)));

                dt.Rows.Add("1", "现金");
                dt.Rows.Add("2", "刷卡");

                cmbPayType.ValueMember = "SysNO";
                cmbPayType.DisplayMember = "EnumName";
                cmbPayType.DataSource = dt;
                cmbPayType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 初始化流水号
        /// </summary>
        private void InitSerialNumber()
        {
            try
            {
                // SNBase is kept in the field so that GetUIReceipt later rebuilds the same serial
                // number the label shows.
                SNBase = Receipt_And_PrintManager.GetSNBase();
                lblSerialNumber.Text = Receipt_And_PrintManager.GetSerialNumber(SNBase);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 班级改变时，学生对应改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // For the "所有" entry this passes "-1" on unchanged. If nothing is selected,
                // SelectedValue is null, ToString throws, and the catch reports the error.
                string class_id = cmbClass.SelectedValue.ToString().Trim();
                DataTable dt = StudentManager.GetStutentInfoList(class_id);
                // Each returned table must have SysNO and Name columns. The row added at index 0
                // with SysNO "-1" is the all-students entry, which btnPrint_Click and
                // btnSave_Click refuse.
                DataRow dr = dt.NewRow();
                dr["SysNO"] = "-1";
                dr["Name"] = "-=所有=-";
                dt.Rows.InsertAt(dr, 0);
                cmbStudent.ValueMember = "SysNO";
                cmbStudent.DisplayMember = "Name";
                cmbStudent.DataSource = dt;
                cmbStudent.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 收费项目变更时 获取相关收费项目单价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceipt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 0 is both the short-name input and the item name. If it is blank after
                // any edit, every cell of the row is cleared, whichever column was edited.
                string ShortName = GetCellValue(e.RowIndex, 0);
                if (ShortName == string.Empty)
                {
                    #region "空"
                    dgvReceipt.Rows[e.RowIndex].Cells["ProjectName"].Value = string.Empty;
                    dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value = string.Empty;
                    dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value = string.Empty;
                    dgvReceipt.Rows[e.RowIndex].Cells["ProjectSUMValue"].Value = string.Empty;
                    dgvReceipt.Rows[e.RowIndex].Cells["ProjectReason"].Value = string.Empty;
                    dgvReceipt.Rows[e.RowIndex].Cells["ProjectSysNO"].Value = string.Empty;
                    CalcTotalSUMValue();
                    #endregion
                }
                else
                {
                    if (e.ColumnIndex == 0)
                    {
                        #region "收费项目"
                        string ProjectName = GetCellValue(e.RowIndex, 1);
                        string ProjectValue = GetCellValue(e.RowIndex, 2);

                        // The row count of the lookup picks the case. More than one match opens
                        // frmReceipt_ProjectQuery to choose, exactly one is used directly, and
                        // none leaves lstProject null.
                        DataTable dtProject = Receipt_And_PrintManager.GetShortNameInfo(ShortName);
                        List<FinancialProject> lstProject = null;

                        if (dtProject.Rows.Count > 1)
                        {
                            #region "打开查询框"
                            lstProject = frmReceipt_ProjectQuery.GetFinancialProject(dtProject, ShortName);
                            #endregion
                        }
                        else if (dtProject.Rows.Count == 1)
                        {
                            #region "唯一,判断是否是组合"
                            // A single match of DataType "G" is a group; dtProject is replaced by
                            // the group's member rows, so the loop below builds one
                            // FinancialProject per member.
                            if (dtProject.Rows[0]["DataType"].ToString().Trim() == "G")
                            {
                                dtProject = Receipt_And_PrintManager.GetProjectByGroup(dtProject.Rows[0]["SysNO"].ToString().Trim());
                            }
                            lstProject = new List<FinancialProject>();

                            foreach (DataRow dr in dtProject.Rows)
                            {
                                FinancialProject Project = new FinancialProject();
                                Project.Name = dr["Name"].ToString().Trim();
                                Project.ShortName = dr["ShortName"].ToString().Trim();
                                Project.Value = dr["Value"].ToString().Trim();
                                Project.Memo = dr["Memo"].ToString().Trim();
                                Project.SysNO = dr["SysNO"].ToString().Trim();
                                lstProject.Add(Project);
                            }
                            #endregion
                        }
                        else
                        {
                            lstProject = null;
                        }

                        if (lstProject != null)
                        {
                            #region "查询到的收费"
                            // EndEdit commits the typed cell first, then Count-1 blank rows are
                            // inserted below. For example, a three-item group typed in row 2
                            // inserts rows 3 and 4, and the loop fills rows 2, 3 and 4.
                            if (lstProject.Count > 1)
                            {
                                dgvReceipt.EndEdit();
                                dgvReceipt.Rows.Insert(e.RowIndex + 1, lstProject.Count - 1);
                            }

                            for (int i = 0; i < lstProject.Count; i++)
                            {
                                // Value and Count are written before ProjectSUMValue because
                                // GetSUMValue reads those two cells. Each item starts at count 1,
                                // so its total equals its price.
                                dgvReceipt.Rows[e.RowIndex + i].Cells["ProjectName"].Value = lstProject[i].Name;
                                dgvReceipt.Rows[e.RowIndex + i].Cells["ProjectValue"].Value = lstProject[i].Value;
                                dgvReceipt.Rows[e.RowIndex + i].Cells["ProjectCount"].Value = "1";
                                dgvReceipt.Rows[e.RowIndex + i].Cells["ProjectReason"].Value = string.Empty;
                                // The hidden SysNO column is what GetUIReceipt reads as column 5
                                // for the saved item.
                                dgvReceipt.Rows[e.RowIndex + i].Cells["ProjectSysNO"].Value = lstProject[i].SysNO;
                                dgvReceipt.Rows[e.RowIndex + i].Cells["ProjectSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex + i));
                            }
                            #endregion
                        }
                        else
                        {
                            #region "未查到收费"
                            // An unknown short name removes its row, except the grid's last row.
                            // The removal is posted with BeginInvoke because the DataGridView
                            // rejects removing rows inside its own end-edit event. The total is
                            // recalculated again once the row is gone.
                            if (e.RowIndex != dgvReceipt.Rows.Count - 1)
                            {
                                dgvReceipt.BeginInvoke((Action)(() =>
                                {
                                    {
                                        dgvReceipt.Rows.RemoveAt(e.RowIndex);
                                        CalcTotalSUMValue();
                                    }
                                }));
                            }
                            #endregion
                        }
                        #endregion
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        #region "收费_单价"
                        // A changed price is accepted only if it parses as a number and
                        // frmInputReason returns a non-empty reason. The reason goes into the
                        // read-only 备注 column. In every other case, including an unparsable entry,
                        // an unchanged value or an empty reason, flag stays true and OldValue is
                        // put back, formatted again. Example: 50 changed to 45 with a reason shows
                        // 45 and a row total of 45 × count, while 45 with no reason reverts to 50.
                        if (dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value != null)
                        {
                            double v = 0;
                            string ProjectValue = dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value.ToString().Trim();
                            bool flag = true;
                            if (double.TryParse(ProjectValue, out v))
                            {
                                #region "数值是有效的"
                                if (ProjectValue != OldValue)
                                {
                                    string reason = frmInputReason.GetReason();
                                    if (reason != string.Empty)
                                    {
                                        #region "修改单价_录入了理由"
                                        dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value = Receipt_And_PrintManager.GetMoney_Token(ProjectValue);
                                        dgvReceipt.Rows[e.RowIndex].Cells["ProjectSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex));
                                        dgvReceipt.Rows[e.RowIndex].Cells["ProjectReason"].Value = reason;
                                        flag = false;
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                            if (flag)
                            {
                                dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value = Receipt_And_PrintManager.GetMoney_Token(OldValue);
                            }
                        }
                        #endregion
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        #region "收费_次数"
                        // Counts must parse as int, and a negative count becomes positive: "-3" is
                        // stored as "3" and the total is recomputed. Text that does not parse
                        // restores OldCount. "-2147483648" makes Math.Abs throw OverflowException,
                        // which the outer catch reports.
                        if (dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value != null)
                        {
                            int count = 0;
                            string ProjectCount = dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value.ToString().Trim();
                            if (int.TryParse(ProjectCount, out count))
                            {
                                dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value = Math.Abs(count).ToString();
                                dgvReceipt.Rows[e.RowIndex].Cells["ProjectSUMValue"].Value = Receipt_And_PrintManager.GetMoney_Token(GetSUMValue(e.RowIndex));
                            }
                            else
                            {
                                dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value = OldCount;
                            }
                        }
                        #endregion
                    }
                    // The running total is recomputed after every edit of a non-blank row,
                    // whichever column changed.
                    CalcTotalSUMValue();
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 获得单元格数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private string GetCellValue(int row, int col)
        {
            // The indexer takes the column first. A null cell reads as an empty string, so callers
            // can compare against string.Empty without null checks.
            object r = dgvReceipt[col, row].Value;
            if (r == null)
            {
                return string.Empty;
            }
            else
            {
                return r.ToString().Trim();
            }
        }
        /// <summary>
        /// 计算总价
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private string GetSUMValue(int row)
        {
            // The "￥" that formatted prices carry is stripped before parsing. A null price or
            // count cell makes ToString throw here, before the parse.
            string ProjectValue = dgvReceipt.Rows[row].Cells["ProjectValue"].Value.ToString().Trim().Replace("￥", string.Empty);
            string ProjectCount = dgvReceipt.Rows[row].Cells["ProjectCount"].Value.ToString().Trim();
            return GetSUMValue(ProjectValue, ProjectCount);
        }

        private string GetSUMValue(string ProjectValue, string ProjectCount)
        {
            // A failed parse gives 0 and is logged rather than thrown. Example: "12.5" and "3"
            // give 37.5, returned as "37.5" and formatted by the caller through GetMoney_Token.
            double SUMValue = 0;
            try
            {
                double Value = double.Parse(ProjectValue);
                int Count = int.Parse(ProjectCount);
                SUMValue = Value * Count;
            }
            catch (Exception ex)
            {
                SUMValue = 0;
                LogManager.WriteLog(ex);
            }
            return SUMValue.ToString();
        }
        /// <summary>
        /// 进入单元格时记录原单价和原次数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceipt_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Entering the price cell rewrites it without "￥" so the editor shows a bare
                // number. OldValue holds that same bare text, so leaving it unchanged skips the
                // reason dialog in CellEndEdit.
                if (e.ColumnIndex == 1)
                {
                    if (dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value != null)
                    {
                        OldValue = dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value.ToString().Replace("￥", string.Empty).Trim();
                        dgvReceipt.Rows[e.RowIndex].Cells["ProjectValue"].Value = OldValue;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    if (dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value != null)
                    {
                        // OldCount is the trimmed text that CellEndEdit restores when a count does
                        // not parse.
                        OldCount = dgvReceipt.Rows[e.RowIndex].Cells["ProjectCount"].Value.ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // "-1" is the all-students entry, and a receipt needs exactly one student.
                if (cmbStudent.SelectedValue.ToString() == "-1")
                {
                    MsgManager.Warn("请选择一位学生");
                    return;
                }

                FinancialReceipt Receipt = GetUIReceipt();
                DataTable dtReceiptInfo = GetReceiptTable();
                // The values are added in the column order of GetReceiptTable: name, unit price,
                // count, total, reason.
                foreach (FinancialReceiptItem item in Receipt.ItemList)
                {
                    dtReceiptInfo.Rows.Add(item.Project.Name, item.Project.Value, item.Count, item.SUMValue, item.Reason);
                }

                // With no items, nothing is saved or printed and no message is shown.
                if (Receipt.ItemList.Count > 0)
                {
                    // Only a new receipt is inserted; a browsed receipt is only printed again.
                    // After a new receipt prints, SetCurrentUI(null) clears the form and draws a
                    // fresh serial number.
                    if (CurrentReceiptSysNO == string.Empty)
                    {
                        Receipt_And_PrintManager.InsertReceipt(Receipt);
                    }
                    FinancialReportManager.PrintReport_FinancialReceipt(Receipt, dtReceiptInfo);

                    if (CurrentReceiptSysNO == string.Empty)
                    {
                        SetCurrentUI(null);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 从页面获取收费记录
        /// </summary>
        /// <returns></returns>
        private FinancialReceipt GetUIReceipt()
        {
            FinancialReceipt Receipt = null;
            if (CurrentReceiptSysNO == string.Empty)
            {
                Receipt = new FinancialReceipt();

                // The total is taken as the label's formatted text, not recomputed from the rows.
                Receipt.TotalSUMValue = lblQty.Text;
                // The serial number shown, from the base drawn when it was shown.
                Receipt.SNBase = SNBase;
                Receipt.SerialNumber = Receipt_And_PrintManager.GetSerialNumber(Receipt.SNBase);

                // PayType holds the pay-type value ("1" or "2"), and PayTypeName holds its
                // displayed text.
                Receipt.PayType = cmbPayType.SelectedValue.ToString();
                Receipt.PayTypeName = cmbPayType.Text;

                Receipt.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                Receipt.Creator = AppConst.LoginUserName;

                string Student = cmbStudent.SelectedValue.ToString();
                // Only row 0 of the person lookup is read. An empty result throws here, and the
                // calling click handler reports it.
                DataTable dtPerson = Receipt_And_PrintManager.GetPersonByStudent(Student);
                Receipt.Person.GradeSysNO = dtPerson.Rows[0]["GradeSysNO"].ToString().Trim();
                Receipt.Person.GradeName = dtPerson.Rows[0]["GradeName"].ToString().Trim();
                Receipt.Person.Student.ClassSysNO = dtPerson.Rows[0]["ClassSysNO"].ToString().Trim();
                Receipt.Person.Student.ClassName = dtPerson.Rows[0]["ClassName"].ToString().Trim();
                Receipt.Person.Student.SysNO = dtPerson.Rows[0]["StudentSysNO"].ToString().Trim();
                Receipt.Person.Student.Name = dtPerson.Rows[0]["StudentName"].ToString().Trim();
                Receipt.Person.Student.StudentID = dtPerson.Rows[0]["StudentID"].ToString().Trim();

                // Every grid row is read, including blank ones, and only rows with a name are
                // kept. The column indexes 0 to 5 follow the designer order: name, price, count,
                // total, reason, SysNO.
                for (int i = 0; i < dgvReceipt.Rows.Count; i++)
                {
                    FinancialReceiptItem item = new FinancialReceiptItem();
                    item.Project.SysNO = GetCellValue(i, 5);
                    item.Project.Name = GetCellValue(i, 0);
                    item.Project.Value = GetCellValue(i, 1);
                    item.Count = GetCellValue(i, 2);
                    item.SUMValue = GetCellValue(i, 3);
                    item.Reason = GetCellValue(i, 4);

                    if (item.Project.Name != string.Empty)
                    {
                        Receipt.ItemList.Add(item);
                    }
                }
            }
            else
            {
                // In view mode the receipt loaded by SetCurrentUI is reused, and only its total is
                // refreshed from the label.
                Receipt = CurrentReceipt;
                Receipt.TotalSUMValue = lblQty.Text;
            }
            return Receipt;
        }
        /// <summary>
        /// 创建打印用的临时表
        /// 临时表的列对应实体类
        /// </summary>
        /// <returns></returns>
        private DataTable GetReceiptTable()
        {
            // The column names and order must match the Rows.Add call in btnPrint_Click. The table
            // is passed to FinancialReportManager.PrintReport_FinancialReceipt.
            return new DataTable()
            {
                Columns =
                {
                    {"Name",typeof(string)},
                    {"Value",typeof(string)},
                    {"Count",typeof(string)},
                    {"SUMValue",typeof(string)},
                    {"Reason",typeof(string)}
                }
            };
        }
        /// <summary>
        /// 计算总价
        /// </summary>
        private void CalcTotalSUMValue()
        {
            // Column 3 of every row is summed with "￥" stripped, and empty or unparsable cells
            // count as 0 through the empty catch. Example: "￥ 20.00", an empty cell and "￥ 7.50"
            // give 27.5, which is then formatted into the label.
            double SUMValue = 0;
            for (int i = 0; i < dgvReceipt.Rows.Count; i++)
            {
                string RowSUM = GetCellValue(i, 3).Replace("￥", string.Empty).Trim();
                double RSUM = 0;
                try
                {
                    RSUM = double.Parse(RowSUM);
                }
                catch
                { }
                SUMValue += RSUM;
            }
            lblQty.Text = Receipt_And_PrintManager.GetMoney_Token(SUMValue.ToString());
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // This asks for the receipt to the left of the current SysNO, which is empty in
                // entry mode. If none comes back, only the button is disabled and the form is left
                // as it is.
                DataTable dtReceipt = Receipt_And_PrintManager.GetNextReceipt(CurrentReceiptSysNO, "L");
                if (dtReceipt.Rows.Count == 0)
                {
                    btnLeft.Enabled = false;

                    return;
                }
                else
                {
                    CurrentReceiptSysNO = dtReceipt.Rows[0]["SysNO"].ToString().Trim();
                    // Right is enabled without a query because a step left has just been taken.
                    // Left is then checked again from the new SysNO before the receipt is shown.
                    ChecRightButtonEnable();
                    CheckLeftButtonEnable();
                    SetCurrentUI(dtReceipt);
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            try
            {
                // If no receipt lies to the right, the right button is disabled and the form
                // returns to new-entry mode. SetCurrentUI(null) also clears CurrentReceiptSysNO,
                // so the left check below starts from an empty SysNO.
                DataTable dtReceipt = Receipt_And_PrintManager.GetNextReceipt(CurrentReceiptSysNO, "R");
                if (dtReceipt.Rows.Count == 0)
                {
                    btnRight.Enabled = false;
                    SetCurrentUI(null);
                }
                else
                {
                    CurrentReceiptSysNO = dtReceipt.Rows[0]["SysNO"].ToString().Trim();
                    SetCurrentUI(dtReceipt);
                }
                CheckLeftButtonEnable();
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 设置界面
        /// </summary>
        /// <param name="dtReceipt"></param>
        private void SetCurrentUI(DataTable dtReceipt)
        {
            // The total and all rows are reset first so both modes start from an empty grid.
            lblQty.Text = "￥ 0.00";
            dgvReceipt.Rows.Clear();
            if (dtReceipt != null)
            {
                #region "非空，显示已有记录"
                // Rows are filled from the item list that GetCurrentReceipt builds out of
                // dtReceipt.
                FinancialReceipt Receipt = Receipt_And_PrintManager.GetCurrentReceipt(dtReceipt);
                foreach (FinancialReceiptItem item in Receipt.ItemList)
                {
                    int i = dgvReceipt.Rows.Add();
                    dgvReceipt.Rows[i].Cells["ProjectName"].Value = item.Project.Name;
                    dgvReceipt.Rows[i].Cells["ProjectValue"].Value = item.Project.Value;
                    dgvReceipt.Rows[i].Cells["ProjectCount"].Value = item.Count;
                    dgvReceipt.Rows[i].Cells["ProjectSUMValue"].Value = item.SUMValue;
                    dgvReceipt.Rows[i].Cells["ProjectReason"].Value = item.Reason;
                    dgvReceipt.Rows[i].Cells["ProjectSysNO"].Value = item.Project.SysNO;
                }

                // Clone copies only the columns, so each combo gets a one-row table holding just
                // this receipt's class, and its student name plus StudentID. cmbClass is rebound
                // first; if its change handler reloads the student list, the next binding replaces
                // it with dt2.
                DataTable dt1 = (cmbClass.DataSource as DataTable).Clone();
                DataTable dt2 = (cmbStudent.DataSource as DataTable).Clone();
                DataRow dr1 = dt1.NewRow();
                dr1["SysNO"] = Receipt.Person.Student.ClassSysNO;
                dr1["ClassName"] = Receipt.Person.Student.ClassName;
                dt1.Rows.Add(dr1);
                DataRow dr2 = dt2.NewRow();
                dr2["SysNO"] = Receipt.Person.Student.SysNO;
                dr2["Name"] = Receipt.Person.Student.Name + " " + Receipt.Person.Student.StudentID;
                dt2.Rows.Add(dr2);
                cmbClass.DataSource = dt1;
                cmbStudent.DataSource = dt2;
                cmbClass.SelectedIndex = 0;
                cmbStudent.SelectedIndex = 0;
                // In view mode the class, student, grid, Save and pay type are locked. Print stays
                // enabled so the receipt can be printed again.
                cmbClass.Enabled = false;
                cmbStudent.Enabled = false;
                dgvReceipt.ReadOnly = true;
                btnSave.Enabled = false;

                // The combo's value is the stored pay-type code, so this reselects it directly.
                cmbPayType.SelectedValue = Receipt.PayType;
                cmbPayType.Enabled = false;

                // The stored total is shown first, then CalcTotalSUMValue replaces it with the sum
                // of the row totals just loaded.
                lblQty.Text = Receipt.TotalSUMValue;
                lblSerialNumber.Text = Receipt.SerialNumber;
                CalcTotalSUMValue();

                // GetUIReceipt returns this object when printing in view mode.
                CurrentReceipt = Receipt;
                #endregion
            }
            else
            {
                #region "空，清空界面录入新记录"
                // Clearing the SysNO switches GetUIReceipt, Save, Print and the right-click menu
                // back to new-entry behaviour. The Init calls reload the serial number, the
                // classes with their students, and the pay types.
                CurrentReceiptSysNO = string.Empty;
                CurrentReceipt = null;
                InitSerialNumber();
                InitClassInfo();
                InitPayType();
                cmbClass.Enabled = true;
                cmbStudent.Enabled = true;
                dgvReceipt.ReadOnly = false;
                // The sum and reason columns are made read-only again, as in the designer, so only
                // the name, price and count cells stay editable.
                dgvReceipt.Columns["ProjectSUMValue"].ReadOnly = true;
                dgvReceipt.Columns["ProjectReason"].ReadOnly = true;
                btnSave.Enabled = true;
                cmbPayType.Enabled = true;
                #endregion
            }
        }
        /// <summary>
        /// 左侧打印前一笔记录
        /// 按钮是否可用
        /// </summary>
        private void CheckLeftButtonEnable()
        {
            // Each call queries the store, and the left button is enabled only when at least one
            // receipt lies to the left.
            DataTable dtReceipt = Receipt_And_PrintManager.GetNextReceipt(CurrentReceiptSysNO, "L");
            if (dtReceipt.Rows.Count == 0)
            {
                btnLeft.Enabled = false;
            }
            else
            {
                btnLeft.Enabled = true;
            }
        }
        /// <summary>
        /// 右侧按钮是否可用
        /// </summary>
        private void ChecRightButtonEnable()
        {
            // This never queries; the right button is only ever turned off in btnRight_Click.
            btnRight.Enabled = true;
        }
        /// <summary>
        /// grid右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceipt_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The menu is offered only in new-entry mode and only on data rows; RowIndex -1 is the
            // column header. A click in the row-header area has column index -1, so Math.Max moves
            // the current cell to column 0. Setting CurrentCell tells mnuItem_Delete_Click which
            // row to delete.
            if (e.Button == MouseButtons.Right)
            {
                if (CurrentReceiptSysNO == string.Empty)
                {
                    if (e.RowIndex >= 0)
                    {
                        this.dgvReceipt.ClearSelection();
                        this.dgvReceipt.Rows[e.RowIndex].Selected = true;
                        this.dgvReceipt.CurrentCell = this.dgvReceipt.Rows[e.RowIndex].Cells[Math.Max(e.ColumnIndex, 0)];
                        this.mnuItem.Show(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                }
            }
        }
        /// <summary>
        /// 右键单击事件，删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItem_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows with a blank name are left alone. The removal is posted with BeginInvoke
                // and reads CurrentCell's row when it runs, then recalculates the total.
                if (GetCellValue(this.dgvReceipt.CurrentCell.RowIndex, 0) != string.Empty)
                {
                    if (this.dgvReceipt.CurrentCell.RowIndex >= 0)
                    {
                        this.dgvReceipt.BeginInvoke((Action)(() =>
                        {
                            this.dgvReceipt.Rows.RemoveAt(this.dgvReceipt.CurrentCell.RowIndex);
                            CalcTotalSUMValue();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        /// <summary>
        /// 保存单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Same checks as btnPrint_Click without the print step. Save is disabled in view
                // mode, so the insert path is the one normally reached. With no items, nothing is
                // saved and no message appears.
                if (cmbStudent.SelectedValue.ToString() == "-1")
                {
                    MsgManager.Warn("请选择一位学生");
                    return;
                }

                FinancialReceipt Receipt = GetUIReceipt();
                if (Receipt.ItemList.Count > 0)
                {
                    if (CurrentReceiptSysNO == string.Empty)
                    {
                        Receipt_And_PrintManager.InsertReceipt(Receipt);
                    }
                    MsgManager.Show("保存成功");

                    if (CurrentReceiptSysNO == string.Empty)
                    {
                        SetCurrentUI(null);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }
        #endregion
    }
}
