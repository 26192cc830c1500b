/*
 * Describes one immune record by its id, name, description, sub id, sub name, memo and created_at,
 * plus a nested ImmuneDose and a list of ImmuneStudent entries. The constructor fills in the
 * nested object and the list, so callers can set dose fields or add students at once without null
 * checks.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class ImmuneRecord_bs : jsonBase
    {
        private long idField;
        private string nameField;
        private string descriptionField;
        private long sub_idField;
        private string sub_nameField;
        private string memoField;
        private long created_atField;
        private ImmuneDose immuneField;
        private List<ImmuneStudent> studentsField;

        /// <summary>
        /// Each instance gets its own new ImmuneDose and list, and the ImmuneDose constructor in
        /// turn adds "id" to that dose's own IgnoreList.
        /// </summary>
        public ImmuneRecord_bs()
        {
            // Three names go into the inherited IgnoreList before any property is set.
            IgnoreList.Add("id");
            IgnoreList.Add("studentList");
            IgnoreList.Add("sub_id");

            this.immune = new ImmuneDose();
            this.students = new List<ImmuneStudent>();
        }

        public long id
        {
            get { return idField; }
            set { idField = value; }
        }

        public string name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        public string description
        {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        public long sub_id
        {
            get { return sub_idField; }
            set { sub_idField = value; }
        }

        public string sub_name
        {
            get{ return sub_nameField; }
            set{ sub_nameField = value; }
        }

        public string memo
        {
            get { return memoField; }
            set { memoField = value; }
        }

        /// <summary>
        /// created_at is a long rather than a DateTime, so its unit and starting point come from
        /// whoever sets it; the constructor leaves it at 0.
        /// </summary>
        public long created_at
        {
            get { return created_atField; }
            set { created_atField = value; }
        }

        /// <summary>
        /// Assigning null to immune or students replaces the instances the constructor made, so
        /// code reading them can still meet null.
        /// </summary>
        public ImmuneDose immune
        {
            get { return immuneField; }
            set { immuneField = value; }
        }

        public List<ImmuneStudent> students
        {
            get { return studentsField; }
            set { studentsField = value; }
        }
    }
}
