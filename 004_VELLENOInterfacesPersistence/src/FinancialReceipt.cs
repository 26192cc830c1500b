/*
 * Models a payment receipt as a tree of three data classes: a FinancialReceipt owns a list of
 * FinancialReceiptItem lines and one FinancialReceiptPerson. Each item holds one FinancialProject,
 * and the person holds one Student. Each constructor creates its child objects, so a newly built
 * receipt already has an empty item list, a person and that person's Student ready to fill in.
 * Amounts and counts are stored as text, apart from SNBase, which is an int.
 */
using System.Collections.Generic;

namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// Header of one receipt; the item list and person are created by the constructor rather than
    /// supplied by the caller.
    /// </summary>
    public class FinancialReceipt
    {
        #region 变量

        private string _SysNO;
        private string _SerialNumber;
        private string _PayType;
        private string _PayTypeName;
        /// <summary>
        /// The only numeric field in the receipt and defaults to 0; it sits alongside SerialNumber,
        /// but nothing in this class builds one from the other.
        /// </summary>
        private int _SNBase;
        private string _Creator;
        private string _CreateTime;
        /// <summary>
        /// Stored as text and never recomputed here from the items' SUMValue, so keeping the two
        /// consistent is up to whoever fills them in.
        /// </summary>
        private string _TotalSUMValue;
        private List<FinancialReceiptItem> _ItemList;
        private FinancialReceiptPerson _Person;

        #endregion

        #region 属性

        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        public string PayType
        {
            get { return _PayType; }
            set { _PayType = value; }
        }
        public string PayTypeName
        {
            get { return _PayTypeName; }
            set { _PayTypeName = value; }
        }
        public int SNBase
        {
            get { return _SNBase; }
            set { _SNBase = value; }
        }
        public string Creator
        {
            get { return _Creator; }
            set { _Creator = value; }
        }
        public string CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }
        public string TotalSUMValue
        {
            get { return _TotalSUMValue; }
            set { _TotalSUMValue = value; }
        }
        /// <summary>
        /// The setter replaces the whole list, so assigning null undoes the empty list the
        /// constructor created.
        /// </summary>
        public List<FinancialReceiptItem> ItemList
        {
            get { return _ItemList; }
            set { _ItemList = value; }
        }
        public FinancialReceiptPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        #endregion

        /// <summary>
        /// Creating ItemList and Person here lets callers add items or set Person fields straight
        /// away without a null check.
        /// </summary>
        public FinancialReceipt()
        {
            ItemList = new List<FinancialReceiptItem>();
            Person = new FinancialReceiptPerson();
        }
    }

    /// <summary>
    /// One line of a receipt; Count and SUMValue are text, and no code here multiplies or totals
    /// them.
    /// </summary>
    public class FinancialReceiptItem
    {
        #region 变量
        private string _SysNO;
        private string _Count;
        private string _SUMValue;
        private string _Reason;
        private FinancialProject _Project;
        #endregion

        #region 属性

        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        public string SUMValue
        {
            get { return _SUMValue; }
            set { _SUMValue = value; }
        }
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }
        public FinancialProject Project
        {
            get { return _Project; }
            set { _Project = value; }
        }

        #endregion

        /// <summary>
        /// Every item starts with its own FinancialProject instance, so items never share one
        /// unless a caller assigns the same object to several.
        /// </summary>
        public FinancialReceiptItem()
        {
            Project = new FinancialProject();
        }
    }

    /// <summary>
    /// The party a receipt is issued for, carrying grade identifiers next to a nested Student
    /// object.
    /// </summary>
    public class FinancialReceiptPerson
    {
        #region 变量

        private string _SysNO;
        private string _GradeSysNO;
        private string _GradeName;
        private Student _Student;

        #endregion

        #region 属性

        public string SysNO
        {
            get { return _SysNO; }
            set { _SysNO = value; }
        }
        public string GradeSysNO
        {
            get { return _GradeSysNO; }
            set { _GradeSysNO = value; }
        }
        public string GradeName
        {
            get { return _GradeName; }
            set { _GradeName = value; }
        }
        public Student Student
        {
            get { return _Student; }
            set { _Student = value; }
        }

        #endregion

        /// <summary>
        /// Creates a fresh Student so Person.Student can be filled in directly after the receipt is
        /// constructed.
        /// </summary>
        public FinancialReceiptPerson()
        {
            Student = new Student();
        }
    }
}
