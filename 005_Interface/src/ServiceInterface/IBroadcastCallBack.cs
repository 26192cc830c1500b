/*
 * Defines the callback operations a subscriber implements; ISubscriptionService binds it as its
 * CallbackContract.
 */
using Interface.Persistence;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Interface.ServiceInterface
{
    /// <summary>
    /// ~订阅回调
    /// </summary>
    [ServiceKnownType(typeof(CardEvent))]
    public interface IBroadcastCallBack
    {
        /// <summary>
        /// All three operations are one-way, so the server does not wait for the subscriber.
        /// CardEvent is registered as a known type so it can travel in these messages.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnBroadcast(Broadcaster broadcaster);

        [OperationContract(IsOneWay = true)]
        void NotifiedFromServer(string Message);

        [OperationContract(IsOneWay = true)]
        void Test(string TestMessage);
    }
}
