/*
 * Creates, reads, updates and deletes camera records through HTTP calls to one camera URL, and
 * keeps the last fetched list in a shared static field. Only Get_List reads or replaces that list.
 * It copies each camera's ConnectStatus from the previous list onto the fresh entries, matching by
 * id, so a refresh keeps the connection state held locally. Delete, Insert and Update only send
 * requests, so the cached list reflects their changes only after the next Get_List.
 */
using Interface.Persistence;
using VELLENO.Common;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class CameraManager_bs
    {
        /// <summary>
        /// 摄像头
        /// </summary>
        public static List<camera> cameraList = new List<camera>();
        /// <summary>
        /// 摄像头列表
        /// </summary>
        /// <returns></returns>
        public static List<camera> Get_List()
        {
            
            string url = URLManager.URL_Camera+ AppConst.mostClause;
            
            string r = HTTPSManager.Get(url);
            List<camera> list = (List<camera>)JsonConvert.DeserializeObject(r, typeof(List<camera>));

            foreach (camera entity in list)
            {
                // Only the first cached entry with the same id supplies the status; a camera that
                // was not in the old list keeps whatever status deserialization gave it.
                List<camera> editList = cameraList.Where(t => t.id == entity.id).ToList();
                if (editList.Count > 0)
                {
                    entity.ConnectStatus = editList[0].ConnectStatus;
                }
                
            }
            // The list is swapped only after the merge, so the old entries serve purely as a
            // source of status and are never changed.
            cameraList = list;
            return cameraList;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public static void Delete(string id)
        {
            // Delete and Update address one item as base URL plus "/" plus id, while Insert posts
            // to the bare base URL.
            string unicode = URLManager.URL_Camera + "/" + id;
            
            string r = HTTPSManager.Delete(unicode);
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        public static void Insert(camera entity)
        {
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_Camera;
            
            string r = HTTPSManager.Upload(unicode, json);            
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        public static void Update(camera entity)
        {
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_Camera + "/" + entity.id;
            
            string r = HTTPSManager.Upload(unicode, json);            
        }
    }
}
