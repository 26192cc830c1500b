using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A group of fee items; the cloud keeps it as FinancialProjectGroup_bs.
    /// </summary>
    public class FinitialProjectGroup
    {
        public string SysNO { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public List<FinancialProject> ProjectList { get; } = new List<FinancialProject>();
    }
}
