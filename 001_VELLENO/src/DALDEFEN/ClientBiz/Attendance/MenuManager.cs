/*
 * Reads a Monday-to-Friday menu from an XML file into a flat object of strings, and replaces that
 * file with a blank template whenever reading fails. GetMenu loads the file at FilePath and copies
 * fourteen slots per weekday into the matching MenuItem fields. Any exception along the way is
 * logged, then SetMenu overwrites the file with the empty template, and the item is still
 * returned. The only shared state is the static FilePath and the file on disk, which both methods
 * read and write at call time.
 */
using VELLENO.Common;
using System;
using System.IO;
using System.Xml.Linq;

namespace DALDEFEN.ClientBiz.Attendance
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    internal class MenuManager
    {
        /// <summary>
        /// Points to cook.xml in a "cook" subfolder under AppConst.djc_Path. The field is not
        /// readonly, so a new value assigned later takes effect on the next GetMenu or SetMenu
        /// call.
        /// </summary>
        public static string FilePath = Path.Combine(AppConst.djc_Path, "cook", "cook.xml");
        /// <summary>
        /// Blank menu written by SetMenu. Each of the five day elements has fourteen empty
        /// children: three Breakfast, four Lunch, four Supper and three Additional, giving 70 slots
        /// that match the 70 MenuItem fields. GetMenu looks up these exact, case-sensitive names,
        /// so a renamed or removed element here makes that lookup throw.
        /// </summary>
        public static readonly string XMLTemplate = @"
<Menu>
  <Monday>
    <Breakfast1></Breakfast1>
    <Breakfast2></Breakfast2>
    <Breakfast3></Breakfast3>
    <Lunch1></Lunch1>
    <Lunch2></Lunch2>
    <Lunch3></Lunch3>
    <Lunch4></Lunch4>
    <Supper1></Supper1>
    <Supper2></Supper2>
    <Supper3></Supper3>
    <Supper4></Supper4>
    <Additional1></Additional1>
    <Additional2></Additional2>
    <Additional3></Additional3>
  </Monday>
 <Tuesday>
    <Breakfast1></Breakfast1>
    <Breakfast2></Breakfast2>
    <Breakfast3></Breakfast3>
    <Lunch1></Lunch1>
    <Lunch2></Lunch2>
    <Lunch3></Lunch3>
    <Lunch4></Lunch4>
    <Supper1></Supper1>
    <Supper2></Supper2>
    <Supper3></Supper3>
    <Supper4></Supper4>
    <Additional1></Additional1>
    <Additional2></Additional2>
    <Additional3></Additional3>
  </Tuesday>
 <Wednesday>
    <Breakfast1></Breakfast1>
    <Breakfast2></Breakfast2>
    <Breakfast3></Breakfast3>
    <Lunch1></Lunch1>
    <Lunch2></Lunch2>
    <Lunch3></Lunch3>
    <Lunch4></Lunch4>
    <Supper1></Supper1>
    <Supper2></Supper2>
    <Supper3></Supper3>
    <Supper4></Supper4>
    <Additional1></Additional1>
    <Additional2></Additional2>
    <Additional3></Additional3>
  </Wednesday>
 <Thursday>
    <Breakfast1></Breakfast1>
    <Breakfast2></Breakfast2>
    <Breakfast3></Breakfast3>
    <Lunch1></Lunch1>
    <Lunch2></Lunch2>
    <Lunch3></Lunch3>
    <Lunch4></Lunch4>
    <Supper1></Supper1>
    <Supper2></Supper2>
    <Supper3></Supper3>
    <Supper4></Supper4>
    <Additional1></Additional1>
    <Additional2></Additional2>
    <Additional3></Additional3>
  </Thursday>
 <Friday>
    <Breakfast1></Breakfast1>
    <Breakfast2></Breakfast2>
    <Breakfast3></Breakfast3>
    <Lunch1></Lunch1>
    <Lunch2></Lunch2>
    <Lunch3></Lunch3>
    <Lunch4></Lunch4>
    <Supper1></Supper1>
    <Supper2></Supper2>
    <Supper3></Supper3>
    <Supper4></Supper4>
    <Additional1></Additional1>
    <Additional2></Additional2>
    <Additional3></Additional3>
  </Friday>
</Menu>

";
        /// <summary>
        /// Never returns null. If reading fails partway, fields assigned before the failure keep
        /// their values and the rest stay empty. For example, if the Wednesday element is missing,
        /// Monday and Tuesday are filled, the other 42 fields stay empty, and the file is then
        /// rewritten blank.
        /// </summary>
        public static MenuItem GetMenu()
        {
            // Every field starts as string.Empty, so any slot not reached before an exception
            // comes back empty rather than null.
            MenuItem item = new MenuItem();

            // One try covers all 70 reads, so the first failure skips every read after it.
            try
            {
                // Loads the whole file at once. This throws if the file or folder is missing or
                // the XML is malformed, and each of those cases goes to the catch below.
                XElement xml = XElement.Load(FilePath);
                // Element returns null when the named child is absent, so the chained Element or
                // Value call throws NullReferenceException. Value returns the element's combined
                // text, which is an empty string for an empty element such as the template's.
                item.MondayB1 = xml.Element("Monday").Element("Breakfast1").Value;
                item.MondayB2 = xml.Element("Monday").Element("Breakfast2").Value;
                item.MondayB3 = xml.Element("Monday").Element("Breakfast3").Value;
                item.MondayL1 = xml.Element("Monday").Element("Lunch1").Value;
                item.MondayL2 = xml.Element("Monday").Element("Lunch2").Value;
                item.MondayL3 = xml.Element("Monday").Element("Lunch3").Value;
                item.MondayL4 = xml.Element("Monday").Element("Lunch4").Value;
                item.MondayS1 = xml.Element("Monday").Element("Supper1").Value;
                item.MondayS2 = xml.Element("Monday").Element("Supper2").Value;
                item.MondayS3 = xml.Element("Monday").Element("Supper3").Value;
                item.MondayS4 = xml.Element("Monday").Element("Supper4").Value;
                item.MondayA1 = xml.Element("Monday").Element("Additional1").Value;
                item.MondayA2 = xml.Element("Monday").Element("Additional2").Value;
                item.MondayA3 = xml.Element("Monday").Element("Additional3").Value;

                // Tuesday follows the same fourteen-slot pattern, with B, L, S and A fields mapped
                // to the Breakfast, Lunch, Supper and Additional elements.
                item.TuesdayB1 = xml.Element("Tuesday").Element("Breakfast1").Value;
                item.TuesdayB2 = xml.Element("Tuesday").Element("Breakfast2").Value;
                item.TuesdayB3 = xml.Element("Tuesday").Element("Breakfast3").Value;
                item.TuesdayL1 = xml.Element("Tuesday").Element("Lunch1").Value;
                item.TuesdayL2 = xml.Element("Tuesday").Element("Lunch2").Value;
                item.TuesdayL3 = xml.Element("Tuesday").Element("Lunch3").Value;
                item.TuesdayL4 = xml.Element("Tuesday").Element("Lunch4").Value;
                item.TuesdayS1 = xml.Element("Tuesday").Element("Supper1").Value;
                item.TuesdayS2 = xml.Element("Tuesday").Element("Supper2").Value;
                item.TuesdayS3 = xml.Element("Tuesday").Element("Supper3").Value;
                item.TuesdayS4 = xml.Element("Tuesday").Element("Supper4").Value;
                item.TuesdayA1 = xml.Element("Tuesday").Element("Additional1").Value;
                item.TuesdayA2 = xml.Element("Tuesday").Element("Additional2").Value;
                item.TuesdayA3 = xml.Element("Tuesday").Element("Additional3").Value;

                // Wednesday is read the same way; a missing Wednesday element leaves this and
                // every later day empty.
                item.WednesdayB1 = xml.Element("Wednesday").Element("Breakfast1").Value;
                item.WednesdayB2 = xml.Element("Wednesday").Element("Breakfast2").Value;
                item.WednesdayB3 = xml.Element("Wednesday").Element("Breakfast3").Value;
                item.WednesdayL1 = xml.Element("Wednesday").Element("Lunch1").Value;
                item.WednesdayL2 = xml.Element("Wednesday").Element("Lunch2").Value;
                item.WednesdayL3 = xml.Element("Wednesday").Element("Lunch3").Value;
                item.WednesdayL4 = xml.Element("Wednesday").Element("Lunch4").Value;
                item.WednesdayS1 = xml.Element("Wednesday").Element("Supper1").Value;
                item.WednesdayS2 = xml.Element("Wednesday").Element("Supper2").Value;
                item.WednesdayS3 = xml.Element("Wednesday").Element("Supper3").Value;
                item.WednesdayS4 = xml.Element("Wednesday").Element("Supper4").Value;
                item.WednesdayA1 = xml.Element("Wednesday").Element("Additional1").Value;
                item.WednesdayA2 = xml.Element("Wednesday").Element("Additional2").Value;
                item.WednesdayA3 = xml.Element("Wednesday").Element("Additional3").Value;

                // Thursday uses the same element names as the template above.
                item.ThursdayB1 = xml.Element("Thursday").Element("Breakfast1").Value;
                item.ThursdayB2 = xml.Element("Thursday").Element("Breakfast2").Value;
                item.ThursdayB3 = xml.Element("Thursday").Element("Breakfast3").Value;
                item.ThursdayL1 = xml.Element("Thursday").Element("Lunch1").Value;
                item.ThursdayL2 = xml.Element("Thursday").Element("Lunch2").Value;
                item.ThursdayL3 = xml.Element("Thursday").Element("Lunch3").Value;
                item.ThursdayL4 = xml.Element("Thursday").Element("Lunch4").Value;
                item.ThursdayS1 = xml.Element("Thursday").Element("Supper1").Value;
                item.ThursdayS2 = xml.Element("Thursday").Element("Supper2").Value;
                item.ThursdayS3 = xml.Element("Thursday").Element("Supper3").Value;
                item.ThursdayS4 = xml.Element("Thursday").Element("Supper4").Value;
                item.ThursdayA1 = xml.Element("Thursday").Element("Additional1").Value;
                item.ThursdayA2 = xml.Element("Thursday").Element("Additional2").Value;
                item.ThursdayA3 = xml.Element("Thursday").Element("Additional3").Value;

                // Friday is the last day read; any other day elements in the file are ignored.
                item.FridayB1 = xml.Element("Friday").Element("Breakfast1").Value;
                item.FridayB2 = xml.Element("Friday").Element("Breakfast2").Value;
                item.FridayB3 = xml.Element("Friday").Element("Breakfast3").Value;
                item.FridayL1 = xml.Element("Friday").Element("Lunch1").Value;
                item.FridayL2 = xml.Element("Friday").Element("Lunch2").Value;
                item.FridayL3 = xml.Element("Friday").Element("Lunch3").Value;
                item.FridayL4 = xml.Element("Friday").Element("Lunch4").Value;
                item.FridayS1 = xml.Element("Friday").Element("Supper1").Value;
                item.FridayS2 = xml.Element("Friday").Element("Supper2").Value;
                item.FridayS3 = xml.Element("Friday").Element("Supper3").Value;
                item.FridayS4 = xml.Element("Friday").Element("Supper4").Value;
                item.FridayA1 = xml.Element("Friday").Element("Additional1").Value;
                item.FridayA2 = xml.Element("Friday").Element("Additional2").Value;
                item.FridayA3 = xml.Element("Friday").Element("Additional3").Value;
            }
            catch (Exception ex)
            {
                // Records the cause before the file is replaced, so the log holds the only trace
                // of what was wrong with the old file.
                LogManager.WriteLog(ex);
                // Whatever was in the file, including content that only lacked one element, is
                // discarded and replaced by the blank template. SetMenu catches its own
                // exceptions, so GetMenu does not throw from here even if the rewrite also fails.
                SetMenu();
            }

            // Reached on both success and failure; callers cannot tell a blank menu from a failed
            // read by the return value.
            return item;

        }

        /// <summary>
        /// Writes the blank template to FilePath, overwriting any existing file. It takes no
        /// MenuItem, so it always resets every slot to empty rather than saving edited values.
        /// </summary>
        public static void SetMenu()
        {
            try
            {
                // Parses the template fresh on each call, so every write starts from a new,
                // unchanged element tree.
                XElement xml = XElement.Parse(XMLTemplate);
                // The save below throws when the parent folder is missing. CreateDirectory also
                // creates any missing intermediate folders.
                if (!Directory.Exists(Path.GetDirectoryName(FilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                }
                // Replaces an existing file completely. XElement.Save writes an XML declaration
                // and indented output by default.
                xml.Save(FilePath);
            }
            catch (Exception ex)
            {
                // Failures are logged only; the caller gets no signal that the file was not
                // written, and a later GetMenu fails again and retries this write.
                LogManager.WriteLog(ex);
            }
        }
    }

    /// <summary>
    /// Flat holder for one week's menu, filled only by GetMenu. Each field name is the day plus a
    /// letter and index that GetMenu maps to one template element. For example, WednesdayS3 is read
    /// from Wednesday/Supper3.
    /// </summary>
    class MenuItem
    {
        /// <summary>
        /// Monday's fourteen fields follow the template order: B1 to B3, L1 to L4, S1 to S4, then
        /// A1 to A3.
        /// </summary>
        public string MondayB1 = string.Empty;
        public string MondayB2 = string.Empty;
        public string MondayB3 = string.Empty;
        public string MondayL1 = string.Empty;
        public string MondayL2 = string.Empty;
        public string MondayL3 = string.Empty;
        public string MondayL4 = string.Empty;
        public string MondayS1 = string.Empty;
        public string MondayS2 = string.Empty;
        public string MondayS3 = string.Empty;
        public string MondayS4 = string.Empty;
        public string MondayA1 = string.Empty;
        public string MondayA2 = string.Empty;
        public string MondayA3 = string.Empty;

        /// <summary>
        /// Tuesday repeats Monday's layout; all fields default to empty so an unread slot is never
        /// null.
        /// </summary>
        public string TuesdayB1 = string.Empty;
        public string TuesdayB2 = string.Empty;
        public string TuesdayB3 = string.Empty;
        public string TuesdayL1 = string.Empty;
        public string TuesdayL2 = string.Empty;
        public string TuesdayL3 = string.Empty;
        public string TuesdayL4 = string.Empty;
        public string TuesdayS1 = string.Empty;
        public string TuesdayS2 = string.Empty;
        public string TuesdayS3 = string.Empty;
        public string TuesdayS4 = string.Empty;
        public string TuesdayA1 = string.Empty;
        public string TuesdayA2 = string.Empty;
        public string TuesdayA3 = string.Empty;

        /// <summary>
        /// Wednesday's fields line up one-for-one with the Wednesday element's fourteen children.
        /// </summary>
        public string WednesdayB1 = string.Empty;
        public string WednesdayB2 = string.Empty;
        public string WednesdayB3 = string.Empty;
        public string WednesdayL1 = string.Empty;
        public string WednesdayL2 = string.Empty;
        public string WednesdayL3 = string.Empty;
        public string WednesdayL4 = string.Empty;
        public string WednesdayS1 = string.Empty;
        public string WednesdayS2 = string.Empty;
        public string WednesdayS3 = string.Empty;
        public string WednesdayS4 = string.Empty;
        public string WednesdayA1 = string.Empty;
        public string WednesdayA2 = string.Empty;
        public string WednesdayA3 = string.Empty;

        /// <summary>
        /// Thursday's fields follow the same order as the other days.
        /// </summary>
        public string ThursdayB1 = string.Empty;
        public string ThursdayB2 = string.Empty;
        public string ThursdayB3 = string.Empty;
        public string ThursdayL1 = string.Empty;
        public string ThursdayL2 = string.Empty;
        public string ThursdayL3 = string.Empty;
        public string ThursdayL4 = string.Empty;
        public string ThursdayS1 = string.Empty;
        public string ThursdayS2 = string.Empty;
        public string ThursdayS3 = string.Empty;
        public string ThursdayS4 = string.Empty;
        public string ThursdayA1 = string.Empty;
        public string ThursdayA2 = string.Empty;
        public string ThursdayA3 = string.Empty;

        /// <summary>
        /// Friday's fields close the set of 70. Adding a slot means changing the template, these
        /// fields and the read in GetMenu together.
        /// </summary>
        public string FridayB1 = string.Empty;
        public string FridayB2 = string.Empty;
        public string FridayB3 = string.Empty;
        public string FridayL1 = string.Empty;
        public string FridayL2 = string.Empty;
        public string FridayL3 = string.Empty;
        public string FridayL4 = string.Empty;
        public string FridayS1 = string.Empty;
        public string FridayS2 = string.Empty;
        public string FridayS3 = string.Empty;
        public string FridayS4 = string.Empty;
        public string FridayA1 = string.Empty;
        public string FridayA2 = string.Empty;
        public string FridayA3 = string.Empty;
    }
}
