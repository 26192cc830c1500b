/*
 * Describes one medicine entry for a student and class as eight string members, laid out for
 * data-contract serialization in a fixed order.
 */
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Runtime.Serialization;

namespace Interface.Persistence
{
    /// <summary>
    /// With [DataContract], data-contract serializers include only the members marked [DataMember],
    /// and Order 0 to 7 fixes the order they are written in.
    /// </summary>
    [DataContract]
    public class MedicineInfoAndroid
    {
        /// <summary>
        /// The SysNO identifiers are kept as strings, so no numeric format is checked here.
        /// </summary>
        [DataMember(Order = 0)]
        public string StudentSysNO
        {
            get;
            set;
        }
        [DataMember(Order = 1)]
        public string StudentName
        {
            get;
            set;
        }
        [DataMember(Order = 2)]
        public string ClassSysNO
        {
            get;
            set;
        }
        [DataMember(Order = 3)]
        public string ClassName
        {
            get;
            set;
        }
        [DataMember(Order = 4)]
        public string MedicineSysNO
        {
            get;
            set;
        }
        [DataMember(Order = 5)]
        public string MedicineName
        {
            get;
            set;
        }
        /// <summary>
        /// CreateTime is a string, not a DateTime, so no date parsing or validation happens on
        /// assignment.
        /// </summary>
        [DataMember(Order = 6)]
        public string CreateTime
        {
            get;
            set;
        }
        [DataMember(Order = 7)]
        public string Memo
        {
            get;
            set;
        }
    }
}
