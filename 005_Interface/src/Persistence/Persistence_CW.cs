/*
 * Models a financial receipt for JSON exchange: FinancialReceipt_bs carries the header fields and
 * a list of FinancialReceiptItem_bs lines. Both constructors add property names to the IgnoreList
 * inherited from jsonBase after the base constructor has run, and the receipt constructor also
 * starts items as an empty list.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    /// <summary>
    /// 财务单据基础数据
    /// </summary>
    public class FinancialReceipt_bs:jsonBase
    {
        /// <summary>
        /// items starts as an empty list, so a new receipt can take Add calls at once; assigning
        /// null through the setter removes that guarantee.
        /// </summary>
        public FinancialReceipt_bs()
        {
            items = new List<FinancialReceiptItem_bs>();
            // The name is a plain string, so renaming the updated_at property will not update this
            // entry; the two must be kept matching by hand.
            IgnoreList.Add("updated_at");
        }

        private long _id;
        /// <summary>
        /// ID
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _serial_number;
        /// <summary>
        /// 单号
        /// </summary>
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }

        private long _payment_type;
        /// <summary>
        /// 支付方式
        /// </summary>
        public long payment_type
        {
            get { return _payment_type; }
            set { _payment_type = value; }
        }

        private long _sn_base;
        /// <summary>
        /// 是否基础信息
        /// </summary>
        public long sn_base
        {
            get { return _sn_base; }
            set { _sn_base = value; }
        }

        private string _creator;
        /// <summary>
        /// 创建人
        /// </summary>
        public string creator
        {
            get { return _creator; }
            set { _creator = value; }
        }

        /// <summary>
        /// A long rather than a DateTime, so the time unit and epoch are whatever the code filling
        /// it uses.
        /// </summary>
        private long _updated_at;
        /// <summary>
        /// 更新时间
        /// </summary>
        public long updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }


        private List<FinancialReceiptItem_bs> _items;
        /// <summary>
        /// 详细单据
        /// </summary>
        public List<FinancialReceiptItem_bs> items
        {
            get { return _items; }
            set { _items = value; }
        }

        private long _student_id;
        /// <summary>
        /// 学生ID
        /// </summary>
        public long student_id
        {
            get { return _student_id; }
            set { _student_id = value; }
        }
    }

    /// <summary>
    /// 详细单据
    /// </summary>
    public class FinancialReceiptItem_bs : jsonBase
    {
        /// <summary>
        /// Runs after the jsonBase constructor, so IgnoreList holds "Project" from the moment the
        /// item exists; as with updated_at, the entry is a plain string the compiler does not tie
        /// to any member.
        /// </summary>
        public FinancialReceiptItem_bs()
        {
            IgnoreList.Add("Project");
        }

        private long _id;
        /// <summary>
        /// ID
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private long _project_id;
        /// <summary>
        /// 项目ID
        /// </summary>
        public long project_id
        {
            get { return _project_id; }
            set { _project_id = value; }
        }

        private long _count;
        /// <summary>
        /// 数量
        /// </summary>
        public long count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// The amount is kept as a string, so any arithmetic on it needs parsing first, while count
        /// is a long.
        /// </summary>
        private string _sum_value;
        /// <summary>
        /// 金额
        /// </summary>
        public string sum_value
        {
            get { return _sum_value; }
            set { _sum_value = value; }
        }

        private string _reason;
        /// <summary>
        /// 原因
        /// </summary>
        public string reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

    }
}
