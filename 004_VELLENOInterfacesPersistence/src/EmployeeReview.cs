/*
 * Records one review entry for an employee: its own key, the employee's key, the review type as
 * both key and name, a time and free-text content.
 */
namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class EmployeeReview
    {
        private string _sysNO;
        public string SysNO
        {
            get { return _sysNO; }
            set { _sysNO = value; }
        }

        private string _employeeSysNO;
        public string EmployeeSysNO
        {
            get { return _employeeSysNO; }
            set { _employeeSysNO = value; }
        }

        /// <summary>
        /// The type key and the type name are set separately and never synced here, so setting one
        /// leaves the other as it was.
        /// </summary>
        private string _reviewTypeSysNO;
        public string ReviewTypeSysNO
        {
            get { return _reviewTypeSysNO; }
            set { _reviewTypeSysNO = value; }
        }

        private string _reviewTypeName;
        public string ReviewTypeName
        {
            get { return _reviewTypeName; }
            set { _reviewTypeName = value; }
        }

        /// <summary>
        /// ReviewTime is a string, so no date format is enforced, and sorting by it orders text
        /// rather than moments in time.
        /// </summary>
        private string _reviewTime;
        public string ReviewTime
        {
            get { return _reviewTime; }
            set { _reviewTime = value; }
        }

        private string _reviewContent;
        public string ReviewContent
        {
            get { return _reviewContent; }
            set { _reviewContent = value; }
        }
    }

    #endregion

}
