/*
 * Defines a duplex WCF contract: clients subscribe or unsubscribe with a ServiceSubscriber and
 * receive calls on IBroadcastCallBack, which needs a binding that supports callbacks.
 */
using Interface.Persistence;
using System.ServiceModel;

namespace Interface.ServiceInterface
{
    /// <summary>
    /// ~订阅服务
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IBroadcastCallBack))]
    public interface ISubscriptionService
    {
        [OperationContract]
        void Subscribe(ServiceSubscriber subscriber);

        [OperationContract]
        void Unsubscribe(ServiceSubscriber subscriber);

        [OperationContract]
        string TestString();
    }
}
