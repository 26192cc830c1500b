/*
 * Data holder for one stock document: the header values, mostly strings, plus the list of its
 * lines.
 */
using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A stock-in ("I") or stock-out ("O") document; the cloud keeps it as Stocking_bs.
    /// </summary>
    public class Stocking
    {
        public string StockType { get; set; }
        public string InvoiceType { get; set; }
        public string InvoiceTypeName { get; set; }
        public int SNBase { get; set; }
        public string SerialNumber { get; set; }
        public string CreateTime { get; set; }
        public string Creator { get; set; }
        public string TotalSUMValue { get; set; }
        public string Memo { get; set; }
        public string WarehouseSysNO { get; set; }
        public string EmployeeSysNO { get; set; }
        /// <summary>
        /// The list is created with the object and has no setter, so callers add lines to it rather
        /// than assigning a new list.
        /// </summary>
        public List<StockingItem> ItemList { get; } = new List<StockingItem>();
    }
}
