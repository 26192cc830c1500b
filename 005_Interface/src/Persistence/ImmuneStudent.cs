/*
 * Links one student to one immune record through long ids; these entries make up the students list
 * of ImmuneRecord_bs.
 */
namespace Interface.Persistence
{
    public class ImmuneStudent : jsonBase
    {
        private long idField;
        private long immune_idField;
        private long student_idField;

        /// <summary>
        /// Both "id" and "immune_id" go into the inherited IgnoreList, which leaves student_id as
        /// the only id not listed there.
        /// </summary>
        public ImmuneStudent()
        {
            IgnoreList.Add("id");
            IgnoreList.Add("immune_id");
        }

        public long id
        {
            get { return idField; }
            set { idField = value; }
        }

        public long immune_id
        {
            get { return immune_idField; }
            set { immune_idField = value; }
        }

        public long student_id
        {
            get { return student_idField; }
            set { student_idField = value; }
        }
    }
}
