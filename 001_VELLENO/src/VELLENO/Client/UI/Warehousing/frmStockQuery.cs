/*
 * Builds a movement report for one warehouse over a date range, with an optional goods name. The
 * stock-in items and the stock-out items are fetched in two calls. Each row is tagged with its
 * direction, the two sets are merged into one table for the grid, and the quantities are summed
 * per good into the label below. The export rebuilds the bound table with the grid's header texts
 * as column names and passes it to the Excel export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using VELLENO.ClientBiz.Warehousing;
using VELLENO.Common;

namespace VELLENO.Client.UI.Warehousing
{
    /// <summary>
    /// 仓储管理-仓储统计报表: the goods taken in and out of a warehouse over a date range, line by
    /// line, with each good's totals in and out.
    /// </summary>
    public partial class frmStockQuery : VELLENO.Common.CommonForm.BaseForm
    {
        public frmStockQuery()
        {
            InitializeComponent();
        }

        private void frmStockQuery_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvStock);
            try
            {
                cmbWH.DataSource = DataDefinitionWHManager.GetWHList();
                cmbWH.DisplayMember = "Name";
                cmbWH.ValueMember = "SysNO";
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
            dtpStart.Value = DateTime.Today.AddMonths(-1);
            btnQuery_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (cmbWH.SelectedValue == null)
            {
                return;
            }
            try
            {
                DataTable dt = null;
                // The item list holds no direction, so the in and the out items are asked for apart.
                foreach (string type in new string[] { "I", "O" })
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("WHSysNO", cmbWH.SelectedValue.ToString());
                    // The range runs from midnight of the start day to the last second of the end
                    // day. For example, an end day picked at any hour becomes that day at
                    // 23:59:59, so items on the end day are kept.
                    ht.Add("StartTime", dtpStart.Value.Date.ToString("yyyy-MM-dd HH:mm:ss"));
                    ht.Add("EndTime", dtpEnd.Value.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                    ht.Add("StockType", type);
                    // A blank or all-space name leaves the GoodsName key out of the request.
                    if (txtGoodsName.Text.Trim() != string.Empty)
                    {
                        ht.Add("GoodsName", txtGoodsName.Text);
                    }
                    DataTable items = StockManager.GetStockItemList(ht);
                    items.Columns.Add("StockType", typeof(string));
                    foreach (DataRow dr in items.Rows)
                    {
                        // GetTotals depends on these exact words, because it builds its sum keys
                        // from the goods name plus this column.
                        dr["StockType"] = type == "I" ? "入库" : "出库";
                    }
                    if (dt == null)
                    {
                        dt = items;
                    }
                    else
                    {
                        // The in table becomes the result, and the out items are merged into it.
                        dt.Merge(items);
                    }
                }
                dgvStock.DataSource = dt;
                lblTotal.Text = GetTotals(dt);
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        /// <summary>
        /// Each good's quantity taken in and out, e.g. "合计  大米：入库15斤，出库4斤".
        /// </summary>
        private static string GetTotals(DataTable dt)
        {
            List<string> goods = new List<string>();
            Dictionary<string, double> sums = new Dictionary<string, double>();
            Dictionary<string, string> units = new Dictionary<string, string>();
            foreach (DataRow dr in dt.Rows)
            {
                // The first row of a good sets both of its sums to zero and records its unit;
                // later rows of the same good keep that unit. The goods list keeps the order in
                // which goods are first seen, which is also their order in the label.
                string name = dr["GoodsName"].ToString();
                if (!goods.Contains(name))
                {
                    goods.Add(name);
                    sums[name + "入库"] = 0;
                    sums[name + "出库"] = 0;
                    units[name] = dr["Unit"].ToString();
                }
                // Adds QTY, not the QTYUnit text shown in the grid, to the good's in or out sum. A
                // QTY that is not a number throws, and the query reports the error. For example,
                // 大米 rows of 入库 10 and 5 give 入库15.
                sums[name + dr["StockType"]] += double.Parse(dr["QTY"].ToString());
            }
            string text = "合计";
            foreach (string name in goods)
            {
                text += "  " + name + "：入库" + sums[name + "入库"] + units[name] + "，出库" + sums[name + "出库"] + units[name];
            }
            return text;
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvStock.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgManager.Warn("没有可导出的数据");
                return;
            }
            DataTable excel = new DataTable();
            foreach (System.Windows.Forms.DataGridViewColumn col in dgvStock.Columns)
            {
                excel.Columns.Add(col.HeaderText);
            }
            foreach (DataRow dr in dt.Rows)
            {
                DataRow row = excel.NewRow();
                foreach (System.Windows.Forms.DataGridViewColumn col in dgvStock.Columns)
                {
                    // Each cell is read from the bound table by the column's DataPropertyName, so
                    // every grid column needs a matching table column.
                    row[col.HeaderText] = dr[col.DataPropertyName];
                }
                excel.Rows.Add(row);
            }
            ExcelOperation2.ExcelExportByDialog(excel, "仓储统计报表");
        }
    }
}
