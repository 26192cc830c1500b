/*
 * Defines two plain data shapes: a per-student log entry with card, notice type, record link and
 * parent name, and a class notification with title, content and a numeric creation time.
 */
using System.Security.Cryptography.X509Certificates;


using Newtonsoft.Json;

using System.Security.Cryptography;




namespace Interface.Persistence

{
    /// <summary>
    /// Unlike internal_notification_bs, this class has no base class.
    /// </summary>
    public  class dailylog_student
    {
        public long timestamp { get; set; }


        public string card { get; set; }


        public long notice_type { get; set; }


        /// <summary>
        /// child_id is a string, whereas the ids in the notification class are long.
        /// </summary>
        public string child_id { get; set; }


        public string record_url { get; set; }


        public string parent_name { get; set; }


    }

    public class internal_notification_bs : jsonBase

    {
        public long id { get; set; }





        public long class_id { get; set; }





        public string title { get; set; }





        public string content { get; set; }





        public long created_at { get; set; }


    }
}
