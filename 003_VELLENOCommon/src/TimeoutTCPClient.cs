/*
 * Opens a TCP connection that gives up after a given number of milliseconds. Connect starts an
 * asynchronous connect and blocks on a shared reset event. CallBackMethod finishes the connect,
 * records success or the exception, and signals the event. All state is static and shared, so each
 * Connect call marks its own client as current under a lock, and callbacks for any other client
 * are ignored.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace VELLENO.Common
{
    public class TimeoutTCPClient
    {
        private static System.Exception socketexception;
        public static System.Net.Sockets.TcpClient Connect(System.Net.IPAddress IP, int Port, int timeoutMSec)
        {
            TcpClient tcpclient = new TcpClient();
            lock (syncRoot)
            {
                currentClient = tcpclient;
                TimeoutObject.Reset();
                socketexception = null;
            }

            tcpclient.BeginConnect(IP, Port,
                new AsyncCallback(CallBackMethod), tcpclient);

            // True only if the callback signalled within the timeout. False means the attempt is
            // abandoned.
            if (TimeoutObject.WaitOne(timeoutMSec, false))
            {
                if (IsConnectionSuccessful)
                {
                    return tcpclient;
                }
                else
                {
                    if (socketexception != null)
                    {
                        // Rethrows the exception captured from EndConnect, or a plain
                        // SocketException when none was recorded.
                        throw socketexception;
                    }
                    else
                    {
                        throw new SocketException();
                    }
                }
            }
            else
            {

                // The pending client is closed before the timeout is reported as a
                // SocketException.
                tcpclient.Close();

                throw new SocketException();
            }
        }
        private static void CallBackMethod(IAsyncResult asyncresult)
        {
            lock (syncRoot)
            {
                // A callback from an earlier, abandoned attempt must not touch the shared state.
                if (!ReferenceEquals(asyncresult.AsyncState, currentClient))
                {
                    return;
                }
                try
                {
                    IsConnectionSuccessful = false;
                    TcpClient tcpclient = asyncresult.AsyncState as TcpClient;
                    // EndConnect is called only while the client still has a socket. Otherwise the
                    // attempt counts as failed.
                    if (tcpclient.Client != null)
                    {
                        tcpclient.EndConnect(asyncresult);
                        IsConnectionSuccessful = true;
                    }
                }
                catch (Exception ex)
                {
                    IsConnectionSuccessful = false;
                    socketexception = ex;
                }
                finally
                {
                    // Signalled in every case, so the waiting Connect wakes up whether the connect
                    // succeeded or failed.
                    TimeoutObject.Set();
                }
            }
        }
        private static readonly object syncRoot = new object();
        private static TcpClient currentClient;
        private static bool IsConnectionSuccessful = false;
        private static ManualResetEvent TimeoutObject = new ManualResetEvent(false);

    }

}
