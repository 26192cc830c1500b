/*
 * Holds a camera's id, login details and hardware, plus a runtime ConnectStatus flag that starts
 * false.
 */
using System.Security.Cryptography.X509Certificates;


using Newtonsoft.Json;

using System.Security.Cryptography;



namespace Interface.Persistence

{
    public class camera : jsonBase

    {
        public long id { get; set; }





        public string account { get; set; }





        public string password { get; set; }





        public hardware hardware { get; set; }





        /// <summary>
        /// 连接状态
        /// </summary>

        public bool ConnectStatus = false;



        /// <summary>
        /// Adds "ConnectStatus" to IgnoreList, reached through the jsonBase base, on every new
        /// instance.
        /// </summary>
        public camera()

        {
            IgnoreList.Add("ConnectStatus");
        }
    }
}
