/*
 * Records one feedback entry tying a class to a notification through notification_id, with its own
 * id and a numeric creation time.
 */
using System.Security.Cryptography.X509Certificates;


using Newtonsoft.Json;

using System.Security.Cryptography;



namespace Interface.Persistence

{
    public class internal_notification_feedback_bs : jsonBase

    {
        public long id { get; set; }





        public long class_id { get; set; }





        /// <summary>
        /// Only the number is stored; no notification object is kept here.
        /// </summary>
        public long notification_id { get; set; }





        public long created_at { get; set; }


    }
}
