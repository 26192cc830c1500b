/*
 * Keeps four static caches of hardware devices, split by machine_type: 1 goes to A, 2 to Strobe, 3
 * to B and 4 to G. Each Get_Full_List_ method fetches the whole device list through Get_List,
 * keeps only its own type, and copies ConnectStatus from the old cache entry with the same id. It
 * then replaces that cache, so connection state survives a refresh. Insert, Update and Delete only
 * send requests and leave the caches unchanged; a later Get_Full_List_ call brings them up to
 * date.
 */
using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System;
using System.Collections.Generic;
using System.Linq;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class HardwareManager_bs
    {
        public static List<hardware> hardwareList_A = new List<hardware>();
        public static List<hardware> hardwareList_B = new List<hardware>();
        public static List<hardware> hardwareList_G = new List<hardware>();
        public static List<hardware> hardwareList_Strobe = new List<hardware>();
        /// <summary>
        /// Camera ids on both channels are checked against CameraManager_bs.cameraList and set to
        /// -1 when not found, so that list has to be loaded first. If it is empty, every positive
        /// camera id becomes -1. Ids of zero or less are left as they are.
        /// </summary>
        static List<hardware> Get_List()
        {
            string url = URLManager.URL_Hardware +AppConst.mostClause;
            string httpResult = HTTPSManager.Get(url);
            List<hardware> list = (List<hardware>)JsonConvert.DeserializeObject(httpResult, typeof(List<hardware>));

            foreach (hardware h in list)
            {
                if (h.channel_1_camera > 0) { if (CameraManager_bs.cameraList.Count(c => c.id == h.channel_1_camera) == 0) { h.channel_1_camera = -1; } }
                if (h.channel_2_camera > 0) { if (CameraManager_bs.cameraList.Count(c => c.id == h.channel_2_camera) == 0) { h.channel_2_camera = -1; } }
            }
            return list;
        }

        #region 增删
        public static void Delete(string id)
        {
            string url = URLManager.URL_Hardware + "/" + id;
            string httpResult = HTTPSManager.Delete(url);
        }

        public static void Insert(hardware entity)
        {
            string upStr = jsonOperation.GetJson(entity);

            string uploadUrl = URLManager.URL_Hardware;
            string httpResult = HTTPSManager.Upload(uploadUrl, upStr);
        }

        public static void Update(hardware entity)
        {
            string strJson = jsonOperation.GetJson(entity);

            // Update sends to the device's own path with its id appended, while Insert sends to
            // the collection path.
            string uploadUrl = URLManager.URL_Hardware + "/" + entity.id;
            string httpResult = HTTPSManager.Upload(uploadUrl, strJson);
        }
        #endregion

        #region 读

        /// <summary>
        /// Each of the four calls fetches the full list again, so one refresh costs four requests.
        /// </summary>
        static void RefreshAllList()
        {
            Get_Full_List_A();
            Get_Full_List_B();
            Get_Full_List_G();
            Get_Full_List_Strobe();
        }

        public static List<hardware> Get_Full_List_A()
        {
            List<hardware> all = Get_List();
            
            List<hardware> returnList = new List<hardware>();
            foreach (hardware h in all)
            {
                if (h.machine_type == 1)
                {
                    returnList.Add(h);
                    // ConnectStatus does not come from the server; it is taken from the old cache
                    // by id. A device new to the list keeps whatever value the deserialized object
                    // holds.
                    List<hardware> result = hardwareList_A.Where(t => t.id == h.id).ToList();
                    if (result.Count > 0)
                    {
                        h.ConnectStatus = result[0].ConnectStatus;
                    }
                }
            }
            // The static field is replaced with a new list rather than cleared, so callers holding
            // the old list keep the old objects.
            hardwareList_A = returnList;
            return hardwareList_A;
        }

        public static List<hardware> Get_Full_List_B()
        {
            List<hardware> all = Get_List();
            
            List<hardware> returnList = new List<hardware>();
            foreach (hardware h in all)
            {
                if (h.machine_type == 3)
                {
                    returnList.Add(h);
                    List<hardware> result = hardwareList_B.Where(t => t.id == h.id).ToList();
                    if (result.Count > 0)
                    {
                        h.ConnectStatus = result[0].ConnectStatus;
                    }
                }
            }
            hardwareList_B = returnList;
            return hardwareList_B;
        }

        public static List<hardware> Get_Full_List_G()
        {
            List<hardware> all = Get_List();

            List<hardware> returnList = new List<hardware>();
            foreach (hardware h in all)
            {
                if (h.machine_type == 4)
                {
                    returnList.Add(h);
                    List<hardware> result = hardwareList_G.Where(t => t.id == h.id).ToList();
                    if (result.Count > 0)
                    {
                        h.ConnectStatus = result[0].ConnectStatus;
                    }
                }
            }
            hardwareList_G = returnList;
            return hardwareList_G;
        }

        public static List<hardware> Get_Full_List_Strobe()
        {
            List<hardware> all = Get_List();

            List<hardware> returnList = new List<hardware>();
            foreach (hardware h in all)
            {
                if (h.machine_type == 2)
                {
                    returnList.Add(h);
                    List<hardware> result = hardwareList_Strobe.Where(t => t.id == h.id).ToList();
                    if (result.Count > 0)
                    {
                        h.ConnectStatus = result[0].ConnectStatus;
                    }
                }
            }
            hardwareList_Strobe = returnList;
            return hardwareList_Strobe;
        }
        #endregion
    }
}
