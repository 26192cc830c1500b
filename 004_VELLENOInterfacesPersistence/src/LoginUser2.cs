/*
 * Holds one account's identity fields together with a privilege table. All values are plain text
 * except the privilege table. The constructor makes that table empty but non-null.
 */
using System.Collections;

namespace VELLENO.Interfaces.Persistence
{
    public class LoginUser2
    {
        private string _SysNO;
        private string _UserID;
        private string _UserName;
        private string _Password;
        private string _CreateTime;
        private string _CreateUserID;
        /// <summary>
        /// Non-generic Hashtable, so keys and values are plain objects and readers must cast
        /// whatever they take out.
        /// </summary>
        private Hashtable _arPrivilege;

        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public string CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
        public string CreateUserID
        {
            get { return _CreateUserID; }
            set { _CreateUserID = value; }
        }
        /// <summary>
        /// The setter swaps the whole table; assigning null removes the empty table the constructor
        /// made.
        /// </summary>
        public Hashtable arPrivilege
        {
            get { return _arPrivilege; }
            set { _arPrivilege = value; }
        }

        /// <summary>
        /// Only the privilege table is initialized; the five string fields stay null until set.
        /// </summary>
        public LoginUser2()
        {
            arPrivilege = new Hashtable();
        }
    }
}
