using System.Drawing;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A screen of a menu area. ModuleName is the form's full type name; LocationPerX/Y are
    /// fractions of the menu panel's width and height.
    /// </summary>
    public class SystemModuleDetail
    {
        public string ModuleName { get; set; }
        public string MenuName { get; set; }
        public string PrivilegeSysNO { get; set; }
        public Image MouseEnterImage { get; set; }
        public Image MouseLeaveImage { get; set; }
        public double LocationPerX { get; set; }
        public double LocationPerY { get; set; }
    }
}
