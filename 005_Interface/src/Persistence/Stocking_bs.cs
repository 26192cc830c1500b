/*
 * Models one stock-in or stock-out slip: its type, invoice type and name, serial number, creator,
 * employee, counterpart, memo, update time, and the goods lines held as StockingItem_bs objects.
 * All members are get/set pairs over private fields without checks. The class inherits from
 * jsonBase and computes nothing from its values.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    /// <summary>
    /// 后台_进出货单
    /// </summary>
    public class Stocking_bs : jsonBase
    {
        long _id;
        /// <summary>
        /// type and invoice_type are bare longs; the codes they take are not listed or limited
        /// here.
        /// </summary>
        long _type;
        long _invoice_type;
        string _invoice_name;
        /// <summary>
        /// serial_number is text and sn_base is a separate long. This class does not build one from
        /// the other, so the caller must set both.
        /// </summary>
        string _serial_number;
        long _sn_base;
        /// <summary>
        /// creator is a name string while employee_id is a numeric id, and the two are filled
        /// independently.
        /// </summary>
        string _creator;
        /// <summary>
        /// updated_at is a long whose unit is not fixed by this class.
        /// </summary>
        long _updated_at;
        long _employee_id;
        long _warehouse_id;
        string _memo;
        /// <summary>
        /// items is null until assigned, so a new slip has no list. Each line also carries its own
        /// stocking_id, which is not kept in step with id here.
        /// </summary>
        List<StockingItem_bs> _items;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 进出仓类型
        /// </summary>
        public long type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// 发票类型
        /// </summary>
        public long invoice_type
        {
            get { return _invoice_type; }
            set { _invoice_type = value; }
        }
        /// <summary>
        /// 发票名
        /// </summary>
        public string invoice_name
        {
            get { return _invoice_name; }
            set { _invoice_name = value; }
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        public long sn_base
        {
            get { return _sn_base; }
            set { _sn_base = value; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string creator
        {
            get { return _creator; }
            set { _creator = value; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public long updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }
        /// <summary>
        /// 员工ID
        /// </summary>
        public long employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        /// <summary>
        /// 来往方ID
        /// </summary>
        public long warehouse_id
        {
            get { return _warehouse_id; }
            set { _warehouse_id = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        /// <summary>
        /// 进出仓货物列表
        /// </summary>
        public List<StockingItem_bs> items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
