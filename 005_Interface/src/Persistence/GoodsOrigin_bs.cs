/*
 * Holds one goods-origin record as a jsonBase subclass whose five properties each read and write
 * their own private field, with no checks or defaults beyond the C# ones.
 */
namespace Interface.Persistence
{
    /// <summary>
    /// 食品来源数据模型
    /// </summary>
    public class GoodsOrigin_bs:jsonBase
    {
        private long _id;
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// A long like id, so it reads 0 until set, since no constructor assigns it.
        /// </summary>
        private long _warehouse_id;
        public long warehouse_id
        {
            get { return _warehouse_id; }
            set { _warehouse_id = value; }
        }

        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _short_name;
        public string short_name
        {
            get { return _short_name; }
            set { _short_name = value; }
        }

        private string _memo;
        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        
        
    }

}
