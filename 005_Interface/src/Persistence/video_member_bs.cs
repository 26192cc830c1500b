/*
 * Holds an account and password for one member tied to a school, with a string id; the password is
 * kept as given in a public property, with no hashing or masking here.
 */
namespace Interface.Persistence
{
    public class video_member_bs : jsonBase
    { 
        private string _id;

        public string id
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
        private string _account;

        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        private string _password;

        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
