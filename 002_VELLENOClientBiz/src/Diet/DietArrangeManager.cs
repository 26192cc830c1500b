/*
 * Builds and stores daily meal arrangements, and works out nutrient weights for them. It joins
 * persisted arrangement records from DietArrangeManager_bs with the in-memory menu, relationship,
 * nutrition and grade tables under DALDEFEN.ClientBiz.Total. Dates are matched as timestamps from
 * CommonOperation.GetTimeStamp, so reading and saving must go through the same conversion.
 * GetNutritionList gives rows with FinalWeight empty, and CheckFinalWeight fills it in afterwards.
 * Static state shared by all callers is the ID counter behind GetID/ReNewID and the one-time
 * Distribution rates.
 */
using System;
using System.Data;
using System.Windows.Forms;

using VELLENO.Common;
using VELLENO.Interfaces.Persistence;
using Interface.Persistence;
using DALDEFEN.ClientBiz.Diet;
using System.Collections.Generic;
using System.Linq;

namespace VELLENO.ClientBiz.Diet
{
	public class DietArrangeManager
	{
        /// <summary>
        /// Returns a DataSet whose Tables[0] holds arrangements and whose Tables[1] holds their
        /// weights; GetArrangeList relies on that order. Every column is typed string, so numeric
        /// ids and weights come back as text.
        /// </summary>
        private static DataSet GetArrangeListTable(string ArrangeDate)
        {
            #region 获取排餐信息Table和营养素权重Table的结构
            //获取排餐信息
            DataTable dtArrange = new DataTable();
            dtArrange.Columns.Add("SysNO", typeof(string));
            dtArrange.Columns.Add("MenuSysNO", typeof(string));
            dtArrange.Columns.Add("MenuName", typeof(string));
            dtArrange.Columns.Add("ArrangeType", typeof(string));
            dtArrange.Columns.Add("ArrangeDate", typeof(string));

            //获取营养素权重
            DataTable dtArrangeItem = new DataTable();
            dtArrangeItem.Columns.Add("SysNO", typeof(string));
            dtArrangeItem.Columns.Add("MasterSysNO", typeof(string));
            dtArrangeItem.Columns.Add("GradeSysNO", typeof(string));
            dtArrangeItem.Columns.Add("Weight", typeof(string));
            #endregion

            // Every record is loaded, and the filter on date runs in memory rather than in the
            // store.
            var arrangeList = DietArrangeManager_bs.Get_List();

            // The date string is reduced to the same timestamp form that InsertArrangeList writes.
            // Only records whose arrange_date equals it exactly are kept, so any time part in the
            // string must match the stored one.
            var date = CommonOperation.GetTimeStamp(DateTime.Parse(ArrangeDate));
            arrangeList = arrangeList
                .Where(a => a.arrange_date == date)
                .ToList();

            foreach(var ar in arrangeList)
            {
                // Joins each arrangement to its menu by id. Arrangements whose menu is not in
                // dtMenu_Fake are dropped from both tables.
                DataRow[] drs = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("SysNO = '" + ar.menu_id + "'");
                if(drs.Length > 0)
                {
                    DataRow dr = dtArrange.NewRow();
                    dr["SysNO"] = ar.id;
                    dr["MenuSysNO"] = drs[0]["SysNO"].ToString().Trim();
                    dr["MenuName"] = drs[0]["Name"].ToString().Trim();
                    // Numeric arrange_type becomes a letter code: 1 gives "B", 2 gives "L", and
                    // any other value, including 3, gives "S". InsertArrangeList maps the letters
                    // back the other way.
                    dr["ArrangeType"] = ar.arrange_type == 1 ? "B" : (ar.arrange_type == 2 ? "L" : "S");
                    dr["ArrangeDate"] = CommonOperation.GetDateTimeFromTimeStamp(ar.arrange_date);
                    dtArrange.Rows.Add(dr);

                    // Exactly one weight row is made per kept arrangement. Its SysNO and
                    // MasterSysNO are both the arrangement id, so the master lookup in
                    // GetArrangeList matches it.
                    DataRow drWeight = dtArrangeItem.NewRow();
                    drWeight["SysNO"] = ar.id;
                    drWeight["MasterSysNO"] = ar.id;
                    drWeight["GradeSysNO"] = ar.grade_id;
                    drWeight["Weight"] = ar.weight;
                    dtArrangeItem.Rows.Add(drWeight);
                }
            }

            return new DataSet()
            {
                 Tables = {dtArrange,dtArrangeItem}
            };
        }

