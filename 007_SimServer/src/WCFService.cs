/*
 * Declares the delegate types that report a ServiceSubscriber subscribing, with its broadcast
 * callback, or unsubscribing.
 */
using System.ServiceModel;

using Interface.ServiceInterface;
using Interface.Persistence;

using System.Net.Sockets;
using Interface;
using DALDEFEN.ClientBiz;
using DALDEFEN.ClientBiz.Attendance;
using VELLENO.Common;

namespace SimServer
{
    public delegate void OnSubscribe(ServiceSubscriber subscriber, IBroadcastCallBack callback);
    public delegate void OnUnsubscribe(ServiceSubscriber subscriber);
}
