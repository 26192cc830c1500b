/*
 * A per-call WCF service for AG terminals. SendRealTime forwards the card number, time, picture
 * text and IP to LanleDorHostManager and answers "ok". The other operations are an empty
 * availability check and a fixed test string. Requests get fresh instances and may run in
 * parallel.
 */
using System.ServiceModel;
using Interface.ServiceInterface;
using Interface.Persistence;
using VELLENO.Common;

namespace SimServer
{
    /// <summary>
    /// AG新型路由器服务
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class WCFAGNewHostService : IAGNewHostService
    {
        #region IAGNewHostService 成员

        public void CheckServerAndDatabaseAvailable()
        {
        }

        public string SendRealTime(string CardNumber, string RecordTime, string RealPic, string IP)
        {
            // The reply is "ok" whenever LanleDorHostManager.SendRealTime returns without
            // throwing.
            LanleDorHostManager.SendRealTime(CardNumber, RecordTime, RealPic, IP);
            return "ok";
        }

        #endregion

        #region IAGNewHostService 成员


        public string TestString()
        {
            return "test123";
        }

        #endregion
    }
}
