namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// The weight of an arranged dish for one grade.
    /// </summary>
    public class DietArrangeItem
    {
        public string SysNO { get; set; }
        public string MasterSysNO { get; set; }
        public string GradeSysNO { get; set; }
        public string Weight { get; set; }
    }
}
