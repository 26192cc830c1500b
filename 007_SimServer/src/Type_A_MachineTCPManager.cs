/*
 * Sends one text command to a Type_A_Machine over TCP and turns the outcome into an ErrorRecord,
 * with null meaning success. TcpSend appends a newline and parses door.IP. It then calls the
 * private Send, which connects, writes the UTF-8 command, does a single read of at most 256 bytes
 * and closes the connection. Both exceptions and the reply text are mapped through
 * ErrorOperation.GetType_A_MachineError. The overloads without a port use 3423.
 */
using System;
using System.Text;
using Interface;
using System.Net.Sockets;
using System.Net;
using System.IO;
using VELLENO.Common;
using Interface.Persistence;

namespace SimServer
{
    /// <summary>
    /// 与门口机交互的TCP连接管理类
    /// </summary>
    public class Type_A_MachineTCPManager
    {
        static string Send(string cmd, IPAddress IP, int TimeoutSeconds)
        {
            return Send(cmd, IP, 3423, TimeoutSeconds);
        }
        static string Send(string cmd, IPAddress IP, int Port, int TimeoutSeconds)
        {
            string resultStr = string.Empty;
            // The passed timeout is turned into milliseconds, the unit ReceiveTimeout expects for
            // the read below.
            TimeoutSeconds *= 1000;

            // The connect call gets a fixed 6000 regardless of TimeoutSeconds, which only governs
            // the reply read.
            TcpClient tc = TimeoutTCPClient.Connect(IP, Port, 6000);
            NetworkStream nstream = tc.GetStream();

            byte[] bytedata = Encoding.UTF8.GetBytes(cmd);

            nstream.Write(bytedata, 0, bytedata.Length);

            bytedata = new byte[256];
            tc.ReceiveTimeout = TimeoutSeconds;            
            // A single Read call, so only what has arrived in the first chunk, at most 256 bytes,
            // is decoded as the reply.
            int reslen = nstream.Read(bytedata, 0, bytedata.Length);

            resultStr = Encoding.UTF8.GetString(bytedata, 0, reslen);
            nstream.Close();
            tc.Close();

            return resultStr;
        }

        public static ErrorRecord TcpSend(string cmd, Type_A_Machine door, int TimeoutSeconds)
        {
            return TcpSend(cmd, door, 3423, TimeoutSeconds);
        }
        public static ErrorRecord TcpSend(string cmd, Type_A_Machine door, int Port, int TimeoutSeconds)
        {
            // Commands go out newline-terminated.
            cmd += "\n";
            IPAddress IP;
            try
            {
                IP = IPAddress.Parse(door.IP);
            }
            catch
            {
                return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.IPError);
            }

            string resultStr = string.Empty;

            try
            {
                // Newlines are stripped so that a reply of "ok\n" compares equal to "ok" below.
                resultStr = Send(cmd, IP, Port, TimeoutSeconds).Replace("\n", "");
            }
            catch (IOException)
            {
                return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.ServerIPIncorrect);
            }
            catch (SocketException)
            {
                return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.CantConnect);
            }
            catch (Exception ex)
            {
                return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.OtherError, ex.Message);
            }

            // Example: a reply of "4" maps to Type_A_ExecuteError, code 2004. An empty or
            // unrecognised reply maps to OtherError with no message, code 999.
            switch (resultStr)
            {
                case "ok":
                    return null;
                case "3":
                    return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.ServerIPIncorrect);
                case "4":
                    return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.Type_A_ExecuteError);
                case "5":
                    return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.ServerExecuteError);
                default:
                    return ErrorOperation.GetType_A_MachineError(door, AppEnum.Type_A_ErrorType.OtherError);
            }
        }
    }
}
