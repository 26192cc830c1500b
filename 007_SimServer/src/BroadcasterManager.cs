/*
 * Holds a single static BroadcastDelegate slot; SetHandler overwrites it instead of combining
 * handlers, and Broadcast stays null until SetHandler has run.
 */
using Interface.Persistence;

namespace SimServer
{
    /// <summary>
    /// 广播管理者
    /// </summary>
    public class BroadcasterManager
    {
        public delegate void BroadcastDelegate(Broadcaster broadcaster);
        public static BroadcastDelegate Broadcast;

        /// <summary>
        /// 装入广播者
        /// </summary>
        /// <param name="_Broadcast"></param>
        public static void SetHandler(BroadcastDelegate _Broadcast)
        {
            Broadcast = _Broadcast;
        }
    }
}
