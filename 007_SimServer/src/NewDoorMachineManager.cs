/*
 * Sends single-string commands to a list of door machines over TCP through TCPManager.TcpSend and
 * collects the error records it returns. Connect and Disconnect also copy each door's connection
 * state onto the matching hardware entry, found by comparing its id as text with the door's SysNO.
 * Connect then logs into that hardware's channel-1 camera, and Disconnect takes the hardware off
 * Reconnector.list_B. The other operations go through DoBusiness, which by default skips doors not
 * marked connected, so Connect must run first for them to reach any door. UploadAllUserInfo also
 * closes and clears the shared photo stream afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Interface.Persistence;
using System.Linq;
using System.Data;

using ICSharpCode.SharpZipLib.Zip;

using System.Windows;

namespace SimServer
{
    public class NewDoorMachineManager
    {
        private static readonly string TCPString_Connect = "1";

        private static readonly string TCPString_Disconnect = "2";
        private static readonly string TCPString_SyncTime = "3";
        private static readonly string TCPString_ClearPeopleInfo = "4";
        private static readonly string TCPString_DownloadAllRecord = "5";
        private static readonly string TCPString_UploadPeopleInfo = "6";

        private static readonly string TCPString_TestString="0";
        private static readonly string TCPString_GetAllDBInfo = "9";

        /// <summary>
        /// Passed as the timeout to every TcpSend call in this class.
        /// </summary>
        private static readonly int CommonTimeoutSeconds=300;
        private static List<ErrorRecord> DoBusiness(List<NewDoorMachine> NewDoorList, string TCPCommand)
        {
            return DoBusiness(NewDoorList, TCPCommand, false);
        }

        /// <summary>
        /// Sends the command to each door in list order and returns only the non-null results. An
        /// empty door list, or one where no door is connected while NoCheckConnect is false, yields
        /// an empty list.
        /// </summary>
        private static List<ErrorRecord> DoBusiness(List<NewDoorMachine> NewDoorList, string TCPCommand, bool NoCheckConnect)
        {
            List<ErrorRecord> Result = new List<ErrorRecord>();
            ErrorRecord ret = null;
            foreach (NewDoorMachine door in NewDoorList)
            {
                if (door.ConnectStatus == true || NoCheckConnect==true)
                {
                    ret = TCPManager.TcpSend(TCPCommand, door, CommonTimeoutSeconds);
                    if (ret != null)
                        Result.Add(ret);
                }
            }
            return Result;
        }

        public static List<ErrorRecord> Connect(List<NewDoorMachine> NewDoorList)
        {
            List<ErrorRecord> Result = new List<ErrorRecord>();
            ErrorRecord ret;
            foreach (NewDoorMachine door in NewDoorList)
            {
                // The local IP value from AppConst is sent as the command text. A null result
                // counts as a successful connect.
                ret = TCPManager.TcpSend( VELLENO.Common.AppConst.LocalIP, door , CommonTimeoutSeconds);
                if (ret != null)
                {
                    Result.Add(ret);
                    door.ConnectStatus = false;
                }
                else
                {
                    door.ConnectStatus =true;
                }
                // Only the first matching hardware entry is updated. With no match, the new state
                // is kept on the door object alone.
                List<hardware> HList =
                        DALDEFEN.ClientBiz.Attendance.HardwareManager_bs.hardwareList_B.Where(h => h.id.ToString() == door.SysNO).ToList();
                if (HList.Count > 0)
                {
                    HList[0].ConnectStatus = door.ConnectStatus;
                    if(door.ConnectStatus==true)
                    {
                        // The camera login runs only when the door connected, and its result
                        // becomes the camera's status.
                        List<camera> Clist =
                                            DALDEFEN.ClientBiz.Attendance.CameraManager_bs.cameraList.Where(c => c.id == HList[0].channel_1_camera).ToList();
                        if (Clist.Count > 0)
                        {
                           Clist[0].ConnectStatus = HIKWebCamera.HIKWebCameraManager.Login(Clist[0]);
                        }
                    }
                }
            }
            
            return Result;
        }

        public static List<ErrorRecord> Disconnect(List<NewDoorMachine> NewDoorList)
        {
            List<ErrorRecord> Result = new List<ErrorRecord>();
            ErrorRecord ret;
            foreach (NewDoorMachine door in NewDoorList)
            {
                ret = TCPManager.TcpSend(TCPString_Disconnect, door, CommonTimeoutSeconds);
                if (ret != null)
                {
                    Result.Add(ret);
                }
                // The door is marked disconnected even when the send failed, so it ends up offline
                // either way.
                door.ConnectStatus = false;
                List<hardware> HList =
                        DALDEFEN.ClientBiz.Attendance.HardwareManager_bs.hardwareList_B.Where(h => h.id.ToString() == door.SysNO).ToList();
                if (HList.Count > 0)
                {
                    HList[0].ConnectStatus = door.ConnectStatus;
                    // The entry is removed from Reconnector.list_B only when present, so the list
                    // no longer holds a disconnected hardware entry.
                    if(Reconnector.list_B.Contains(HList[0]))
                    {
                        Reconnector.list_B.Remove(HList[0]);
                    }
                }
            }
            return Result;
        }

        public static List<ErrorRecord> SyncTime(List<NewDoorMachine> NewDoorList)
        {
            return DoBusiness(NewDoorList, TCPString_SyncTime);
        }


        public static List<ErrorRecord> DeleteAllUserInfo(List<NewDoorMachine> NewDoorList)
        {    
            return DoBusiness(NewDoorList, TCPString_ClearPeopleInfo);
        }

        public static List<ErrorRecord> UploadAllUserInfo(List<NewDoorMachine> NewDoorList)
        {
            List<ErrorRecord> Result = DoBusiness(NewDoorList, TCPString_UploadPeopleInfo);
            // The shared photo stream is closed and set to null after the upload command has gone
            // to every connected door, whatever errors came back.
            if(NewDoorMachineRESTServiceManager.PhotoStream != null)
            {
                NewDoorMachineRESTServiceManager.PhotoStream.Close();
                NewDoorMachineRESTServiceManager.PhotoStream = null;
            }
            GC.Collect();

            return Result;
        }

        public static List<ErrorRecord> DownloadRecord(List<NewDoorMachine> NewDoorList)
        {
            return DoBusiness(NewDoorList, TCPString_DownloadAllRecord);
        }
    }
}
