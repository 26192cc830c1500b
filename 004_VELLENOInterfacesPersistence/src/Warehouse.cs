/*
 * Models a warehouse and the users linked to it. Each WarehouseItem pairs a warehouse key with a
 * user key. The warehouse constructor starts its item list empty.
 */
using System.Collections.Generic;


namespace VELLENO.Interfaces.Persistence
{
    public class Warehouse
    {
        private string _SysNO;
        private string _Name;
        private string _Memo;
        /// <summary>
        /// Entries each carry their own WHSysNO; nothing here checks that it matches this
        /// warehouse's SysNO.
        /// </summary>
        private List<WarehouseItem> _UserList;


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
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }
        public List<WarehouseItem> UserList
        {
            get { return _UserList; }
            set { _UserList = value; }
        }

        /// <summary>
        /// Starts the list empty so users can be added at once; assigning null through the setter
        /// removes it again.
        /// </summary>
        public Warehouse()
        {
            UserList = new List<WarehouseItem>();
        }
    }

    /// <summary>
    /// One warehouse-to-user link, held only as text keys with no object references.
    /// </summary>
    public class WarehouseItem
    {
        private string _SysNO;
        private string _WHSysNO;
        private string _UserSysNO;


        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string WHSysNO
        {
            get { return _WHSysNO; }
            set { _WHSysNO = value; }
        }
        public string UserSysNO
        {
            get { return _UserSysNO; }
            set { _UserSysNO = value; }
        }
    }
}
