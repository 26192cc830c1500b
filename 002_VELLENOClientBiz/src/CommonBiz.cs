/*
 * Fills student tables and WinForms controls for class screens. SetStudentAge writes a display age
 * into each student row from its Birthday. InitStudent binds a class's students to a combo box
 * behind a catch-all first entry. InitGrade rebuilds a kindergarten, grade and class tree whose
 * node Tags hold SysNO strings, the root's being -1. The methods share no state.
 */
using System;
using System.Linq;
using System.Data;
using VELLENO.Common;
using System.Windows.Forms;
using Interface.Persistence;
using VELLENO.ClientBiz.Files;
using VELLENO.Interfaces.Persistence;

namespace VELLENO.ClientBiz
{
    public class CommonBiz
    {
        /// <summary>
        /// Needs Birthday and Age columns; the age is whole years plus leftover months up to the
        /// current moment.
        /// </summary>
        public static void SetStudentAge(DataTable dtStudents)
        {
            DateTime now = DateTime.Now;
            foreach (DataRow dr in dtStudents.Rows)
            {
                DateTime birthday;
                try
                {
                    // An empty, null or unparseable birthday throws here, and the row is skipped
                    // with its Age unchanged.
                    birthday = DateTime.Parse(dr["Birthday"].ToString().Trim());
                }
                catch
                {
                    continue;
                }
                int years = now.Year - birthday.Year;
                int months = now.Month - birthday.Month;
                // Born month 5 day 20, now month 3 day 10: months is -2, which becomes 10 with one
                // year less, then day 10 < 20 makes it 9.
                if (months < 0)
                {
                    years--;
                    months = 12 + months;
                    if (now.Day < birthday.Day)
                    {
                        months--;
                    }
                }
                else if (months == 0)
                {
                    // Same month but the birthday's day not yet reached: one year less and 11
                    // months.
                    if (now.Day < birthday.Day)
                    {
                        years--;
                        months = 11;
                    }
                }
                else
                {
                    if (now.Day < birthday.Day)
                    {
                        months--;
                    }
                }
                // Formatted like 3岁9个月.
                dr["Age"] = years.ToString() + "岁" + months.ToString() + "个月";
            }
        }
        /// <summary>
        /// 班级的幼儿下拉框，首项为“所有”（SysNO 为 -1）
        /// </summary>
        public static void InitStudent(ComboBox cmbStudent, string ClassSysNO)
        {
            DataTable dt = StudentManager.GetStutentInfoList(ClassSysNO);
            // The extra row takes the returned table's schema, so that table needs SysNO and Name
            // columns; index 0 lists it first.
            dt.Rows.InsertAt(dt.NewRow(), 0);
            dt.Rows[0]["SysNO"] = "-1";
            dt.Rows[0]["Name"] = "所有";
            cmbStudent.DisplayMember = "Name";
            cmbStudent.ValueMember = "SysNO";
            cmbStudent.DataSource = dt;
        }
        public static void InitGrade(TreeView tvGrade)
        {
            try
            {
                tvGrade.Nodes.Clear();
                TreeNode tnRoot = new TreeNode();
                tnRoot.Text = AppConst.KindergardenName;
                tnRoot.Tag = "-1";
                DataTable dtGrade = ClassInfoManager.GetGradeInfo();
                DataTable dtClass = ClassInfoManager.GetClassInfoList();
                foreach (DataRow dr in dtGrade.Rows)
                {
                    TreeNode tnGrade = new TreeNode();
                    tnGrade.Text = dr["EnumName"].ToString().Trim();
                    tnGrade.Tag = dr["SysNO"].ToString().Trim();
                    // Classes join a grade by a string match of GradeSysNO against the grade's
                    // SysNO.
                    DataRow[] drsClass = dtClass.Select("GradeSysNO = '" + tnGrade.Tag.ToString() + "'");
                    foreach (DataRow drClass in drsClass)
                    {
                        TreeNode tnClass = new TreeNode();
                        string ClassName = drClass["ClassName"].ToString().Trim();
                        string ClassNickName = drClass["ClassNickName"].ToString().Trim();
                        if (!string.IsNullOrEmpty(ClassNickName))
                        {
                            ClassName = ClassName + "(" + ClassNickName + ")";
                        }
                        tnClass.Text = ClassName;
                        tnClass.Tag = drClass["SysNO"].ToString().Trim();
                        tnGrade.Nodes.Add(tnClass);
                    }
                    tnRoot.Nodes.Add(tnGrade);
                }
                tvGrade.Nodes.Add(tnRoot);
                tvGrade.ExpandAll();
                try
                {
                    // Selects the first grade, then the next block moves to that grade's first
                    // class; separate try blocks let a tree without grades or classes keep the
                    // earlier selection.
                    tvGrade.SelectedNode = tvGrade.Nodes[0].Nodes[0];
                }
                catch (Exception err0)
                { }
                try
                {
                    tvGrade.SelectedNode = tvGrade.Nodes[0].Nodes[0].Nodes[0];
                }
                catch (Exception err0)
                { }
            }
            catch (Exception err)
            {
                MsgManager.OnError(err);
            }
        }     
    }
}
