/*
 * Runs door-machine operations over a list of LanleDorDoor objects by calling the matching
 * LanleDorDoorService method once per door. Every method returns a list of the ErrorRecord values
 * that were not null, so an empty input or a full success gives an empty list rather than null.
 * Connect and Disconnect also keep state in step: the door's ConnectStatus, the hardware entry in
 * HardwareManager_bs.hardwareList_G whose id matches the door's SysNO, the linked camera on
 * connect, and Reconnector.list_G on disconnect. DownloadUserInfo and SendResource fetch their
 * payload once and hand the same object to each door.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using Interface;
using Interface.Persistence;
using System.Net.Sockets;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using VELLENO.Common;
using SimServer.Biz;
using DALDEFEN.ClientBiz;//添加引用
using DALDEFEN.ClientBiz.Attendance;
using DALDEFEN.ClientBiz.HttpR;

namespace SimServer
{
    /// <summary>
    /// 新版AG门禁机Socket管理器
    /// </summary>     
    public class LanleDorManager
    {
        /// <summary>
        /// 链接指定的目标门禁机
        /// </summary>
        public static List<ErrorRecord> Connect(List<LanleDorDoor> DoorList)
        {
            // A null result from LanleDorDoorService counts as success, so only failures are added
            // here.
            List<ErrorRecord> errList = new List<ErrorRecord>();

            // ConnectMessage is built from the login credentials but is not passed to
            // LanleDorDoorService.Connect.
            string ConnectMessage = JsonConvert.SerializeObject(new ConnectEntity() { server_ip = AppConst.LocalIP, user_id = AppConst.LoginUserID, password = AppConst.LoginUserPassword });
            foreach (LanleDorDoor d in DoorList)
            {
                // Each door is tried even after an earlier one fails, so the returned list can
                // hold one record per failed door.
                ErrorRecord er = LanleDorDoorService.Connect(d);
                if (er != null)
                {
                    errList.Add(er);
                    d.ConnectStatus = false;
                }
                else
                {
                    d.ConnectStatus = true;
                }

                //备用机链接状态监控,连接门禁机同时连接摄像机
                List<hardware> hL = HardwareManager_bs.hardwareList_G.Where(h => h.id.ToString() == d.SysNO).ToList();
                if (hL.Count > 0)
                {
                    // Copies the door's new status onto the hardware entry.
                    hL[0].ConnectStatus = d.ConnectStatus;

                    if (d.ConnectStatus == true) //只有当门禁机连接成功的情况下,才连接摄像机
                    {
                        // The camera is picked through the hardware's channel_1_camera id, and the
                        // result of HIKWebCameraManager.Login becomes that camera's ConnectStatus.
                        List<camera> cL = CameraManager_bs.cameraList.Where(c => c.id == hL[0].channel_1_camera).ToList(); 
                        if (cL.Count > 0)
                        {
                            cL[0].ConnectStatus = SimServer.HIKWebCamera.HIKWebCameraManager.Login(cL[0]);
                        }
                    }
                }
            }

            return errList;
        }

        /// <summary>
        /// 断开指定的目标门禁机
        /// </summary>
        public static List<ErrorRecord> Disconnect(List<LanleDorDoor> DoorList)
        {
            List<ErrorRecord> errList = new List<ErrorRecord>();

            foreach (LanleDorDoor d in DoorList)
            {
                // Doors not marked as connected are skipped and add no error record.
                if (d.ConnectStatus == true)
                {
                    ErrorRecord dis_Err = LanleDorDoorService.Disconnect(d);
                    if (dis_Err != null)
                    {
                        errList.Add(dis_Err);
                    }
                    d.ConnectStatus = false;//无论断开结果是成功还是失败都认为无法连接
                    // Uses the same id-to-SysNO match as Connect, so the hardware entry updated
                    // there is the one changed and dequeued here.
                    List<hardware> hL = HardwareManager_bs.hardwareList_G.Where(h => h.id.ToString() == d.SysNO).ToList();
                    if (hL.Count > 0)
                    {
                        hL[0].ConnectStatus = d.ConnectStatus;
                        
                        //断开连接时,要将此门禁机从重连队列中移除
                        if (Reconnector.list_G.Contains(hL[0]))
                        {
                            Reconnector.list_G.Remove(hL[0]);
                        }
                    }
                }
            }

            return errList;
        }

        /// <summary>
        /// 同步指定的目标门禁机的时间
        /// </summary>
        public static List<ErrorRecord> SyncTime(List<LanleDorDoor> DoorList)
        {
            List<ErrorRecord> errList = new List<ErrorRecord>();
            ErrorRecord er = null;

            // Unlike Disconnect and DownloadUserInfo, this loop does not check ConnectStatus, so
            // the call is made for every door in the list.
            foreach (LanleDorDoor d in DoorList)
            {
                er = LanleDorDoorService.SyncTime(d);
                if (er != null)
                {
                    errList.Add(er);
                }
            }

            return errList;
        }

        /// <summary>
        /// 删除指定的目标门禁机的人物卡片信息
        /// </summary>
        public static List<ErrorRecord> DeleteUserInfo(List<LanleDorDoor> DoorList)
        {
            List<ErrorRecord> errList = new List<ErrorRecord>();
            ErrorRecord er = null;

            foreach (LanleDorDoor d in DoorList)
            {
                // Called for every door whatever its ConnectStatus, and each failure is collected.
                er = LanleDorDoorService.DeleteUserInfo(d);
                if (er != null)
                {
                    errList.Add(er);
                }
            }

            return errList;
        }

        public static List<ErrorRecord> DownloadUserInfo(List<LanleDorDoor> DoorList)
        {
            List<ErrorRecord> errList = new List<ErrorRecord>();
            ErrorRecord er = null;

            // The card table is read once before the loop and the same DataTable is passed to
            // every connected door, even when no door is connected.
            DataTable table = NewDoorSQL.GetAllCardInfoNOSeparate();
            table.TableName = "abc";
            foreach (LanleDorDoor d in DoorList) //下载卡片信息
            {
                // Disconnected doors are skipped silently and add no error record.
                if (d.ConnectStatus == true)
                {
                    // The result of SetTallenorA is overwritten on the next line, so its failure is
                    // not reported. Only the result of DownloadUserInfo reaches errList.
                    er = LanleDorDoorService.SetTallenorA(d,AppConst.LoginUserID, AppConst.LoginUserPassword, URLManager.SchoolID.ToString());
                    er = LanleDorDoorService.DownloadUserInfo(d, table);
                    if (er != null)
                    {
                        errList.Add(er);
                    }
                }
            }
            return errList;
        }


        public static List<ErrorRecord> UploadRecordInfo(List<LanleDorDoor> DoorList)
        {
            List<ErrorRecord> errList = new List<ErrorRecord>();
            ErrorRecord er = null;

            foreach (LanleDorDoor d in DoorList)
            {
                // Called for every door whatever its ConnectStatus.
                er = LanleDorDoorService.UploadRecordInfo(d);
                if (er != null)
                {
                    errList.Add(er);
                }
            }
            return errList;
        }

        public static List<ErrorRecord> SendResource(List<LanleDorDoor> DoorList)
        {
            List<ErrorRecord> errList = new List<ErrorRecord>();
            // The zip stream is obtained once, and the same Stream instance is passed to every
            // door in turn.
            Stream streamOfZip = Type_A_MachineRESTServiceManager.GetResource_G(); //获取压缩包流
            ErrorRecord er = null;
            foreach (LanleDorDoor d in DoorList)
            {
                er = LanleDorDoorService.SendResource(d, streamOfZip);
                if (er != null)
                {
                    errList.Add(er);
                }
            }
            return errList;
        }
    }
}
