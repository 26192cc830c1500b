/*
 * Describes a subscriber to a service by IP address, user id and user name, and is marked as a
 * data contract for serialization.
 */
using System.Runtime.Serialization;

namespace Interface.Persistence
{
    /// <summary>
    /// Under DataContract, only members marked DataMember are serialized, so any new property here
    /// needs that attribute too; the private fields are covered only through their marked
    /// properties.
    /// </summary>
    [DataContract]
    public class ServiceSubscriber
    {
        private string _IPAddress;
        private string _UserID;
        private string _UserName;

        [DataMember]
        public string IPAddress
        {
            get
            {
                return this._IPAddress;
            }
            set
            {
                this._IPAddress = value;
            }
        }

        [DataMember]
        public string UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
            }
        }

        [DataMember]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
            }
        }
    }
}
