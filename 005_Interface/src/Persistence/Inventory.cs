/*
 * Represents one stock entry: a goods item with its name and unit, the warehouse holding it, a
 * long count named quality, and created and updated values, all stored as given without checks.
 */
namespace Interface.Persistence
{
    public class Inventory : jsonBase
    {
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _goods_id;

        public long goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        private string _goods_name;

        public string goods_name
        {
            get { return _goods_name; }
            set { _goods_name = value; }
        }
        private long _warehouse_id;
        public long warehouse_id
        {
            get { return _warehouse_id; }
            set { _warehouse_id = value; }
        }
        /// <summary>
        /// created_at and updated_at are plain longs; nothing here keeps updated_at at or after
        /// created_at.
        /// </summary>
        private long _created_at;

        public long created_at
        {
            get { return _created_at; }
            set { _created_at = value; }
        }
        private long _updated_at;
        public long updated_at
        {
            get { return _updated_at; }
            set { _updated_at = value; }
        }

        /// <summary>
        /// quality is a long with no lower bound, so negative or zero values are accepted and
        /// stored unchanged.
        /// </summary>
        private long _quality;

        public long quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        private string _unit;

        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
    }
}
