namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A fee item of the receipt screens; the cloud keeps it as FinancialProject_bs.
    /// </summary>
    public class FinancialProject
    {
        public string SysNO { get; set; }
        public string ParentSysNO { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Value { get; set; }
        public string Memo { get; set; }
    }
}
