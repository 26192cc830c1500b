/*
 * Links one user to one privilege by their long ids, with a memo; the type itself does not stop
 * the same user and privilege pair appearing in several instances.
 */
namespace Interface.Persistence
{
    public class user_privilege : jsonBase
    {
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _user_id;

        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private long _privilege_id;

        public long privilege_id
        {
            get { return _privilege_id; }
            set { _privilege_id = value; }
        }
        private string _memo;

        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
    }
}
