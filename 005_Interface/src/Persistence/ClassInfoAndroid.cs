/*
 * Describes a class and its students for a data-contract serializer. Only the three properties
 * marked DataMember are written, in the given Order: ClassSysNO, ClassName, StudentList. The
 * backing fields carry no attribute and are not serialized themselves.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Interface.Persistence
{
    [DataContract]
    public class ClassInfoAndroid
    {
        string ClassSysNO_A16;

        [DataMember(Order = 00)]
        public string ClassSysNO
        {
            get { return ClassSysNO_A16; }
            set { ClassSysNO_A16 = value; }
        }
        string ClassName_A41;

        [DataMember(Order = 01)]
        public string ClassName
        {
            get { return ClassName_A41; }
            set { ClassName_A41 = value; }
        }
        /// <summary>
        /// StudentList is null until assigned, so a new object has no list to add students to.
        /// </summary>
        List<StudentInfoAndroid> StudentList_A43;

        [DataMember(Order = 02)]
        public List<StudentInfoAndroid> StudentList
        {
            get { return StudentList_A43; }
            set { StudentList_A43 = value; }
        }
    }
}
