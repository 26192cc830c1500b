/*
 * Holds one date entry for a shift: a base_id, a date kept as text and a shift_status number.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// 班次_日期
    /// </summary>
    public class WorkShift_Date : jsonBase
    {
        /// <summary>
        /// It has no constructor and no id of its own, so nothing is added to IgnoreList and date
        /// starts null.
        /// </summary>
        private long base_idField;
        private string dateField;
        private long shift_statusField;

        public long base_id
        {
            get { return base_idField; }
            set { base_idField = value; }
        }

        public string date
        {
            get { return dateField; }
            set { dateField = value; }
        }

        public long shift_status
        {
            get { return shift_statusField; }
            set { shift_statusField = value; }
        }
    }
}
