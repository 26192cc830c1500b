/*
 * Stores one health history entry for a student: the entry's key, the student's key and name, a
 * title, free-text content and a record time, all as plain strings.
 */
namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// There is no constructor, so every property starts as null until it is set.
    /// </summary>
    public class HealthPast
    {
        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _studentSysNO;
        public string StudentSysNO
        {
            get { return _studentSysNO; }
            set { _studentSysNO = value; }
        }

        /// <summary>
        /// StudentName is kept next to StudentSysNO, and nothing here keeps the two consistent if
        /// either one changes.
        /// </summary>
        private string _studentName;
        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        private string _healthTitle;
        public string HealthTitle
        {
            get { return _healthTitle; }
            set { _healthTitle = value; }
        }

        private string _healthContent;
        public string HealthContent
        {
            get { return _healthContent; }
            set { _healthContent = value; }
        }

        private string _recordTime;
        public string RecordTime
        {
            get { return _recordTime; }
            set { _recordTime = value; }
        }


    }
}
