/*
 * Connects to each gate device over TCP and performs a one-line handshake. After that, a
 * background thread reads swipe lines and hands each one to RealtimeManager as a CardRecord. Start
 * must run before Connect_All, and cameras load first, because a successful connection logs in the
 * cameras named as the gate's two channel cameras. ConnectStatus on each hardware record is the
 * shared flag: Connect sets it true, Receive clears it when the stream ends, and Connect_All skips
 * gates that are already connected. Calling Connect_All again therefore retries only the dropped
 * gates.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Interface.Persistence;
using VELLENO.Common;
using DALDEFEN.ClientBiz.Attendance;

namespace SimServer
{
    /// <summary>
    /// 门闸服务（hardware machine_type 2）。TCP 连接 hardware.ip:port，发送本机IP一行，门闸回 "ok"；
    /// 此后门闸每次刷卡发一行 "卡号,通道,yyyy-MM-dd HH:mm:ss"，MachineIP 记门闸的 sn。
    /// </summary>
    public class StrobeDoorServiceManagerNew
    {
        /// <summary>
        /// 载入摄像机和门闸列表（摄像机须先载入）
        /// </summary>
        public static void Start()
        {
            CameraManager_bs.Get_List();
            HardwareManager_bs.Get_Full_List_Strobe();
        }

        public static void Connect_All()
        {
            foreach (hardware sd in HardwareManager_bs.hardwareList_Strobe)
            {
                if (!sd.ConnectStatus)
                {
                    // A null result means success. A failure yields an ErrorRecord whose text is
                    // logged, and the loop moves on to the next gate.
                    ErrorRecord er = Connect(sd);
                    if (er != null)
                        LogManager.WriteLog(er.Content);
                }
            }
        }

        private static ErrorRecord Connect(hardware sd)
        {
            TcpClient client;
            StreamReader reader;
            try
            {
                client = TimeoutTCPClient.Connect(IPAddress.Parse(sd.ip), (int)sd.port, 6000);
                // The handshake line is this server's IP followed by "\n". The reader is created
                // only after the write, on the same stream.
                byte[] cmd = Encoding.UTF8.GetBytes(AppConst.LocalIP + "\n");
                client.GetStream().Write(cmd, 0, cmd.Length);
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                // ReadLine returns null if the gate closes without answering. Null is not "ok", so
                // that case also closes the socket and reports NotConnected.
                if (reader.ReadLine() != "ok")
                {
                    client.Close();
                    return ErrorOperation.GetStrobeDoorError(sd, AppEnum.StrobeDoorErrorRecordType.NotConnected);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
                return ErrorOperation.GetStrobeDoorError(sd, AppEnum.StrobeDoorErrorRecordType.NotConnected);
            }
            // The flag is set before the camera logins and the thread start, so a later
            // Connect_All cannot open a second connection while this one is set up.
            sd.ConnectStatus = true;

            //门闸连接成功后登录两个通道的摄像机
            foreach (camera c in CameraManager_bs.cameraList.Where(c => c.id == sd.channel_1_camera || c.id == sd.channel_2_camera))
            {
                c.ConnectStatus = HIKWebCamera.HIKWebCameraManager.Login(c);
            }
            // The client and reader pass to the receive thread, which from here on owns closing
            // them. As a background thread, it does not keep the process alive.
            new Thread(() => Receive(sd, client, reader)) { IsBackground = true }.Start();
            return null;
        }

        /// <summary>
        /// 接收刷卡记录，连接断开后门闸记为未连接
        /// </summary>
        private static void Receive(hardware sd, TcpClient client, StreamReader reader)
        {
            try
            {
                string line;
                // ReadLine returns null when the gate ends the stream, which leaves the loop
                // normally.
                while ((line = reader.ReadLine()) != null)
                {
                    // For a line such as "12345,1,…", parts[0] is the card, parts[1] the channel
                    // and parts[2] the time, passed on as unparsed text. A line with fewer than
                    // three fields throws, and the catch below ends this connection.
                    string[] parts = line.Split(',');
                    RealtimeManager.RealTimeProcess_CardRecord(new CardRecord()
                    {
                        MachineType = AppEnum.MachineType.StrobeDoor,
                        MachineIP = sd.sn,
                        MachineName = sd.name,
                        MachineChannel = parts[1],
                        CardNumber = parts[0],
                        EnrollNumber = string.Empty,
                        RecordTime = parts[2],
                        RealTimePicture = string.Empty,
                        Memo = string.Empty
                    });
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(ex);
            }
            // Both the normal and the exception paths reach here, so the socket is closed and the
            // gate marked disconnected, and the next Connect_All reconnects it.
            client.Close();
            sd.ConnectStatus = false;
        }
    }
}