        /// <summary>
        /// Turns the two tables from GetArrangeListTable into DietArrangeMaster objects, each with
        /// its weight rows attached. The result is empty when no record matches the date or no menu
        /// is found.
        /// </summary>
        public static List<DietArrangeMaster> GetArrangeList(string ArrangeDate)
        {
            List<DietArrangeMaster> listReturn = new List<DietArrangeMaster>();

            DataSet ds = GetArrangeListTable(ArrangeDate);
            
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DietArrangeMaster menu = new DietArrangeMaster();
                // ID comes from the shared static counter, so it keeps rising across calls until
                // ReNewID resets it. For example, the first master after a reset gets 2.
                menu.ID = GetID();
                menu.SysNO = dr["SysNO"].ToString().Trim();
                menu.MenuSysNO = dr["MenuSysNO"].ToString().Trim();
                menu.MenuName = dr["MenuName"].ToString().Trim();
                menu.ArrangeType = dr["ArrangeType"].ToString().Trim();
                menu.ArrangeDate = dr["ArrangeDate"].ToString().Trim();

                // Finds weight rows by the master's SysNO. Given how GetArrangeListTable builds
                // them, this is normally one row.
                DataRow[] drsWeight = ds.Tables[1].Select("MasterSysNO = '" + menu.SysNO + "'");
                foreach (DataRow drw in drsWeight)
                {
                    DietArrangeItem wi = new DietArrangeItem();
                    wi.SysNO = drw["SysNO"].ToString().Trim();
                    wi.MasterSysNO = drw["MasterSysNO"].ToString().Trim();
                    wi.GradeSysNO = drw["GradeSysNO"].ToString().Trim();
                    wi.Weight = drw["Weight"].ToString().Trim();

                    menu.WeightList.Add(wi);
                }

                listReturn.Add(menu);
            }
            return listReturn;
        }

		/// <summary>
		/// Replaces every stored arrangement for one day. The date is taken from arrangeList[0], so
		/// an empty list throws before anything is deleted. Every entry is then saved under that
		/// first date, whatever its own ArrangeDate says.
		/// </summary>
		public static void InsertArrangeList(List<DietArrangeMaster> arrangeList)
		{
            var arList = DietArrangeManager_bs.Get_List();

            var date = CommonOperation.GetTimeStamp(DateTime.Parse(arrangeList[0].ArrangeDate));
            arList = arList
                .Where(a => a.arrange_date == date)
                .ToList();

            // Existing records for the date are deleted before the inserts. Saving the same list
            // twice therefore leaves one copy, not two.
            foreach (var ar in arList)
            {
                var item = ar as DietArrange_bs;
                DietArrangeManager_bs.Delete(item.id.ToString());
            }

            foreach (DietArrangeMaster m in arrangeList)
            {
                var item = new DietArrange_bs();
                // The inverse of the mapping in GetArrangeListTable: "B" gives 1, "L" gives 2, and
                // anything else gives 3. So "S" survives a round trip as 3 and comes back as "S".
                item.arrange_type = m.ArrangeType == "B" ? 1 : (m.ArrangeType == "L" ? 2 : 3);
                item.updated_at = date;
                item.arrange_date = date;
                // Only the first weight row of each master is stored. WeightList must be
                // non-empty, and GradeSysNO and MenuSysNO must parse as long, or Insert is never
                // reached for this entry.
                item.grade_id = long.Parse(m.WeightList[0].GradeSysNO);
                item.master_id = 0;
                item.menu_id = long.Parse(m.MenuSysNO);
                item.menu_name = m.MenuName;
                item.weight = m.WeightList[0].Weight;

                item.IgnoreList.Add("id");

                DietArrangeManager_bs.Insert(item);
            }
		}

