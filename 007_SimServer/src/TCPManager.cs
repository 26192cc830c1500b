/*
 * Sends a text command to a door machine over a raw TCP connection and maps its short reply to an
 * ErrorRecord, with null meaning success. TcpSend checks the IP, calls Send, and translates both
 * exceptions and reply codes into NewDoorErrorType values.
 */
using System;
using System.Text;
using Interface.Persistence;
using VELLENO.Common;
using System.Net;
using System.Net.Sockets;

namespace SimServer
{
    public class TCPManager
    {
        /// <summary>
        /// Opens a new connection per command to AppConst.TCPPortNewDoorMachine with 6000 passed as
        /// the connect timeout, writes the command as UTF-8, and reads one reply of at most 256
        /// bytes.
        /// </summary>
        private static string Send(string cmd, IPAddress IP, int TimeoutSeconds)
        {
            string str = string.Empty;
            var client = TimeoutTCPClient.Connect(IP, AppConst.TCPPortNewDoorMachine, 6000);
            NetworkStream myNetworkStream = client.GetStream(); Byte[] sendBytes = System.Text.Encoding.UTF8.GetBytes(cmd);
            myNetworkStream.Write(sendBytes, 0, sendBytes.Length);
            sendBytes = new Byte[256];
            // Converts seconds to milliseconds, so 5 becomes 5000. It is set only after the write,
            // so it limits just the wait for the reply.
            client.ReceiveTimeout = TimeoutSeconds * 1000;
            // A single Read: if the reply arrives split across packets, only the first part is
            // decoded, and it then matches none of the reply codes.
            Int32 bytes = myNetworkStream.Read(sendBytes, 0, sendBytes.Length); 
            str = System.Text.Encoding.UTF8.GetString(sendBytes, 0, bytes);
            myNetworkStream.Close();
            client.Close();
            return str;
        }

        /// <summary>
        /// Send instruction via TCP
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="door"></param>
        /// <param name="TimeoutSeconds"></param>
        /// <returns></returns>
        public static ErrorRecord TcpSend(string cmd, NewDoorMachine door, int TimeoutSeconds)
        {
            IPAddress IP;
            try
            {
                // Text that is not an IP address, such as a host name, fails Parse and yields
                // IPError without any network call.
                IP = IPAddress.Parse(door.IP);
            }
            catch { return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.IPError); }
            String RecvData = string.Empty;
            try
            {
                RecvData = Send(cmd, IP, TimeoutSeconds);
            }
            catch (System.IO.IOException)
            {
                return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.ServerIPIncorrect);
            }
            catch (SocketException)
            {
                return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.CantConnect);
            }
            catch (Exception exc)
            {
                return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.OtherError, exc.Message);
            }
            // Replies are matched exactly. "ok" is success and "3", "4" and "5" map to specific
            // errors; anything else, including an empty reply when the door closes without
            // sending, is OtherError.
            switch (RecvData)
            {
                case "ok":
                    return null;
                case "3":
                    return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.ServerIPIncorrect);
                case "4":
                    return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.NewDoorExecuteError);
                case "5":
                    return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.ServerExecuteError);
                default:
                    return ErrorOperation.GetNewDoorMachineError(door, AppEnum.NewDoorErrorType.OtherError);
            }
        }
    }
}
