// Stand-in for a door terminal on TCP port 3423, as SimServer drives it: type 1 the AG Android door
// (Type_A_MachineManager; each command ends with a newline), type 3 the B-type door (NewDoorMachineManager; no newline).
// It answers each command with "ok" or an error code ("3" the server address is wrong, "4" door error, "5" server-side
// or IO error). For the commands that need its data channel it first calls the program's services at the address the
// connect gave it: type 1 the REST WCFAndroidNewDoorRESTService, type 3 the SOAP WCFNewDoorMachineWebService (and the
// REST WCFNewDoorMachineRESTService for the photos). It keeps the people it was given, the records it swiped and the menu
// (cook/cook.xml) of the resource zip it took, answering "5" to a resource that is no zip; each card number typed on its
// input is sent to the program as a live swipe with a generated JPEG.
// Usage: Door [type=1|3] [port=3423] [program's HTTP port=8090]
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Interface.ServiceInterface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DoorStub
{
    public class Door
    {
        public readonly int Type;
        readonly int pcPort;
        readonly TcpListener listener;
        /// <summary>The program's address from the last connect; null when disconnected.</summary>
        public string Server;
        string self = "127.0.0.1";
        /// <summary>Card number -> holder name of the people the program gave it.</summary>
        public readonly Dictionary<string, string> People = new Dictionary<string, string>();
        /// <summary>The swipes not yet handed back: card number, time, JPEG.</summary>
        public readonly List<Tuple<string, DateTime, byte[]>> Records = new List<Tuple<string, DateTime, byte[]>>();
        public string Voice = "-2";
        /// <summary>The cook/cook.xml of the last resource zip; null when it held none.</summary>
        public string Menu;
        /// <summary>Work the door does after its reply (the log upload, which the program saves through its window).</summary>
        Action after;

        public static void Main(string[] args)
        {
            int type = args.Length > 0 ? int.Parse(args[0]) : 1;
            int port = args.Length > 1 ? int.Parse(args[1]) : 3423;
            Door door = Start(type, port, args.Length > 2 ? int.Parse(args[2]) : 8090);
            Console.WriteLine("Door stand-in (type " + type + ") on 127.0.0.1:" + port + "; type a card number to swipe it");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                try { Console.WriteLine(door.Swipe(line.Trim())); }
                catch (Exception e) { Console.WriteLine("swipe not sent: " + e.Message); }
            }
        }

        public static Door Start(int type, int port, int pcPort)
        {
            Door door = new Door(type, port, pcPort);
            door.listener.Start();
            new Thread(door.Loop) { IsBackground = true }.Start();
            return door;
        }

        Door(int type, int port, int pcPort)
        {
            Type = type;
            this.pcPort = pcPort;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Loop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); } catch { return; }
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    self = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString();
                    string cmd = Type == 1 ? ReadLine(stream) : ReadOnce(stream);
                    string reply = Handle(cmd);
                    Console.WriteLine("command " + cmd + " -> " + reply);
                    byte[] data = Encoding.UTF8.GetBytes(reply + (Type == 1 ? "\n" : ""));
                    stream.Write(data, 0, data.Length);
                }
                if (after != null)
                {
                    Action work = after;
                    after = null;
                    try { work(); } catch (WebException e) { Console.WriteLine(e.Message); }
                }
            }
        }

        static string ReadLine(NetworkStream stream)
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n') line.Add((byte)b);
            return Encoding.UTF8.GetString(line.ToArray());
        }

        static string ReadOnce(NetworkStream stream)
        {
            byte[] buffer = new byte[1024];
            return Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
        }

        string Handle(string cmd)
        {
            if (Type == 1 ? cmd.StartsWith("{") : cmd.Contains("."))
                return Connect(Type == 1 ? (string)JObject.Parse(cmd)["server_ip"] : cmd);
            switch (cmd)
            {
                case "0": case "9": return "ok";
                case "2": Server = null; return "ok";
                case "-1": case "-2": Voice = cmd; return "ok";
            }
            if (Server == null) return "3";
            try
            {
                switch (cmd)
                {
                    case "3": if (Type == 3) Soap().GetServerTime(self); return "ok";
                    case "4": People.Clear(); return "ok";
                    case "5": HandBackRecords(); return "ok";
                    case "6": LoadPeople(); return "ok";
                    case "7": return TakeResource(Http("GetResource", null));
                    case "10": after = () => Http("UploadLog", Zip(new Dictionary<string, byte[]> { { "door.log", Encoding.UTF8.GetBytes("door stand-in log " + DateTime.Now) } })); return "ok";
                }
                return "4";
            }
            catch (Exception e) when (e is WebException || e is CommunicationException || e is TimeoutException)
            {
                Console.WriteLine(e.Message);
                return "5";
            }
        }

        /// <summary>The door checks that it reaches the program at the address it was given.</summary>
        string Connect(string server)
        {
            Server = server;
            try
            {
                if (Type == 1) Http("TestString", null); else Soap().TestString(self);
                return "ok";
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Server = null;
                return "3";
            }
        }

        string Base(string service)
        {
            return "http://" + Server + ":" + pcPort + "/" + service + "/";
        }

        /// <summary>GET (body null) or POST to the type-1 REST service.</summary>
        byte[] Http(string path, byte[] body)
        {
            WebClient web = new WebClient();
            if (body == null) return web.DownloadData(Base("WCFAndroidNewDoorRESTService") + path);
            web.Headers[HttpRequestHeader.ContentType] = "application/octet-stream";
            return web.UploadData(Base("WCFAndroidNewDoorRESTService") + path, body);
        }

        INewDoorMachineWebService Soap()
        {
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return new ChannelFactory<INewDoorMachineWebService>(binding, Base("WCFNewDoorMachineWebService").TrimEnd('/')).CreateChannel();
        }

        void LoadPeople()
        {
            People.Clear();
            if (Type == 1)
            {
                JObject info = JObject.Parse(Encoding.UTF8.GetString(Http("PeopleInfo", null)));
                foreach (JObject p in info["people"]) People[(string)p["HolderCardNumber"]] = (string)p["HolderName"];
                Http("PeoplePhoto.zip", null);
            }
            else
            {
                DataSet ds = Soap().GetDataFromServer(string.Empty, self);
                foreach (DataRow r in ds.Tables[0].Rows) People[r["HolderCardNumber"].ToString()] = r["HolderName"].ToString();
                new WebClient().DownloadData(Base("WCFNewDoorMachineRESTService") + "PeoplePhoto.zip");
            }
        }

        void HandBackRecords()
        {
            List<Tuple<string, DateTime, byte[]>> records;
            lock (Records) records = Records.ToList();
            if (Type == 1)
            {
                Http("UploadInfo", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(records.Select(r => new { record_time = Stamp(r), card_number = r.Item1, real_pic = Stamp(r) + ".jpg" }))));
                Http("UploadPhoto", Zip(records.ToDictionary(r => Stamp(r) + ".jpg", r => r.Item3)));
            }
            else
            {
                DataTable table = new DataTable("Record") { Columns = { "CardNumber", "RealPic", "RecordTime" } };
                foreach (var r in records) table.Rows.Add(r.Item1, Convert.ToBase64String(r.Item3), r.Item2.ToString("yyyy-MM-dd HH:mm:ss"));
                DataSet ds = new DataSet();
                ds.Tables.Add(table);
                Soap().SendDataToServer(ds, "2", self);
            }
            lock (Records) Records.RemoveAll(records.Contains);
        }

        /// <summary>The door takes only a zip, and keeps the menu it holds.</summary>
        string TakeResource(byte[] zip)
        {
            try
            {
                using (ZipArchive archive = new ZipArchive(new MemoryStream(zip)))
                {
                    ZipArchiveEntry cook = archive.Entries.FirstOrDefault(e => e.FullName.EndsWith("cook/cook.xml"));
                    Menu = cook == null ? null : new StreamReader(cook.Open()).ReadToEnd();
                }
                return "ok";
            }
            catch (InvalidDataException e)
            {
                Console.WriteLine("resource is no zip: " + e.Message);
                return "5";
            }
        }

        /// <summary>The type-1 door's record time: card_yyyy.M.d.H.m.s</summary>
        static string Stamp(Tuple<string, DateTime, byte[]> r)
        {
            return r.Item1 + "_" + r.Item2.ToString("yyyy.M.d.H.m.s");
        }

        /// <summary>Sends a card as a live swipe and keeps it as a record.</summary>
        public string Swipe(string card)
        {
            if (Server == null) return "not connected";
            var record = Tuple.Create(card, DateTime.Now, Snapshot(card));
            lock (Records) Records.Add(record);
            string reply = Type == 1
                ? Encoding.UTF8.GetString(Http("SendRealTime/" + card + "/" + Stamp(record) + "/" + self, record.Item3))
                : Soap().SendRealTime(card, record.Item2.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToBase64String(record.Item3), self);
            string name;
            return card + " " + (People.TryGetValue(card, out name) ? name : "(unknown card)") + ": " + reply;
        }

        static byte[] Zip(Dictionary<string, byte[]> files)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                foreach (var f in files)
                    using (Stream s = zip.CreateEntry(f.Key).Open()) s.Write(f.Value, 0, f.Value.Length);
            return ms.ToArray();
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
