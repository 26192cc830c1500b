/*
 * Describes one entry under a larger menu record: its own key, the parent record's key, a
 * referenced menu's key and name, a weight and an arrangement type, all as unchecked strings.
 */
namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class DietBigMenuItem
    {
        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        /// <summary>
        /// No code here sets or checks this against the SysNO of a DietBigMenuMaster that holds the
        /// item in its MenuList.
        /// </summary>
        private string _bigMenuSysNO;
        public string BigMenuSysNO
        {
            get { return _bigMenuSysNO; }
            set { _bigMenuSysNO = value; }
        }

        private string _menuSysNO;
        public string MenuSysNO
        {
            get { return _menuSysNO; }
            set { _menuSysNO = value; }
        }

        private string _menuName;
        public string MenuName
        {
            get { return _menuName; }
            set { _menuName = value; }
        }

        /// <summary>
        /// MenuWeight is a string, so no numeric range or unit is enforced, and arithmetic on it
        /// needs parsing first.
        /// </summary>
        private string _menuWeight;
        public string MenuWeight
        {
            get { return _menuWeight; }
            set { _menuWeight = value; }
        }

        /// <summary>
        /// ArrangeType is free text; no set of allowed values is enforced.
        /// </summary>
        private string _arrangeType;
        public string ArrangeType
        {
            get { return _arrangeType; }
            set { _arrangeType = value; }
        }

    }

    #endregion

}
