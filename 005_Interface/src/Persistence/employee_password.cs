/*
 * Carries a password-change request for an employee: who it is for by id, phone, school and login
 * name, and the old and new passwords as plain strings.
 */
namespace Interface.Persistence
{
    public class employee_password : jsonBase
    {
        private string _employee_id;

        public string employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        private string _phone;

        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private long _school_id;

        public long school_id
        {
            get { return _school_id; }
            set { _school_id = value; }
        }
        /// <summary>
        /// Both passwords are held in string properties with public getters. Nothing here compares
        /// old_password with new_password or requires either to be set.
        /// </summary>
        private string _old_password;

        public string old_password
        {
            get { return _old_password; }
            set { _old_password = value; }
        }
        private string _login_name;

        public string login_name
        {
            get { return _login_name; }
            set { _login_name = value; }
        }

        private string _new_password;

        public string new_password
        {
            get { return _new_password; }
            set { _new_password = value; }
        }
    }
}
