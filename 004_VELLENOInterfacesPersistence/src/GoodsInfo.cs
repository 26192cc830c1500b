/*
 * Describes one stock item for a warehouse: identifiers, names, a unit, low and high warning
 * levels, a memo, and where it is stored. The class has no constructor of its own, so the text
 * fields start as null and both warning levels start at 0.
 */
namespace VELLENO.Interfaces.Persistence
{
    public class GoodsInfo
    {
        #region 变量
        private string _SysNO;
        private string _Name;
        private string _ShortName;
        private string _Unit;
        /// <summary>
        /// The two warning levels are the only numeric fields and default to 0.0; nothing here
        /// checks that MinWarn is no greater than MaxWarn.
        /// </summary>
        private double _MinWarn;
        private double _MaxWarn;
        private string _Memo;
        /// <summary>
        /// Kept as text like the other SysNO keys, with no object reference to a Warehouse.
        /// </summary>
        private string _WarehouseSysNO;
        private string _StockPlace;
        #endregion

        #region 属性
        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string ShortName
        {
            get { return _ShortName; }
            set { _ShortName = value; }
        }
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        public double MinWarn
        {
            get { return _MinWarn; }
            set { _MinWarn = value; }
        }
        public double MaxWarn
        {
            get { return _MaxWarn; }
            set { _MaxWarn = value; }
        }
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public string WarehouseSysNO
        {
            get { return _WarehouseSysNO; }
            set { _WarehouseSysNO = value; }
        }
        public string StockPlace
        {
            get { return _StockPlace; }
            set { _StockPlace = value; }
        }
        #endregion
    }
}
