/*
 * Holds one user entry for a shift: its own id, a base_id, a user_id and a user_type number.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// 班次_用户
    /// </summary>
    public class WorkShift_User : jsonBase
    {
        /// <summary>
        /// There is no constructor, so nothing is added to IgnoreList and all four numbers start at
        /// 0. user_type is a raw number with no enumeration behind it.
        /// </summary>
        private long idField;
        private long base_idField;
        private long user_idField;
        private long user_typeField;

        public long id
        {
            get { return idField; }
            set { idField = value; }
        }

        public long base_id
        {
            get { return base_idField; }
            set { base_idField = value; }
        }

        public long user_id
        {
            get { return user_idField; }
            set { user_idField = value; }
        }

        public long user_type
        {
            get { return user_typeField; }
            set { user_typeField = value; }
        }

    }
}
