// Stand-in for a gate / turnstile controller (hardware machine_type 2) as SimServer.StrobeDoorServiceManagerNew talks to it:
// TCP on 127.0.0.1:port; the PC connects and sends its IP in one line, the gate answers "ok"; after that each card
// typed on this program's input ("card" or "card,channel") is sent to the PC as one line "card,channel,yyyy-MM-dd HH:mm:ss".
// Usage: Gate [port=4001]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GateStub
{
    public class Gate
    {
        static StreamWriter pc;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4001;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Gate stand-in on 127.0.0.1:" + port);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    string server = new StreamReader(stream, Encoding.UTF8).ReadLine();
                    StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                    w.WriteLine("ok");
                    Console.WriteLine("connected: " + server);
                    pc = w;
                }
            }) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split(',');
                if (parts[0].Length == 0 || pc == null) continue;
                string channel = parts.Length > 1 ? parts[1] : "1";
                try { pc.WriteLine(parts[0] + "," + channel + "," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); }
                catch (IOException) { pc = null; }
            }
        }
    }
}
