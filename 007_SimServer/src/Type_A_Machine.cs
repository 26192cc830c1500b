/*
 * Holds one machine's name, address, port, system number, camera channel and connection flag as
 * read/write properties marked for data contract serialization.
 */
using System.Runtime.Serialization;

namespace SimServer
{
    /// <summary>
    /// Only the properties marked DataMember are serialized; the private backing fields are not.
    /// </summary>
    [DataContract]
    public class Type_A_Machine
    {
        private string _Name;
        private string _IP;
        /// <summary>
        /// Port is kept as a string, so no range or format check happens on assignment.
        /// </summary>
        private string _Port;
        private string _SysNO;
        private string _CameraChannelNO;
         [DataMember]
        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }

        [DataMember]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        [DataMember]
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        [DataMember]
        public string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// A newly constructed instance reports false until this is set.
        /// </summary>
        [DataMember]
        public bool ConnectStatus
        {
            get { return _ConnectStatus; }
            set { _ConnectStatus = value; }
        }
        [DataMember]
        public string CameraChannelNO
        {
            get { return _CameraChannelNO; }
            set { _CameraChannelNO = value; }
        }

        private bool _ConnectStatus = false;
    }
}
