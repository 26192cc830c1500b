// Tests of 007 SimServer: Server.StartServer hosts the WCF services of tests/App.config, called here over their bindings.
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using DALDEFEN.ClientBiz;
using Interface.Persistence;
using Interface.ServiceInterface;
using Newtonsoft.Json;
using SimServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the host once for the whole test run, loading the caches of classes, students and
    /// employees and the client manager before the services are hosted, and then calls the services
    /// as their clients would. The tablet test reads the HTTP JSON endpoint, and the swipe test
    /// subscribes over a duplex TCP channel, reports a swipe through the door service and waits for
    /// the broadcast. Other test classes create SimServerTests only to make sure the services are
    /// running.
    /// </summary>
    [Collection("Cloud")]
    public class SimServerTests
    {
        /// <summary>
        /// Set once the services are up; xUnit builds a new instance for each test, and without
        /// this flag the constructor would host the ports again.
        /// </summary>
        static bool started;

        public SimServerTests(CloudFixture cloud)
        {
            // The lock keeps two constructors from starting the host at the same time.
            lock (typeof(SimServerTests))
            {
                if (started) return;
                // the start order of frmNewMain_Load
                CommonBiz.InitTotalClass();
                CommonBiz.InitTotalStudent();
                CommonBiz.InitTotalEmployee();
                ClientManager.Init();
                // The subscribe handlers are set before the services are hosted, so the first
                // Subscribe call already reaches ClientManager.
                WCFSubscriptionService.SetHandler(ClientManager.OnSubscribe, ClientManager.OnUnsubscribe);
                Server.StartServer();
                RealtimeManager.StartRealtime();
                started = true;
            }
        }

        static NetTcpBinding Tcp()
        {
            // The size limit is raised from WCF's default of 65536 bytes, so large replies are not
            // rejected.
            return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
        }

        [Fact]
        public void TabletApi_ListsTheCloudClasses()
        {
            string json = new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://127.0.0.1:8090/WCFServiceAndroid/GetClassList");
            List<ClassInfoAndroid> classes = JsonConvert.DeserializeObject<List<ClassInfoAndroid>>(json);
            Assert.Contains(classes, c => c.ClassSysNO == "1" && c.ClassName == "小一班");
            Assert.Contains(classes, c => c.ClassSysNO == "3" && c.ClassName == "大一班");
        }

        class Subscriber : IBroadcastCallBack
        {
            /// <summary>
            /// Received is set before the event, so the waiting test reads the broadcast once
            /// WaitOne returns.
            /// </summary>
            public Broadcaster Received;
            public ManualResetEvent Arrived = new ManualResetEvent(false);
            public void OnBroadcast(Broadcaster broadcaster) { Received = broadcaster; Arrived.Set(); }
            public void NotifiedFromServer(string Message) { }
            public void Test(string TestMessage) { }
        }

        [Fact]
        public void Subscriber_ReceivesTheSwipeOfADoor()
        {
            Subscriber subscriber = new Subscriber();
            ISubscriptionService subscription = new DuplexChannelFactory<ISubscriptionService>(new InstanceContext(subscriber), Tcp(),
                "net.tcp://127.0.0.1:8100/WCFSubscriptionService").CreateChannel();
            // The subscription is made before the swipe, so the broadcast has a listener.
            subscription.Subscribe(new ServiceSubscriber { IPAddress = "127.0.0.1", UserID = "41", UserName = "door display" });

            // an XG door reports a swipe of the mother's card
            IAGNewHostService door = new ChannelFactory<IAGNewHostService>(Tcp(), "net.tcp://127.0.0.1:8104/WCFAGNewHostService").CreateChannel();
            // The card number is seeded for the parent; the service must answer "ok".
            Assert.Equal("ok", door.SendRealTime("0001000001", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), string.Empty, "127.0.0.1"));

            // Waits at most 30 seconds for the broadcast, which arrives on another thread.
            Assert.True(subscriber.Arrived.WaitOne(30000));
            Assert.Equal(AppEnum.BroadcastType.CardEvent, subscriber.Received.BroadcastType);
            CardEvent swipe = (CardEvent)subscriber.Received.Content;
            Assert.Equal("0001000001", swipe.CardRecord.CardNumber);
            Assert.Equal("王芳", swipe.CardHolder.Name);
            // The broadcast carries the card number, the card holder and the holder's child, read
            // from the loaded caches.
            Assert.Equal("王小明", swipe.Student.Name);
        }
    }
}
