/*
 * Holds one member of a group as nine public string fields, with no properties, defaults or
 * checks; each field starts null.
 */
namespace VELLENO.Interfaces.Persistence
{
    public class MobileGroupItem
    {
        public string SysNO;
        public string GroupSysNO;
        public string ItemName;
        public string SetType;
        public string SetSysNO;
        public string SetName;
        public string UserSysNO;
        public string UserType;
        public string MobilePhone;
    }
}
