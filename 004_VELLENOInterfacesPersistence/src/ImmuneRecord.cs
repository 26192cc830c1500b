/*
 * Describes one immune record: its own key, an immune item and a sub item each stored as key and
 * name, a description, memo and time, and a list of student keys.
 */
using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class ImmuneRecord
    {
        /// <summary>
        /// The constructor starts StudentSysNOList empty so keys can be added at once. Duplicates
        /// are not filtered, so adding the same student key twice keeps both entries.
        /// </summary>
        public ImmuneRecord()
        {
            this.StudentSysNOList = new List<string>();
        }

        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _immuneSysNO;
        public string ImmuneSysNO
        {
            get { return _immuneSysNO; }
            set { _immuneSysNO = value; }
        }

        private string _immnueName;
        public string ImmnueName
        {
            get { return _immnueName; }
            set { _immnueName = value; }
        }

        private string _immuneDescription;
        public string ImmuneDescription
        {
            get { return _immuneDescription; }
            set { _immuneDescription = value; }
        }

        /// <summary>
        /// The sub item's key and name are set independently of each other, and nothing links
        /// ImmuneSubSysNO to ImmuneSysNO.
        /// </summary>
        private string _immuneSubSysNO;
        public string ImmuneSubSysNO
        {
            get { return _immuneSubSysNO; }
            set { _immuneSubSysNO = value; }
        }

        private string _immuneSubName;
        public string ImmuneSubName
        {
            get { return _immuneSubName; }
            set { _immuneSubName = value; }
        }

        private string _memo;
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        /// <summary>
        /// ImmuneTime is a string, so no date format is enforced and comparing times means parsing
        /// them first.
        /// </summary>
        private string _immuneTime;
        public string ImmuneTime
        {
            get { return _immuneTime; }
            set { _immuneTime = value; }
        }

        private List<string> _studentSysNOList;
        public List<string> StudentSysNOList
        {
            get { return _studentSysNOList; }
            set { _studentSysNOList = value; }
        }
    }

    #endregion

}
