/*
 * Holds one goods line of a stock-in or stock-out slip: the slip id, the goods and origin ids with
 * their names, the price, quality, unit, memo and subtotal. It stores values only, and no member
 * is computed from another.
 */
namespace Interface.Persistence
{
    public class StockingItem_bs : jsonBase
    {
        long _id;
        /// <summary>
        /// stocking_id links the line to a slip by id. When lines sit in Stocking_bs.items, nothing
        /// here makes this id equal the slip's id.
        /// </summary>
        long _stocking_id;
        /// <summary>
        /// goods_id and goods_name, like origin_id and origin_name, are stored side by side, so a
        /// name can disagree with its id unless the code that fills them keeps them in step.
        /// </summary>
        long _goods_id;
        string _goods_name;
        long _origin_id;
        string _origin_name;
        /// <summary>
        /// price and subtotal are strings while quality is a long, so the class never multiplies
        /// them. For price "2.50" and quality 4, subtotal holds whatever the caller wrote; it reads
        /// "10.00" only if it was set that way.
        /// </summary>
        string _price;
        long _quality;
        string _unit;
        string _memo;
        string _subtotal;
        /// <summary>
        /// 进出仓货物记录id
        /// </summary>
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 进出仓单id
        /// </summary>
        public long stocking_id
        {
            get { return _stocking_id; }
            set { _stocking_id = value; }
        }
        /// <summary>
        /// 货物id
        /// </summary>
        public long goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        /// <summary>
        /// 货物名
        /// </summary>
        public string goods_name
        {
            get { return _goods_name; }
            set { _goods_name = value; }
        }
        /// <summary>
        /// 产地ID
        /// </summary>
        public long origin_id
        {
            get { return _origin_id; }
            set { _origin_id = value; }
        }
        /// <summary>
        /// 产地名
        /// </summary>
        public string origin_name
        {
            get { return _origin_name; }
            set { _origin_name = value; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public long quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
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
        /// 小计
        /// </summary>
        public string subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
    }
}