        /// <summary>
        /// Returns one table per menu, in MenuList order, so table index i belongs to MenuList[i].
        /// A menu missing from dtMenu_Fake still gets a table, with no rows.
        /// </summary>
        public static DataSet GetMenuNutritionList(List<DietMenu> MenuList)
        {
            DataSet dsReturn = new DataSet();
            foreach (DietMenu m in MenuList)
            {
                // Each table takes its schema from dtNutrition_Fake and adds four weight columns.
                // These are the same four that CheckFinalWeight reads by name from
                // GetNutritionList output.
                DataTable dtReturn = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Clone();
                dtReturn.Columns.Add("MenuWeightCurrent", typeof(string));
                dtReturn.Columns.Add("MenuWeight", typeof(string));
                dtReturn.Columns.Add("NutritionWeightCurrent", typeof(string));
                dtReturn.Columns.Add("NutritionWeight", typeof(string));
                DataRow[] drsMenu = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("SysNO = '" + m.SysNO + "'");
                if (drsMenu.Length > 0)
                {
                    // Walks the menu-to-nutrient relationship rows. Relationship rows whose
                    // nutrient is absent from dtNutrition_Fake are skipped.
                    DataRow[] drsRelationship = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Select("MenuSysNO = '" + m.SysNO + "'");
                    foreach (DataRow dr in drsRelationship)
                    {
                        DataRow[] drsNutrition = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + dr["NutritionSysNO"].ToString().Trim() + "'");
                        if (drsNutrition.Length > 0)
                        {
                            DataRow dr1 = dtReturn.NewRow();
                            // MenuWeightCurrent is the weight passed in on the DietMenu.
                            // MenuWeight is the menu's own weight from dtMenu_Fake.
                            // NutritionWeightCurrent is the amount in the relationship row.
                            dr1["MenuWeightCurrent"] = m.Weight;
                            dr1["MenuWeight"] = drsMenu[0]["Weight"].ToString().Trim();
                            dr1["NutritionWeightCurrent"] = dr["Weight"].ToString().Trim();
                            dr1["NutritionWeight"] = drsNutrition[0]["Weight"].ToString().Trim();
                            dr1["SysNO"] = drsNutrition[0]["SysNO"].ToString().Trim();
                            dr1["FoodTypeSysNO"] = drsNutrition[0]["FoodTypeSysNO"].ToString().Trim();
                            dr1["Name"] = drsNutrition[0]["Name"].ToString().Trim();
                            dr1["AliasName"] = drsNutrition[0]["AliasName"].ToString().Trim();
                            dr1["Weight"] = drsNutrition[0]["Weight"].ToString().Trim();
                            dr1["AvailableWeight"] = drsNutrition[0]["AvailableWeight"].ToString().Trim();
                            dr1["Calorie"] = drsNutrition[0]["Calorie"].ToString().Trim();
                            dr1["Protein"] = drsNutrition[0]["Protein"].ToString().Trim();
                            dr1["Fat"] = drsNutrition[0]["Fat"].ToString().Trim();
                            dr1["Carbohydrate"] = drsNutrition[0]["Carbohydrate"].ToString().Trim();
                            dr1["Ash"] = drsNutrition[0]["Ash"].ToString().Trim();
                            dr1["Carotine"] = drsNutrition[0]["Carotine"].ToString().Trim();
                            dr1["Fibre"] = drsNutrition[0]["Fibre"].ToString().Trim();
                            dr1["Cholesterol"] = drsNutrition[0]["Cholesterol"].ToString().Trim();
                            dr1["VA"] = drsNutrition[0]["VA"].ToString().Trim();
                            dr1["VC"] = drsNutrition[0]["VC"].ToString().Trim();
                            dr1["VD"] = drsNutrition[0]["VD"].ToString().Trim();
                            dr1["VE"] = drsNutrition[0]["VE"].ToString().Trim();
                            dr1["VB1"] = drsNutrition[0]["VB1"].ToString().Trim();
                            dr1["VB2"] = drsNutrition[0]["VB2"].ToString().Trim();
                            dr1["VB3"] = drsNutrition[0]["VB3"].ToString().Trim();
                            dr1["VB9"] = drsNutrition[0]["VB9"].ToString().Trim();
                            dr1["Ca"] = drsNutrition[0]["Ca"].ToString().Trim();
                            dr1["P"] = drsNutrition[0]["P"].ToString().Trim();
                            dr1["K"] = drsNutrition[0]["K"].ToString().Trim();
                            dr1["Na"] = drsNutrition[0]["Na"].ToString().Trim();
                            dr1["Mg"] = drsNutrition[0]["Mg"].ToString().Trim();
                            dr1["Fe"] = drsNutrition[0]["Fe"].ToString().Trim();
                            dr1["Zn"] = drsNutrition[0]["Zn"].ToString().Trim();
                            dr1["Se"] = drsNutrition[0]["Se"].ToString().Trim();
                            dr1["Cu"] = drsNutrition[0]["Cu"].ToString().Trim();
                            dr1["Mn"] = drsNutrition[0]["Mn"].ToString().Trim();

                            dtReturn.Rows.Add(dr1);
                        }
                    }
                }

                dsReturn.Tables.Add(dtReturn);
            }
            return dsReturn;
        }

        /// <summary>
        /// Returns a table with dtGrade_Fake's schema that holds copies of the rows matching
        /// GradeSysNO. When nothing matches, the table is empty but keeps its columns.
        /// </summary>
        public static DataTable GetGradeInfo(string GradeSysNO)
        {
            DataRow[] drs = DALDEFEN.ClientBiz.Total.dtGrade_Fake.Select("SysNO = '" + GradeSysNO + "'");
            DataTable dt = DALDEFEN.ClientBiz.Total.dtGrade_Fake.Clone();
            foreach(DataRow dr in drs)
            {
                dt.ImportRow(dr);
            }
            return dt;
        }

        /// <summary>
        /// Overwrites GradeSysNO in each row according to whole years since Birthday, counted as
        /// days / 365. The table is changed in place and also returned.
        /// </summary>
        public static DataTable CheckGradeSysNO(DataTable dt)
        {
            foreach(DataRow dr in dt.Rows)
            {
                try
                {
                    DateTime dateBirthday = DateTime.Parse(dr["Birthday"].ToString().Trim());
                    // Despite the name, this is years. For example, 912 days gives 912 / 365 ≈
                    // 2.5, which falls in the band below 3 and sets "7".
                    double iMonth = (DateTime.Now - dateBirthday).TotalDays / 365;
                    if(iMonth < 1)
                    {
                        dr["GradeSysNO"] = "3";
                    }
                    else if(iMonth < 2)
                    {
                        dr["GradeSysNO"] = "5";
                    }
                    else if(iMonth < 3)
                    {
                        dr["GradeSysNO"] = "7";
                    }
                    else if(iMonth < 4)
                    {
                        dr["GradeSysNO"] = "9";
                    }
                    else if(iMonth < 5)
                    {
                        dr["GradeSysNO"] = "11";
                    }
                    else if(iMonth < 6)
                    {
                        dr["GradeSysNO"] = "13";
                    }
                    else if(iMonth < 7)
                    {
                        dr["GradeSysNO"] = "15";
                    }
                    else
                    {
                        // Any age of 7 or more, from 2555 days up, gets "17".
                        dr["GradeSysNO"] = "17";
                    }
                }
                catch(Exception)
                {
                    // A missing or unparsable Birthday falls back to the same grade as the
                    // youngest band.
                    dr["GradeSysNO"] = "3";
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns one flat row for each (stored arrangement for the date, nutrient of its menu)
        /// pair. Rows from different arrangements are told apart only by GradeSysNO and the
        /// weights. FinalWeight is left empty for CheckFinalWeight to fill.
        /// </summary>
        public static DataTable GetNutritionList(string ArrangeDate)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("NutritionSysNO", typeof(string));
            dt.Columns.Add("MenuWeightCurrent", typeof(string));
            dt.Columns.Add("MenuWeight", typeof(string));
            dt.Columns.Add("NutritionWeightCurrent", typeof(string));
            dt.Columns.Add("NutritionWeight", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("GradeSysNO", typeof(string));
            dt.Columns.Add("FinalWeight", typeof(string));

            var arrangeList = DietArrangeManager_bs.Get_List();

            var date = CommonOperation.GetTimeStamp(DateTime.Parse(ArrangeDate));
            arrangeList = arrangeList.Where(a => a.arrange_date == date).ToList();

            foreach (DietArrange_bs m in arrangeList)
            {
                DataRow[] drsMenu = DALDEFEN.ClientBiz.Total.dtMenu_Fake.Select("SysNO = '" + m.menu_id + "'");
                if (drsMenu.Length > 0)
                {
                    DataRow[] drsRelationship = DALDEFEN.ClientBiz.Total.dtRelationship_Fake.Select("MenuSysNO = '" + m.menu_id + "'");

                    foreach (DataRow dr in drsRelationship)
                    {
                        DataRow[] drsNutrition = DALDEFEN.ClientBiz.Total.dtNutrition_Fake.Select("SysNO = '" + dr["NutritionSysNO"].ToString().Trim() + "'");
                        if (drsNutrition.Length > 0)
                        {
                            DataRow dr1 = dt.NewRow();
                            dr1["NutritionSysNO"] = drsNutrition[0]["SysNO"].ToString().Trim();
                            // The stored arrangement weight plays the part that DietMenu.Weight
                            // plays in GetMenuNutritionList.
                            dr1["MenuWeightCurrent"] = m.weight;
                            dr1["MenuWeight"] = drsMenu[0]["Weight"].ToString().Trim();
                            dr1["NutritionWeightCurrent"] = dr["Weight"].ToString().Trim();
                            dr1["NutritionWeight"] = drsNutrition[0]["Weight"].ToString().Trim();
                            dr1["Name"] = drsNutrition[0]["Name"].ToString().Trim();
                            dr1["GradeSysNO"] = m.grade_id;
                            dr1["FinalWeight"] = string.Empty;

                            dt.Rows.Add(dr1);
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Scales each nutrient amount by the ratio of the arranged weight to the menu's base
        /// weight, and writes the result into FinalWeight in place. For example, 200 / 100 * 50
        /// gives 100.
        /// </summary>
        public static DataTable CheckFinalWeight(DataTable dt)
        {
            foreach(DataRow dr in dt.Rows)
            {
                double dMenuWeightCurrent = GetValue(dr, "MenuWeightCurrent");
                double dMenuWeight = GetValue(dr, "MenuWeight");
                double dNutritionWeightCurrent = GetValue(dr, "NutritionWeightCurrent");

                double dFinalWeight = 0;
                try
                {
                    // Cells that cannot be parsed read as 0 via GetValue. Double division by zero
                    // does not throw: a zero MenuWeight stores Infinity, or NaN when
                    // MenuWeightCurrent is also 0.
                    dFinalWeight = dMenuWeightCurrent / dMenuWeight * dNutritionWeightCurrent;
                }
                catch
                {
                }
                dr["FinalWeight"] = dFinalWeight;
            }

            return dt;
        }

        /// <summary>
        /// Reads a cell as a double, turning null, empty or non-numeric text into 0 instead of
        /// throwing.
        /// </summary>
        private static double GetValue(DataRow dr,string Column)
        {
            double dValue = 0;
            if(double.TryParse(dr[Column].ToString().Trim(),out dValue))
            {
                return dValue;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Stays null until InitDietGradeDistribution runs, so readers must call that method first.
        /// </summary>
        public static DietGradeDistribution Distribution = null;
        /// <summary>
        /// Computes the rates only once. Later calls see a non-null Distribution and do nothing,
        /// and the only way to recompute is to set Distribution back to null.
        /// </summary>
        public static void InitDietGradeDistribution()
        {
            if(Distribution == null)
            {
                try
                {
                    double dInfant2 = 1199;
                    double dInfant3 = 1347;
                    double dInfant4 = 1447;
                    double dInfant5 = 1600;
                    double dInfant6 = 1696;

                    Distribution = new DietGradeDistribution();
                    // Each rate is a base value divided by the sixth one. For example, 1199 / 1696
                    // ≈ 0.707, and Rate6 is 1 by definition.
                    Distribution.Rate2 = dInfant2 / dInfant6;
                    Distribution.Rate3 = dInfant3 / dInfant6;
                    Distribution.Rate4 = dInfant4 / dInfant6;
                    Distribution.Rate5 = dInfant5 / dInfant6;
                    Distribution.Rate6 = 1;
                }
                catch (Exception ex)
                {
                    MsgManager.OnError(ex);
                }
            }
        }

        /// <summary>
        /// Returns the Calorie of the first row whose SysNO matches. With no match it returns 1,
        /// which keeps a division by the result from hitting zero. A non-numeric Calorie makes
        /// double.Parse throw.
        /// </summary>
        public static double GetCalorie(DataTable dt,string SysNO)
        {
            DataRow[] drs = dt.Select("SysNO = '" + SysNO + "'");
            if(drs.Length > 0)
            {
                return double.Parse(drs[0]["Calorie"].ToString());
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// The counter starts at 1 and is incremented before it is returned, so GetID never hands
        /// out 1 and the first value after start or ReNewID is 2.
        /// </summary>
        private static int id = 1;
        public static int GetID()
        {
            id = id + 1;
            return id;
        }
        /// <summary>
        /// Resets the shared counter, so the numbering that GetArrangeList assigns starts again at
        /// 2.
        /// </summary>
        public static void ReNewID()
        {
            id = 1;
        }
    }

    /// <summary>
    /// Holds five relative rates. The constructor sets them all to 1, so a fresh instance scales
    /// nothing until InitDietGradeDistribution assigns the computed ratios.
    /// </summary>
    public class DietGradeDistribution
    {
        public DietGradeDistribution()
        {
            Rate2 = 1;
            Rate3 = 1;
            Rate4 = 1;
            Rate5 = 1;
            Rate6 = 1;
        }
        private double dSocre2;

        public double Rate2
        {
            get { return dSocre2; }
            set { dSocre2 = value; }
        }

        private double dSocre3;

        public double Rate3
        {
            get { return dSocre3; }
            set { dSocre3 = value; }
        }

        private double dSocre4;

        public double Rate4
        {
            get { return dSocre4; }
            set { dSocre4 = value; }
        }

        private double dSocre5;

        public double Rate5
        {
            get { return dSocre5; }
            set { dSocre5 = value; }
        }

        private double dSocre6;

        public double Rate6
        {
            get { return dSocre6; }
            set { dSocre6 = value; }
        }
    }
}
