/*
 * Holds one SMS address-book group: its id, its name, the name of its group type, and the members
 * fetched for it as SMSGroupMember objects. Like the other jsonBase classes here, it only stores
 * values.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class SMSGroup : jsonBase
    {
        long _id;
        string _name;
        string _groupTypeName;
        /// <summary>
        /// members is null until assigned, so a group built in code has no list to add to until one
        /// is set.
        /// </summary>
        List<SMSGroupMember> _members;

        /// <summary>
        /// 通讯录id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 组类型
        /// </summary>
        public string GroupTypeName
        {
            get { return _groupTypeName; }
            set { _groupTypeName = value; }
        }
        /// <summary>
        /// 获取到的短信通讯录人员
        /// </summary>
        public List<SMSGroupMember> members
        {
            get { return _members; }
            set { _members = value; }
        }
    }
}
