/*
 * Names a group and keeps its members in a list that starts empty.
 */
using System.Collections.Generic;
namespace VELLENO.Interfaces.Persistence
{
    public class MobileGroupMaster
    {
        public string SysNO;
        public string GroupName;
        public List<MobileGroupItem> GroupItemList = new List<MobileGroupItem>();
    }
}
