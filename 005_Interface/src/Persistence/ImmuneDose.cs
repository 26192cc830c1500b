/*
 * Describes one immune entry by id, name and memo on a jsonBase subtype; ImmuneRecord_bs holds one
 * as its immune property.
 */
namespace Interface.Persistence
{
    public class ImmuneDose:jsonBase
    {
        private long idField;
        private string nameField;
        private string memoField;

        /// <summary>
        /// Adds "id" to the inherited IgnoreList and sets name and memo to empty strings, so a new
        /// instance starts with empty text rather than null, while id stays 0.
        /// </summary>
        public ImmuneDose()
        {
            IgnoreList.Add("id");

            this.name = string.Empty;
            this.memo = string.Empty;
        }

        public long id
        {
            get{ return idField; }
            set { idField = value; }
        }

        public string name
        {
            get{ return nameField; }
            set { nameField = value; }
        }

        public string memo
        {
            get { return memoField; }
            set { memoField = value; }
        }
    }
}
