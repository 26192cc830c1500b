using System.Collections.Generic;
using System.Drawing;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A main-menu area: its tile images and the screens (details) it holds.
    /// </summary>
    public class SystemModule
    {
        public string ModuleName { get; set; }
        public string MenuName { get; set; }
        public Image MouseEnterImage { get; set; }
        public Image MouseLeaveImage { get; set; }
        public List<SystemModuleDetail> ModuleDetailList { get; } = new List<SystemModuleDetail>();
    }
}
