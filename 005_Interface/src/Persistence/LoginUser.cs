/*
 * Holds the profile of a logged-in account as plain auto-properties with no base class and no
 * behavior, so every member stays at its default (null or 0) until assigned.
 */
using System.Security.Cryptography.X509Certificates;




namespace Interface.Persistence

{
    public class LoginUser

    {
        /// <summary>
        /// id is text while uid is a number; they are separate properties and nothing here converts
        /// one into the other.
        /// </summary>
        public string id { get; set; }





        public long uid { get; set; }





        public string name { get; set; }



        public string phone { get; set; }





        /// <summary>
        /// gender and status are bare long codes; no range or meaning is checked here, so any value
        /// is accepted.
        /// </summary>
        public long gender { get; set; }





        public string workgroup { get; set; }





        public string workduty { get; set; }





        public string portrait { get; set; }





        public string birthday { get; set; }





        public long school_id { get; set; }





        public string login_name { get; set; }





        public long timestamp { get; set; }





        public string privilege_group { get; set; }





        public long status { get; set; }





        public long created_at { get; set; }





        public string password { get; set; }
    }
}
