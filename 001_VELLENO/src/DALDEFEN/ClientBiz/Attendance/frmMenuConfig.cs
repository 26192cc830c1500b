/*
 * Edits a five-day weekly menu through 70 text boxes on one panel, 14 per day: three breakfast,
 * four lunch, four supper and three additional entries. On load the boxes are capped in length and
 * filled from the model returned by MenuManager.GetMenu. Saving parses MenuManager.XMLTemplate
 * fresh, writes each trimmed box into the matching day and meal element, and saves the result to
 * MenuManager.FilePath, creating its folder first if needed. The clear button only empties the
 * boxes, so nothing changes on disk until the user saves.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using VELLENO.ClientBiz;
using VELLENO.Common;
using VELLENO.Common.CommonForm;
using VELLENO.Client;

namespace DALDEFEN.ClientBiz.Attendance
{
    public partial class frmMenuConfig : BaseForm
    {
        /// <summary>
        /// The form does no work until its Load event, which the designer wires to frmMenu_Load.
        /// </summary>
        public frmMenuConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the form colour and caps user input in each menu box at five characters.
        /// </summary>
        private void Init()
        {
            this.BackColor = Color.LightBlue;
            // Only direct children of panel1 are visited, which is where all 70 menu boxes sit;
            // the three buttons are on the form itself and are not touched.
            foreach (Control item in panel1.Controls)
            {
                // The as cast yields null for any child that is not a TextBox, so such a child is
                // skipped rather than causing an error.
                var temp = item as TextBox;
                if (temp != null)
                {
                    temp.MaxLength = 5;
                }
            }
        }
        /// <summary>
        /// Runs once when the form loads: limits first, then the saved values, so the boxes open
        /// showing the current menu.
        /// </summary>
        private void frmMenu_Load(object sender, EventArgs e)
        {
            Init();
            // Each box is filled from the model property with the same day, meal letter and index.
            // The day digit runs from 1 for Monday to 5 for Friday; b, l, s and a map to B, L, S
            // and A. For example, txt3l2 shows WednesdayL2.
            var model = MenuManager.GetMenu();
            txt1b1.Text = model.MondayB1; txt1b2.Text = model.MondayB2; txt1b3.Text = model.MondayB3;
            txt1l1.Text = model.MondayL1; txt1l2.Text = model.MondayL2; txt1l3.Text = model.MondayL3; txt1l4.Text = model.MondayL4;
            txt1s1.Text = model.MondayS1; txt1s2.Text = model.MondayS2; txt1s3.Text = model.MondayS3; txt1s4.Text = model.MondayS4;
            txt1a1.Text = model.MondayA1; txt1a2.Text = model.MondayA2; txt1a3.Text = model.MondayA3;

            txt2b1.Text = model.TuesdayB1; txt2b2.Text = model.TuesdayB2; txt2b3.Text = model.TuesdayB3;
            txt2l1.Text = model.TuesdayL1; txt2l2.Text = model.TuesdayL2; txt2l3.Text = model.TuesdayL3; txt2l4.Text = model.TuesdayL4;
            txt2s1.Text = model.TuesdayS1; txt2s2.Text = model.TuesdayS2; txt2s3.Text = model.TuesdayS3; txt2s4.Text = model.TuesdayS4;
            txt2a1.Text = model.TuesdayA1; txt2a2.Text = model.TuesdayA2; txt2a3.Text = model.TuesdayA3;

            txt3b1.Text = model.WednesdayB1; txt3b2.Text = model.WednesdayB2; txt3b3.Text = model.WednesdayB3;
            txt3l1.Text = model.WednesdayL1; txt3l2.Text = model.WednesdayL2; txt3l3.Text = model.WednesdayL3; txt3l4.Text = model.WednesdayL4;
            txt3s1.Text = model.WednesdayS1; txt3s2.Text = model.WednesdayS2; txt3s3.Text = model.WednesdayS3; txt3s4.Text = model.WednesdayS4;
            txt3a1.Text = model.WednesdayA1; txt3a2.Text = model.WednesdayA2; txt3a3.Text = model.WednesdayA3;

            txt4b1.Text = model.ThursdayB1; txt4b2.Text = model.ThursdayB2; txt4b3.Text = model.ThursdayB3;
            txt4l1.Text = model.ThursdayL1; txt4l2.Text = model.ThursdayL2; txt4l3.Text = model.ThursdayL3; txt4l4.Text = model.ThursdayL4;
            txt4s1.Text = model.ThursdayS1; txt4s2.Text = model.ThursdayS2; txt4s3.Text = model.ThursdayS3; txt4s4.Text = model.ThursdayS4;
            txt4a1.Text = model.ThursdayA1; txt4a2.Text = model.ThursdayA2; txt4a3.Text = model.ThursdayA3;

            txt5b1.Text = model.FridayB1; txt5b2.Text = model.FridayB2; txt5b3.Text = model.FridayB3;
            txt5l1.Text = model.FridayL1; txt5l2.Text = model.FridayL2; txt5l3.Text = model.FridayL3; txt5l4.Text = model.FridayL4;
            txt5s1.Text = model.FridayS1; txt5s2.Text = model.FridayS2; txt5s3.Text = model.FridayS3; txt5s4.Text = model.FridayS4;
            txt5a1.Text = model.FridayA1; txt5a2.Text = model.FridayA2; txt5a3.Text = model.FridayA3;
        }

        /// <summary>
        /// Builds the whole menu document from the form and overwrites the file in one go; one try
        /// block covers all 70 writes and the file save.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing the template on each save gives a fresh tree whose day and meal elements
                // all exist, so every field is written whatever the file held before.
                var template = XElement.Parse(MenuManager.XMLTemplate);
                // The box name maps to a child of a day element: txt1b1 goes to Monday/Breakfast1,
                // txt4s3 to Thursday/Supper3. Values are trimmed, so an entry of only spaces is
                // saved as empty text.
                template.Element("Monday").Element("Breakfast1").Value = txt1b1.Text.Trim();
                template.Element("Monday").Element("Breakfast2").Value = txt1b2.Text.Trim();
                template.Element("Monday").Element("Breakfast3").Value = txt1b3.Text.Trim();

                template.Element("Monday").Element("Lunch1").Value = txt1l1.Text.Trim();
                template.Element("Monday").Element("Lunch2").Value = txt1l2.Text.Trim();
                template.Element("Monday").Element("Lunch3").Value = txt1l3.Text.Trim();
                template.Element("Monday").Element("Lunch4").Value = txt1l4.Text.Trim();

                template.Element("Monday").Element("Supper1").Value = txt1s1.Text.Trim();
                template.Element("Monday").Element("Supper2").Value = txt1s2.Text.Trim();
                template.Element("Monday").Element("Supper3").Value = txt1s3.Text.Trim();
                template.Element("Monday").Element("Supper4").Value = txt1s4.Text.Trim();

                template.Element("Monday").Element("Additional1").Value = txt1a1.Text.Trim();
                template.Element("Monday").Element("Additional2").Value = txt1a2.Text.Trim();
                template.Element("Monday").Element("Additional3").Value = txt1a3.Text.Trim();

                // The Tuesday block uses the same pattern with day digit 2; the Wednesday,
                // Thursday and Friday blocks below use digits 3, 4 and 5. XElement.Element returns
                // null when no child has the name, so any name missing from the template raises an
                // exception here and ends in the catch block.
                template.Element("Tuesday").Element("Breakfast1").Value = txt2b1.Text.Trim();
                template.Element("Tuesday").Element("Breakfast2").Value = txt2b2.Text.Trim();
                template.Element("Tuesday").Element("Breakfast3").Value = txt2b3.Text.Trim();

                template.Element("Tuesday").Element("Lunch1").Value = txt2l1.Text.Trim();
                template.Element("Tuesday").Element("Lunch2").Value = txt2l2.Text.Trim();
                template.Element("Tuesday").Element("Lunch3").Value = txt2l3.Text.Trim();
                template.Element("Tuesday").Element("Lunch4").Value = txt2l4.Text.Trim();

                template.Element("Tuesday").Element("Supper1").Value = txt2s1.Text.Trim();
                template.Element("Tuesday").Element("Supper2").Value = txt2s2.Text.Trim();
                template.Element("Tuesday").Element("Supper3").Value = txt2s3.Text.Trim();
                template.Element("Tuesday").Element("Supper4").Value = txt2s4.Text.Trim();

                template.Element("Tuesday").Element("Additional1").Value = txt2a1.Text.Trim();
                template.Element("Tuesday").Element("Additional2").Value = txt2a2.Text.Trim();
                template.Element("Tuesday").Element("Additional3").Value = txt2a3.Text.Trim();

                template.Element("Wednesday").Element("Breakfast1").Value = txt3b1.Text.Trim();
                template.Element("Wednesday").Element("Breakfast2").Value = txt3b2.Text.Trim();
                template.Element("Wednesday").Element("Breakfast3").Value = txt3b3.Text.Trim();

                template.Element("Wednesday").Element("Lunch1").Value = txt3l1.Text.Trim();
                template.Element("Wednesday").Element("Lunch2").Value = txt3l2.Text.Trim();
                template.Element("Wednesday").Element("Lunch3").Value = txt3l3.Text.Trim();
                template.Element("Wednesday").Element("Lunch4").Value = txt3l4.Text.Trim();

                template.Element("Wednesday").Element("Supper1").Value = txt3s1.Text.Trim();
                template.Element("Wednesday").Element("Supper2").Value = txt3s2.Text.Trim();
                template.Element("Wednesday").Element("Supper3").Value = txt3s3.Text.Trim();
                template.Element("Wednesday").Element("Supper4").Value = txt3s4.Text.Trim();

                template.Element("Wednesday").Element("Additional1").Value = txt3a1.Text.Trim();
                template.Element("Wednesday").Element("Additional2").Value = txt3a2.Text.Trim();
                template.Element("Wednesday").Element("Additional3").Value = txt3a3.Text.Trim();

                template.Element("Thursday").Element("Breakfast1").Value = txt4b1.Text.Trim();
                template.Element("Thursday").Element("Breakfast2").Value = txt4b2.Text.Trim();
                template.Element("Thursday").Element("Breakfast3").Value = txt4b3.Text.Trim();

                template.Element("Thursday").Element("Lunch1").Value = txt4l1.Text.Trim();
                template.Element("Thursday").Element("Lunch2").Value = txt4l2.Text.Trim();
                template.Element("Thursday").Element("Lunch3").Value = txt4l3.Text.Trim();
                template.Element("Thursday").Element("Lunch4").Value = txt4l4.Text.Trim();

                template.Element("Thursday").Element("Supper1").Value = txt4s1.Text.Trim();
                template.Element("Thursday").Element("Supper2").Value = txt4s2.Text.Trim();
                template.Element("Thursday").Element("Supper3").Value = txt4s3.Text.Trim();
                template.Element("Thursday").Element("Supper4").Value = txt4s4.Text.Trim();

                template.Element("Thursday").Element("Additional1").Value = txt4a1.Text.Trim();
                template.Element("Thursday").Element("Additional2").Value = txt4a2.Text.Trim();
                template.Element("Thursday").Element("Additional3").Value = txt4a3.Text.Trim();

                template.Element("Friday").Element("Breakfast1").Value = txt5b1.Text.Trim();
                template.Element("Friday").Element("Breakfast2").Value = txt5b2.Text.Trim();
                template.Element("Friday").Element("Breakfast3").Value = txt5b3.Text.Trim();

                template.Element("Friday").Element("Lunch1").Value = txt5l1.Text.Trim();
                template.Element("Friday").Element("Lunch2").Value = txt5l2.Text.Trim();
                template.Element("Friday").Element("Lunch3").Value = txt5l3.Text.Trim();
                template.Element("Friday").Element("Lunch4").Value = txt5l4.Text.Trim();

                template.Element("Friday").Element("Supper1").Value = txt5s1.Text.Trim();
                template.Element("Friday").Element("Supper2").Value = txt5s2.Text.Trim();
                template.Element("Friday").Element("Supper3").Value = txt5s3.Text.Trim();
                template.Element("Friday").Element("Supper4").Value = txt5s4.Text.Trim();

                template.Element("Friday").Element("Additional1").Value = txt5a1.Text.Trim();
                template.Element("Friday").Element("Additional2").Value = txt5a2.Text.Trim();
                template.Element("Friday").Element("Additional3").Value = txt5a3.Text.Trim();

                // The save below needs the target folder to exist, so the folder from
                // MenuManager.FilePath is created first when it is absent.
                if (!Directory.Exists(Path.GetDirectoryName(MenuManager.FilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(MenuManager.FilePath));
                }
                // Writes the whole tree, replacing any earlier file at that path.
                template.Save(MenuManager.FilePath);
                MessageBox.Show("操作成功");
                // The OK result is set only after the save has succeeded, so a caller that shows
                // this form modally can tell a completed save from any other close.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether from parsing, a missing element or file access, is logged
                // and shown as a warning; the form stays open with the user's entries intact so
                // they can retry.
                LogManager.WriteLog(ex);
                MsgManager.Warn("操作失败，请联系开发商或查看日志");
            }
        }

        /// <summary>
        /// Closes without writing anything and without setting an OK result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears every menu box on the panel so a new menu can be typed in; the file is untouched
        /// until the user saves.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Children of panel1 are checked one by one, and only TextBox controls have their text
            // set to empty.
            foreach (Control item in panel1.Controls)
            {
                if (item is TextBox)
                {
                    ((TextBox)item).Text = string.Empty;
                }
            }
        }
    }
}
