/*
 * Describes a source of goods by key, full and short name, a memo and a warehouse key.
 */
namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class GoodsOrigin
    {
        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _shortName;
        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        private string _memo;
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        /// <summary>
        /// WarehouseSysNO holds only a key. No warehouse object is loaded or checked, so an unknown
        /// or null key is accepted.
        /// </summary>
        private string _warehouseSysNO;
        public string WarehouseSysNO
        {
            get { return _warehouseSysNO; }
            set { _warehouseSysNO = value; }
        }

    }

    #endregion

}
