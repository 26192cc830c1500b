using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A dish arranged for a day and meal (ArrangeType B/L/S); the cloud keeps it as DietArrange_bs.
    /// </summary>
    public class DietArrangeMaster
    {
        public int ID { get; set; }
        public string SysNO { get; set; }
        public string MenuSysNO { get; set; }
        public string MenuName { get; set; }
        public string ArrangeType { get; set; }
        public string ArrangeDate { get; set; }
        public List<DietArrangeItem> WeightList { get; } = new List<DietArrangeItem>();
    }
}
