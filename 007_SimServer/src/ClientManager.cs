/*
 * Keeps a static list of client broadcast callback channels and pushes server messages to them.
 * Init creates the list and registers SendCallbackToClient_Broadcast with BroadcasterManager, and
 * OnSubscribe adds channels through Add. Each send method snapshots the list. A channel whose call
 * throws is removed and the error is logged. Init must run before Add or any send, because the
 * list is null until then.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Interface.ServiceInterface;
using Interface.Persistence;
using VELLENO.Common;

namespace SimServer
{
    public class ClientManager
    {
        /// <summary>
        /// Created by Init, so each Init call also discards every earlier subscriber; Add and
        /// RemoveCallback change it only while holding SyncObj.
        /// </summary>
        private static List<IBroadcastCallBack> callBackList;
        public static readonly object SyncObj = new object();

        static ClientManager()
        {
        }

        public static void Init()
        {
            callBackList = new List<IBroadcastCallBack>();
            BroadcasterManager.SetHandler(new BroadcasterManager.BroadcastDelegate(SendCallbackToClient_Broadcast));
        }

        public static void Add(ServiceSubscriber subscriber, IBroadcastCallBack callback)
        {
            // A channel already in the list is not added again, so a client that subscribes twice
            // still receives each broadcast once.
            if (!callBackList.Contains(callback))
            {
                lock (SyncObj)
                {
                    callBackList.Add(callback);
                }
            }
        }

        /// <summary>
        /// 删除客户端回调
        /// </summary>
        /// <param name="callback"></param>
        private static void RemoveCallback(IBroadcastCallBack callback)
        {
            if (callBackList.Contains(callback))
            {
                lock (SyncObj)
                {
                    callBackList.Remove(callback);
                }
            }
        }

        /// <summary>
        /// 广播委托--服务器广播
        /// </summary>
        /// <param name="broadcaster"></param>
        public static void SendCallbackToClient_Broadcast(Broadcaster broadcaster)
        {
            if (callBackList.Count > 0)
            {
                // The send loop works on a copy, so RemoveCallback calls from failing channels
                // never change the collection being enumerated.
                IBroadcastCallBack[] callBack = callBackList.ToArray();
                foreach (IBroadcastCallBack channel in callBack)
                {
                    // Each channel gets its own pool work item, so a slow or timed-out client does
                    // not hold up the others, and the method returns before any delivery has
                    // finished.
                    ThreadPool.QueueUserWorkItem(delegate(object a)
                    {
                        try
                        {
                            channel.OnBroadcast(broadcaster);
                        }
                            //连接超时
                        catch (Exception ex)
                        {
                            // The channel is dropped for good; that client receives nothing more
                            // until it subscribes again.
                            RemoveCallback(channel);
                            LogManager.WriteLog(ex);
                        }
                    });
                }
            }

        }

        /// <summary>
        /// 广播委托--服务器广播
        /// </summary>
        /// <param name="Message"></param>
        public static void SendCallbackToClient_NotifiedFromServer(string Message)
        {
            if (callBackList.Count > 0)
            {
                IBroadcastCallBack[] callBack = callBackList.ToArray();
                foreach (IBroadcastCallBack channel in callBack)
                {
                    try
                    {
                        // Unlike the broadcast path, these calls run one after another on the
                        // caller's thread, so a channel that blocks delays every channel after it.
                        channel.NotifiedFromServer(Message);
                    }
                        //连接超时
                    catch (Exception ex)
                    {
                        RemoveCallback(channel);
                        LogManager.WriteLog(ex);
                    }
                }
            }
        }
        public static void SendCallbackToClient_Test(string TestMessage)
        {
        }


        public static void OnSubscribe(ServiceSubscriber subscriber, IBroadcastCallBack callback)
        {
            // Add stores only the callback; the subscriber is not kept anywhere.
            Add(subscriber, callback);
        }

        /// <summary>
        /// The callback list is left unchanged here; a channel leaves it only when a call to it
        /// throws.
        /// </summary>
        public static void OnUnsubscribe(ServiceSubscriber subscriber)
        {
        }
    }
}
