/*
 * Groups DietBigMenuItem entries under a named parent record that has its own key.
 */
using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class DietBigMenuMaster
    {
        /// <summary>
        /// The constructor gives MenuList an empty list so callers can Add at once. The setter can
        /// still replace it with another list or with null.
        /// </summary>
        public DietBigMenuMaster()
        {
            this.MenuList = new List<DietBigMenuItem>();
        }

        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _bigMenuName;
        public string BigMenuName
        {
            get { return _bigMenuName; }
            set { _bigMenuName = value; }
        }

        private List<DietBigMenuItem> _menuList;
        public List<DietBigMenuItem> MenuList
        {
            get { return _menuList; }
            set { _menuList = value; }
        }

    }

    #endregion

}
