// Stand-in for an XG door terminal (LanleDor, hardware machine_type 4), as SimServer.LanleDorDoorService drives it: it
// hosts IAGNewDoorService on net.tcp://127.0.0.1:8101/WCFAGNewDoorService/ (security None), keeps the card table that
// DownloadUserInfo gives it, hands its swipe records back on UploadRecordInfo, keeps the menu (cook/cook.xml) of the
// resource zip it takes, refusing a resource that is no zip as a server-side error, and sends each card number typed on
// its input with a generated JPEG to the program's IAGNewHostService.SendRealTime (net.tcp, at the address the connect
// gave it).
// Usage: XGDoor [program's WCFAGNewHostService port=8104]
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using Interface.Persistence;
using Interface.ServiceInterface;

namespace XGDoorStub
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class XGDoor : IAGNewDoorService
    {
        /// <summary>The door's own address, where it listens and which it reports with each swipe.</summary>
        const string Self = "127.0.0.1";
        readonly int hostPort;
        ServiceHost host;
        /// <summary>The program's address from the last connect; null when disconnected.</summary>
        public string Server;
        /// <summary>The card table of the last DownloadUserInfo.</summary>
        public DataTable People;
        /// <summary>The swipes not yet handed back (CardNumber, RealPic, RecordTime).</summary>
        public readonly DataTable Records = new DataTable("Record") { Columns = { "CardNumber", "RealPic", "RecordTime" } };
        public string Account;
        /// <summary>The cook/cook.xml of the last resource zip; null when it held none.</summary>
        public string Menu;

        public static void Main(string[] args)
        {
            XGDoor door = Start(args.Length > 0 ? int.Parse(args[0]) : 8104);
            Console.WriteLine("XG door stand-in on net.tcp://127.0.0.1:8101/WCFAGNewDoorService/; type a card number to swipe it");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                try { Console.WriteLine(door.Swipe(line.Trim())); }
                catch (Exception e) { Console.WriteLine("swipe not sent: " + e.Message); }
            }
        }

        public static XGDoor Start(int hostPort)
        {
            XGDoor door = new XGDoor(hostPort);
            door.host = new ServiceHost(door);
            door.host.AddServiceEndpoint(typeof(IAGNewDoorService), Binding(), "net.tcp://" + Self + ":8101/WCFAGNewDoorService/");
            door.host.Open();
            return door;
        }

        XGDoor(int hostPort)
        {
            this.hostPort = hostPort;
        }

        public void Stop()
        {
            host.Close();
        }

        static NetTcpBinding Binding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return binding;
        }

        IAGNewHostService Host()
        {
            return new ChannelFactory<IAGNewHostService>(Binding(), "net.tcp://" + Server + ":" + hostPort + "/WCFAGNewHostService").CreateChannel();
        }

        static LanleDorResult Fail(AppEnum.LanleDorErrorType type)
        {
            return new LanleDorResult { Status = false, Host = AppEnum.LanleDorErrorHost.DoorError, ErrorType = type };
        }

        /// <summary>The door checks that it reaches the program at the address it was given.</summary>
        public LanleDorResult Connect(string IP)
        {
            Server = IP;
            try
            {
                Host().TestString();
                Console.WriteLine("connected: " + IP);
                return new LanleDorResult();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Server = null;
                return Fail(AppEnum.LanleDorErrorType.ServerIPIncorrect);
            }
        }

        public LanleDorResult Disconnect()
        {
            Server = null;
            return new LanleDorResult();
        }

        public LanleDorResult SyncTime(DateTime Time)
        {
            Console.WriteLine("time: " + Time);
            return new LanleDorResult();
        }

        public LanleDorResult DeleteUserInfo()
        {
            People = null;
            return new LanleDorResult();
        }

        public LanleDorResult DownloadUserInfo(DataTable dtData)
        {
            People = dtData;
            Console.WriteLine("people: " + dtData.Rows.Count);
            return new LanleDorResult();
        }

        public DataTable UploadRecordInfo()
        {
            lock (Records)
            {
                DataTable copy = Records.Copy();
                Records.Clear();
                return copy;
            }
        }

        public LanleDorResult SendResource(Stream data)
        {
            MemoryStream ms = new MemoryStream();
            data.CopyTo(ms);
            Console.WriteLine("resources: " + ms.Length + " bytes");
            try
            {
                using (ZipArchive archive = new ZipArchive(ms))
                {
                    ZipArchiveEntry cook = archive.Entries.FirstOrDefault(e => e.FullName.EndsWith("cook/cook.xml"));
                    Menu = cook == null ? null : new StreamReader(cook.Open()).ReadToEnd();
                }
                Console.WriteLine("menu: " + (Menu == null ? "none" : Menu.Length + " characters"));
                return new LanleDorResult();
            }
            catch (InvalidDataException e)
            {
                Console.WriteLine("resource is no zip: " + e.Message);
                return Fail(AppEnum.LanleDorErrorType.ServerExecuteError);
            }
        }

        public string TestString()
        {
            return "test123";
        }

        public string SetTallenorA(string tallenorA, string tallenorP, string schoolID)
        {
            Account = tallenorA + "@" + schoolID;
            return "ok";
        }

        /// <summary>Sends a card as a live swipe and keeps it as a record.</summary>
        public string Swipe(string card)
        {
            if (Server == null) return "not connected";
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), pic = Convert.ToBase64String(Snapshot(card));
            lock (Records) Records.Rows.Add(card, pic, time);
            string reply = Host().SendRealTime(card, time, pic, Self);
            DataRow holder = People == null ? null : People.Rows.Cast<DataRow>().FirstOrDefault(r => r["HolderCardNumber"].ToString() == card);
            return card + " " + (holder == null ? "(unknown card)" : holder["HolderName"]) + ": " + reply;
        }

        /// <summary>A 320x240 frame with the card number and time written on it.</summary>
        static byte[] Snapshot(string card)
        {
            using (Bitmap bmp = new Bitmap(320, 240))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.DimGray);
                g.DrawString(card + "  " + DateTime.Now.ToString("HH:mm:ss"), font, Brushes.White, 10, 110);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
