/*
 * Describes one shift by its time window and name, and holds lists of WorkShift_User and
 * WorkShift_Date entries, each of which carries a base_id.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    /// <summary>
    /// 班次
    /// </summary>
    public class WorkShift : jsonBase
    {
        /// <summary>
        /// Unlike the immune types, id is not added to IgnoreList here.
        /// </summary>
        private long idField;
        private string start_timeField;
        private string end_timeField;
        private long is_same_dayField;
        private string shift_nameField;
        private List<WorkShift_User> UserListField;
        private List<WorkShift_Date> DateListField;

        /// <summary>
        /// Only the two list names go into the inherited IgnoreList. The lists themselves are not
        /// created, so both start null until a caller assigns them.
        /// </summary>
        public WorkShift()
        {
            IgnoreList.Add("UserList");
            IgnoreList.Add("DateList");
        }

        public long id
        {
            get { return idField; }
            set { idField = value; }
        }

        /// <summary>
        /// start_time and end_time are plain strings with no format check.
        /// </summary>
        public string start_time
        {
            get { return start_timeField; }
            set { start_timeField = value; }
        }

        public string end_time
        {
            get { return end_timeField; }
            set { end_timeField = value; }
        }

        /// <summary>
        /// is_same_day is a long, not a bool, so what each value means is left to the code that
        /// sets and reads it.
        /// </summary>
        public long is_same_day
        {
            get { return is_same_dayField; }
            set { is_same_dayField = value; }
        }

        public string shift_name
        {
            get { return shift_nameField; }
            set { shift_nameField = value; }
        }

        public List<WorkShift_User> UserList
        {
            get { return UserListField; }
            set { UserListField = value; }
        }

        public List<WorkShift_Date> DateList
        {
            get { return DateListField; }
            set { DateListField = value; }
        }
    }

}
