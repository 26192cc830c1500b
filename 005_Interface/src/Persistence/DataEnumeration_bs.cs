/*
 * Describes one named, typed entry tied to a school, with a numeric id and created_at value plus a
 * separate Title, and inherits whatever shared behaviour jsonBase provides.
 */
namespace Interface.Persistence
{
    public class DataEnumeration_bs : jsonBase
    {
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _school_id;

        public long school_id
        {
            get { return _school_id; }
            set { _school_id = value; }
        }
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _type;

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private long _created_at;

        public long created_at
        {
            get { return _created_at; }
            set { _created_at = value; }
        }


        /// <summary>
        /// Title is declared apart from the lower-case fields and has no link to name; setting one
        /// does not change the other.
        /// </summary>
        private string _Title;

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
    }
}
