/*
 * A per-session duplex WCF service through which clients register for broadcasts. Subscribe takes
 * the caller's callback channel from OperationContext and passes it with the subscriber to the
 * handler set by SetHandler; Unsubscribe passes only the subscriber. The handlers are static and
 * called without a null check, so SetHandler must run before any client connects.
 */
using Interface.ServiceInterface;
using Interface.Persistence;
using System.ServiceModel;
using VELLENO.Common;
using System.Windows.Forms;

namespace SimServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Reentrant, UseSynchronizationContext = false)]
    public class WCFSubscriptionService : ISubscriptionService
    {
        private static OnSubscribe OnSubscribeHandler;
        private static OnUnsubscribe OnUnsubscribeHandler;
        public static void SetHandler(OnSubscribe _OnSubscribeHandler, OnUnsubscribe _OnUnsubscribeHandler)
        {
            // Both handlers are shared by every session, and a later SetHandler call replaces them
            // for all clients.
            OnSubscribeHandler = _OnSubscribeHandler;
            OnUnsubscribeHandler = _OnUnsubscribeHandler;
        }

        #region ISubscriptionService 成员
        public void Subscribe(ServiceSubscriber subscriber)
        {
            // The callback channel is only available while this call's OperationContext is active,
            // so it is captured here and handed on.
            IBroadcastCallBack MyCallBackChannel = OperationContext.Current.GetCallbackChannel<IBroadcastCallBack>();
            OnSubscribeHandler(subscriber, MyCallBackChannel);
        }

        public void Unsubscribe(ServiceSubscriber subscriber)
        {
            OnUnsubscribeHandler(subscriber);
        }

        public string TestString()
        {
            return "test123";
        }

        #endregion
    }

}
