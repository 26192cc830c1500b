/*
 * Links a class to an employee and a teacher role, holding each key beside a readable name as five
 * plain string properties. There is no constructor, so all of them start null, and every setter
 * stores its value unchanged with no checks.
 */
namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class ClassTeacherRole
    {
        private string _classSysNO;
        public string ClassSysNO
        {
            get { return _classSysNO; }
            set { _classSysNO = value; }
        }

        private string _employeeSysNO;
        public string EmployeeSysNO
        {
            get { return _employeeSysNO; }
            set { _employeeSysNO = value; }
        }

        /// <summary>
        /// EmployeeDisplayName and TeacherRoleName are kept apart from EmployeeSysNO and
        /// TeacherRoleSysNO, and nothing here updates a name when its key changes.
        /// </summary>
        private string _employeeDisplayName;
        public string EmployeeDisplayName
        {
            get { return _employeeDisplayName; }
            set { _employeeDisplayName = value; }
        }

        private string _teacherRoleSysNO;
        public string TeacherRoleSysNO
        {
            get { return _teacherRoleSysNO; }
            set { _teacherRoleSysNO = value; }
        }

        private string _teacherRoleName;
        public string TeacherRoleName
        {
            get { return _teacherRoleName; }
            set { _teacherRoleName = value; }
        }

    }

    #endregion

}
