/*
 * Pairs a broadcast type with its content; the content starts null and is filled in afterwards
 * through its property.
 */
using static Interface.Persistence.AppEnum;

namespace Interface.Persistence
{
    public class Broadcaster
    {
        private BroadcastType _BroadcastType;

        public BroadcastType BroadcastType
        {
            get { return _BroadcastType; }
            set { _BroadcastType = value; }
        }

        private BoradcastContent _Content;

        public BoradcastContent Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        public Broadcaster()
        {
            Content = null;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Content is cleared before the type is
        /// stored.
        /// </summary>
        public Broadcaster(BroadcastType BroadcastType) : this()
        {
            this.BroadcastType = BroadcastType;
        }
    }

}
