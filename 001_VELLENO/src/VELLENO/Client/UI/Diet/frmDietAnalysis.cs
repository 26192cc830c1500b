/*
 * Builds a daily nutrient report over the chosen date range. For each day, the arranged menus are
 * gathered with the weight served, their ingredient nutrition tables are fetched, and GetNutrients
 * scales and sums each table into that day's row. Days without arrangements get no row. After the
 * last day, an average row divides each column's sum by the number of day rows. When the grade
 * table holds a calorie, that row also gets the recommended value and the share of it reached. The
 * grid shows the result, and export reads its rows back from the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VELLENO.ClientBiz.Diet;
using VELLENO.Common;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.Client.UI.Diet
{
    /// <summary>
    /// 营养膳食-统计报表: the nutrients that the arranged meals give, one row a day and their daily
    /// average, with the calorie recommended for the grade the meals are arranged for.
    /// </summary>
    public partial class frmDietAnalysis : VELLENO.Common.CommonForm.BaseForm
    {
        /// <summary>The nutrients counted, as the columns of the local nutrition table name them.</summary>
        internal static readonly string[] Nutrients = { "Calorie", "Protein", "Fat", "Carbohydrate", "Ca", "Fe", "Zn", "VA", "VC" };

        public frmDietAnalysis()
        {
            InitializeComponent();
        }

        private void frmDietAnalysis_Load(object sender, EventArgs e)
        {
            CommonOperation.SetDataGridStyle(dgvAnalysis);
            // Runs the query once on opening, so the grid starts with the range the date pickers
            // hold; the null sender and arguments are never read.
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// The nutrients of the rows of DietArrangeManager.GetMenuNutritionList: an ingredient's values
        /// are given for its own Weight (100 g when it has none) and it takes NutritionWeightCurrent of
        /// a dish of MenuWeight, of which MenuWeightCurrent is served.
        /// </summary>
        internal static Dictionary<string, double> GetNutrients(DataTable dt)
        {
            // Every nutrient starts at zero, so the result always has all keys, even for an empty
            // table, and callers index it without checks.
            Dictionary<string, double> sums = new Dictionary<string, double>();
            foreach (string n in Nutrients)
            {
                sums[n] = 0;
            }
            foreach (DataRow dr in dt.Rows)
            {
                double menuWeight = GetValue(dr, "MenuWeight");
                double baseWeight = GetValue(dr, "NutritionWeight");
                // The factor applied to the ingredient's listed values. For example, 30 g of an
                // ingredient listed per 100 g, in a dish with MenuWeight 200 of which
                // MenuWeightCurrent 100 is served, gives 30 × (100 / 200) / 100 = 0.15, so a
                // Calorie of 120 adds 18. A MenuWeight of 0 or less keeps the whole ingredient
                // weight.
                double weight = GetValue(dr, "NutritionWeightCurrent") * (menuWeight > 0 ? GetValue(dr, "MenuWeightCurrent") / menuWeight : 1) / (baseWeight > 0 ? baseWeight : 100);
                foreach (string n in Nutrients)
                {
                    sums[n] += GetValue(dr, n) * weight;
                }
            }
            return sums;
        }

        private static double GetValue(DataRow dr, string column)
        {
            double value;
            // DBNull, empty or non-numeric cells count as 0 instead of throwing, so a missing
            // value only leaves that nutrient out of the sum.
            return double.TryParse(dr[column].ToString().Trim(), out value) ? value : 0;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Date", typeof(string));
                foreach (string n in Nutrients)
                {
                    dt.Columns.Add(n, typeof(double));
                }
                dt.Columns.Add("Recommended", typeof(string));
                dt.Columns.Add("Rate", typeof(string));
                // Kept across days: each arrangement with a weight entry overwrites it, so the
                // average row uses the grade of the last such arrangement, and it stays null if
                // none had one.
                string grade = null;
                for (DateTime day = dtpStart.Value.Date; day <= dtpEnd.Value.Date; day = day.AddDays(1))
                {
                    List<DietMenu> menus = new List<DietMenu>();
                    // The date is passed as yyyy-MM-dd text, the same form that labels the row.
                    foreach (DietArrangeMaster master in DietArrangeManager.GetArrangeList(day.ToString("yyyy-MM-dd")))
                    {
                        DietMenu menu = new DietMenu();
                        menu.SysNO = master.MenuSysNO;
                        // Only the first weight entry is used; a menu without one is sent with
                        // weight "0".
                        menu.Weight = master.WeightList.Count > 0 ? master.WeightList[0].Weight : "0";
                        grade = master.WeightList.Count > 0 ? master.WeightList[0].GradeSysNO : grade;
                        menus.Add(menu);
                    }
                    if (menus.Count > 0)
                    {
                        DataRow row = dt.NewRow();
                        row["Date"] = day.ToString("yyyy-MM-dd");
                        foreach (string n in Nutrients)
                        {
                            // The cells start at zero because the loop below adds into them, and a
                            // new row's DBNull cells would fail the double cast.
                            row[n] = 0;
                        }
                        // Each table of the returned set is summed on its own and added into the
                        // day's row.
                        foreach (DataTable items in DietArrangeManager.GetMenuNutritionList(menus).Tables)
                        {
                            Dictionary<string, double> sums = GetNutrients(items);
                            foreach (string n in Nutrients)
                            {
                                row[n] = (double)row[n] + sums[n];
                            }
                        }
                        dt.Rows.Add(row);
                    }
                }
                if (dt.Rows.Count > 0)
                {
                    DataRow average = dt.NewRow();
                    average["Date"] = "日均";
                    foreach (string n in Nutrients)
                    {
                        // Averages over day rows only, so days without menus don't lower it: two
                        // days of 1200 and 1500 calories give 1350.
                        average[n] = (double)dt.Compute("Sum(" + n + ")", string.Empty) / dt.Rows.Count;
                    }
                    // The grade's recommended calorie, where the grade table holds one.
                    DataTable gradeInfo = DietArrangeManager.GetGradeInfo(grade);
                    if (gradeInfo.Rows.Count > 0 && gradeInfo.Columns.Contains("Calorie"))
                    {
                        double calorie = DietArrangeManager.GetCalorie(gradeInfo, grade);
                        average["Recommended"] = calorie;
                        // Shows the average calorie as a whole-number percentage of the
                        // recommended one, so 1350 of 1500 shows as 90 percent.
                        average["Rate"] = ((double)average["Calorie"] / calorie).ToString("P0");
                    }
                    // Added after the day rows so it comes last, and only when at least one day
                    // had menus.
                    dt.Rows.Add(average);
                }
                // An empty table is still bound, which clears the previous result from the grid.
                dgvAnalysis.DataSource = dt;
            }
            catch (Exception ex)
            {
                MsgManager.OnError(ex);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Export works from what the grid shows, and a null table means there is nothing to
            // export.
            DataTable dt = CommonOperation.GetGridExportTable(dgvAnalysis);
            if (dt == null)
            {
                MsgManager.Warn("没有可导出的数据");
                return;
            }
            ExcelOperation2.ExcelExportByDialog(dt, "膳食统计报表");
        }
    }
}
