/*
 * Holds one student's line within a morning check: its own key, the parent record's key, the
 * student's key, a temperature, a status as key and name, relative words and a memo.
 */
namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class MorningCheckDetail 
    {
        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        /// <summary>
        /// RecordSysNO ties the detail to its parent record only by value; no parent object is
        /// referenced.
        /// </summary>
        private string _recordSysNO;
        public string RecordSysNO
        {
            get { return _recordSysNO; }
            set { _recordSysNO = value; }
        }

        private string _studentSysNO;
        public string StudentSysNO
        {
            get { return _studentSysNO; }
            set { _studentSysNO = value; }
        }

        /// <summary>
        /// Temperature is a string, so a value such as 36.5 stays text. Comparing it with a
        /// threshold needs parsing first, and an empty or non-numeric entry is accepted here.
        /// </summary>
        private string _temperature;
        public string Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        /// <summary>
        /// The status key and name have independent setters, so a caller that changes one must set
        /// the other itself to keep them matching.
        /// </summary>
        private string _checkStatusSysNO;
        public string CheckStatusSysNO
        {
            get { return _checkStatusSysNO; }
            set { _checkStatusSysNO = value; }
        }

        private string _checkStatusName;
        public string CheckStatusName
        {
            get { return _checkStatusName; }
            set { _checkStatusName = value; }
        }

        private string _relativeWords;
        public string RelativeWords
        {
            get { return _relativeWords; }
            set { _relativeWords = value; }
        }

        private string _memo;
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

    }

    #endregion

}
