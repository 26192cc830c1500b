/*
 * Reads and edits internal notifications and their feedback replies over HTTP. Notification
 * content is sent Base64-encoded: Get_List decodes it and caches the list in a static field, while
 * Insert and Update encode it in place before sending. Feedback lives under a per-notification URL
 * made by formatting URL_InternalNotification_Feedback with the notification id. Delete uses the
 * feedback calls to remove all replies before it removes the notification itself.
 */
using Interface.Persistence;
using VELLENO.Common;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    public class InternalNotificationManager_bs
    {
        /// <summary>
        /// 内部通知列表
        /// </summary>
        public static List<internal_notification_bs> notificationList = new List<internal_notification_bs>();
        /// <summary>
        /// 内部通知列表
        /// </summary>
        /// <returns></returns>
        public static List<internal_notification_bs> Get_List()
        {
            
            string url = URLManager.URL_InternalNotification+AppConst.mostClause;
            
            string r = HTTPSManager.Get(url);
            List<internal_notification_bs> list = (List<internal_notification_bs>)JsonConvert.DeserializeObject(r, typeof(List<internal_notification_bs>));
            foreach (internal_notification_bs entity in list)
            {
                // Content is decoded in place, so the cached entries hold plain text.
                entity.content = CommonOperation.GetBase64_string(entity.content);
            }

            notificationList = list;
            return notificationList;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public static void Delete(string id)
        {
            //先删除回复列表
            List<internal_notification_feedback_bs> fList = Get_List_feedback(long.Parse(id));
            // The id must parse as a long; otherwise a FormatException is thrown before any
            // request is sent. Each reply is then deleted with its own request.
            foreach (internal_notification_feedback_bs fEn in fList)
            {
                Delete_feedback(fEn.notification_id, fEn.id);
            }


            // The notification is deleted only after its replies.
            string unicode = URLManager.URL_InternalNotification + "/" + id;
            
            string r = HTTPSManager.Delete(unicode);
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        public static void Insert(internal_notification_bs entity)
        {
            // This overwrites the caller's content with the encoded form; calling it again on the
            // same object would encode it twice.
            entity.content = CommonOperation.SetBase64_string(entity.content);
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_InternalNotification;
            
            string r = HTTPSManager.Upload(unicode, json);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        public static void Update(internal_notification_bs entity)
        {
            entity.content = CommonOperation.SetBase64_string(entity.content);
            string json = jsonOperation.GetJson(entity);
            string unicode = URLManager.URL_InternalNotification + "/" + entity.id;
            
            string r = HTTPSManager.Upload(unicode, json);
        }

        public static List<internal_notification_feedback_bs> Get_List_feedback(long notification_id)
        {
            
            // The notification id fills any {0} placeholder in the template.
            string url = string.Format(URLManager.URL_InternalNotification_Feedback, notification_id);
            
            // The suffix is added after formatting, so braces in it are not read as format items.
            string r = HTTPSManager.Get(url+AppConst.mostClause);
            List<internal_notification_feedback_bs> list = (List<internal_notification_feedback_bs>)JsonConvert.DeserializeObject(r, typeof(List<internal_notification_feedback_bs>));

            return list;
        }

        public static void Delete_feedback(long notification_id,long feedback_id)
        {
            // A single reply is addressed as the formatted collection URL plus "/" plus the
            // feedback id.
            string unicode = string.Format(URLManager.URL_InternalNotification_Feedback, notification_id) + "/" + feedback_id;
            
            string r = HTTPSManager.Delete(unicode);
        }

        public static void Insert_feedback(internal_notification_feedback_bs entity)
        {
            string json = jsonOperation.GetJson(entity);
            // Feedback is posted as serialized, without the Base64 step applied to notification
            // content.
            string unicode = string.Format(URLManager.URL_InternalNotification_Feedback, entity.notification_id);
            
            string r = HTTPSManager.Upload(unicode, json);
        }
    }
}
