namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// A line of a Stocking document; the cloud keeps it as StockingItem_bs.
    /// </summary>
    public class StockingItem
    {
        public string GoodsSysNO { get; set; }
        public string GoodsName { get; set; }
        public string OriginSysNO { get; set; }
        public string OriginName { get; set; }
        public string Value { get; set; }
        public string QTY { get; set; }
        public string Unit { get; set; }
        public string SUMValue { get; set; }
        public string Memo { get; set; }

        public StockingItem Copy()
        {
            return (StockingItem)this.MemberwiseClone();
        }
    }
}
