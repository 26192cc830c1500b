/*
 * Calls the student and relationship REST endpoints and keeps the shared caches Total.StudentList
 * and Total.RelationshipList in step with the server. Student memos are Base64 on the server: they
 * are decoded after reading and encoded before sending. Insert and update post the student first,
 * then post each relationship separately, keyed by its card, and update the caches only after the
 * server answers. GetStudentInfo_List links students to relationships from Total.RelationshipList,
 * so that cache must be filled first.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Interface.Persistence;
using System.Windows.Forms;
using VELLENO.Common;
using DALDEFEN.ClientBiz.HttpR;
using System.Linq;
namespace DALDEFEN.ClientBiz.Files
{
    public class StudentManager_bs
    {
        public static List<Relationship> GetRelationship_List()
        {
            string Json = HTTPSManager.Get(URLManager.URL_Relationship + AppConst.mostClause);
            List<Relationship> result = (List<Relationship>)JsonConvert.DeserializeObject(Json, typeof(List<Relationship>));
            return result;
        }
        public static StudentInfo GetStudentInfo_Single(string  id)
        {
            string URL = URLManager.URL_Student + "/" + id;
            string Json = HTTPSManager.Get(URL);
            StudentInfo result = (StudentInfo)JsonConvert.DeserializeObject(Json, typeof(StudentInfo));
            return result;
        }
        public static List<StudentInfo> GetStudentInfo_List()
        {
            string Json = HTTPSManager.Get(URLManager.URL_Student + AppConst.mostClause);
            List<StudentInfo> result = (List<StudentInfo>)JsonConvert.DeserializeObject(Json, typeof(List<StudentInfo>));
            // Attaches each cached relationship whose child_id matches the student's
            // basic.child_id. It also records the parent_ids in oldRelationship_parentID_list,
            // which UpdateStudentInfo later uses to find and delete the old links.
            foreach (StudentInfo s in result)
            {
                List<Relationship> list=Total.RelationshipList.Where(r => r.child.child_id == s.basic.child_id).ToList();
                foreach (Relationship rs in list)
                {
                    s.oldRelationship_parentID_list.Add(rs.parent.parent_id);
                    s.relationshipList.Add(rs);
                }
                if (s.ext != null)
                {
                    s.ext.memo = CommonOperation.GetBase64_string(s.ext.memo);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the student on the server and, if asked, each linked parent via RelativeManager.
        /// It then removes the student and its relationships from the caches. The delete responses
        /// are not checked, so the caches are updated whatever the server did.
        /// </summary>
        public static void DeleteStudentInfo(StudentInfo student,bool DeleteRelative)
        {
            string URL = URLManager.URL_Student + "/" + student.id;
            string result = HTTPSManager.Delete(URL);
            if (DeleteRelative)
            {
                List<string> parentIDList = new List<string>();
                foreach (Relationship r in student.relationshipList)
                {
                    // Passes the parent's id here, not its parent_id, to RelativeManager.
                    parentIDList.Add(r.parent.id.ToString());
                }
                foreach (string id in parentIDList)
                {
                    RelativeManager.DeleteRelativeInfo(id);
                }
            }
            List<StudentInfo> List = Total.StudentList.Where(s => s.id == student.id).ToList();
            // Only the first cache entry with this id is removed.
            if (List.Count > 0) { Total.StudentList.Remove(List[0]); }
            foreach (Relationship r in student.relationshipList)
            {
                List<Relationship> relList = Total.RelationshipList.Where(t => t.id == r.id).ToList();
                if (relList.Count > 0) { Total.RelationshipList.Remove(relList[0]); }
            }
        }
        public static StudentInfo InsertStudentInfo(StudentInfo student)
        {
            // The caller's object is changed in place: after a successful call its memo holds the
            // encoded text.
            student.ext.memo = CommonOperation.SetBase64_string(student.ext.memo);
            string data = jsonOperation.GetJson(student);
            string url  =URLManager.URL_Student;
            string retVal =  HTTPSManager.Upload(url, data);
            // A null upload result means the server call failed. The request is logged, the memo
            // is decoded back so the caller's object looks as it did before, and null is returned.
            if (retVal == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + url + Environment.NewLine + Environment.NewLine + data);
                student.ext.memo = CommonOperation.GetBase64_string(student.ext.memo);
                return null;
            }
            StudentInfo result = (StudentInfo)JsonConvert.DeserializeObject(retVal, typeof(StudentInfo));
            if (result.ext != null)
            {
                result.ext.memo = CommonOperation.GetBase64_string(result.ext.memo);
            }
            // The relationships come from the input, because the server reply does not carry them.
            // InsertRelationship then sets each child to the server's basic and keeps only the
            // links the server accepted.
            result.relationshipList = student.relationshipList;
            result.relationshipList = InsertRelationship(result);
            foreach (Relationship r in result.relationshipList)
            {
                result.oldRelationship_parentID_list.Add(r.parent.parent_id);
            }
            // The caches change only after the student and its relationships have been sent.
            Total.StudentList.Add(result);
            foreach (Relationship r in result.relationshipList)
            {
                Total.RelationshipList.Add(r);
            }
            return result;
        }
        public static StudentInfo UpdateStudentInfo(StudentInfo student)
        {
            // The memo is encoded on the caller's object. On success it stays encoded there; only
            // the returned result holds the decoded memo.
            student.ext.memo = CommonOperation.SetBase64_string(student.ext.memo);//base64编码
            string data = jsonOperation.GetJson(student);
            string url = URLManager.URL_Student + "/" + student.id;
            string retVal = HTTPSManager.Upload(url, data);
            if (retVal == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + url + Environment.NewLine + Environment.NewLine + data);
                student.ext.memo = CommonOperation.GetBase64_string(student.ext.memo);
                return null;
            }
            StudentInfo result = (StudentInfo)JsonConvert.DeserializeObject(retVal, typeof(StudentInfo));
            if (result.ext != null)
            {
                result.ext.memo = CommonOperation.GetBase64_string(result.ext.memo);
            }
            // Server deletion finds each old link's card in Total.RelationshipList, so it must run
            // before the loop below removes those links from the cache. In the reverse order no
            // deletes would be sent.
            DeleteRelationship(student.basic.child_id,  student.oldRelationship_parentID_list);
            foreach (string c in student.oldRelationship_parentID_list)
            {
                List<Relationship> List = Total.RelationshipList.Where(t => t.child.child_id == student.basic.child_id && t.parent.parent_id == c).ToList();
                if (List.Count > 0)
                {
                    Total.RelationshipList.Remove(List[0]);
                }
            }
            // Re-posts every current relationship with student.basic as the child. The parent list
            // is rebuilt from what the server accepted, so the next update deletes exactly these
            // links.
            result.relationshipList = InsertRelationship(student);
            result.oldRelationship_parentID_list.Clear();
            foreach (Relationship r in result.relationshipList)
            {
                 result.oldRelationship_parentID_list.Add(r.parent.parent_id);
            }
            List<StudentInfo> listStu = Total.StudentList.Where(t => t.id == result.id).ToList();
            // Replaces the cached student at the same position. A student not in the cache is not
            // added.
            if (listStu.Count > 0)
            { Total.StudentList[Total.StudentList.IndexOf(listStu[0])]=result;}
            foreach (Relationship r in result.relationshipList)
            {
               // Adds a link only if no cached link has the same child and parent, which avoids
               // duplicates.
               List<Relationship> List = Total.RelationshipList.Where(t => t.child.child_id == r.child.child_id && t.parent.parent_id == r.parent.parent_id).ToList();
                if (List.Count == 0)
                {
                    Total.RelationshipList.Add(r);
                }
            }

            return result;
        }

        /// <summary>
        /// Sends one delete per card; the responses are ignored.
        /// </summary>
        public static void DeleteRelationship_ByCard(List<string> cardList)
        {
            foreach (string card in cardList)
            {
                string URL = URLManager.URL_Relationship + "/" + card;
                string result = HTTPSManager.Delete(URL);
            }
        }

        /// <summary>
        /// Looks up each child/parent link in the cache to get its card and deletes by card. When
        /// no cached link matches, no request is sent for that parent.
        /// </summary>
        public static void DeleteRelationship(string child_id, List<string> id_list)
        {
            foreach (string parent_id in id_list)
            {
                List<Relationship> List=Total.RelationshipList.Where(r=>r.child.child_id==child_id && r.parent.parent_id==parent_id).ToList();
                if (List.Count > 0)
                {
                    string URL = URLManager.URL_Relationship + "/" + List[0].card;
                    string result = HTTPSManager.Delete(URL);
                }
            }
        }

        /// <summary>
        /// Sets each relationship's child in place on the input items and returns only the links
        /// the server accepted. Failed links are logged by the single-item overload and left out.
        /// </summary>
        private static List<Relationship> InsertRelationship(StudentInfo student)
        {
            List<Relationship> result = new List<Relationship>();
            foreach (Relationship r in student.relationshipList)
            {
                r.child = student.basic;
                Relationship inserted = InsertRelationship(r);
                if (inserted != null)
                {
                    result.Add(inserted);
                }
            }
            return result;
        }
        
        public static Relationship InsertRelationship(Relationship relationship)
        {
            relationship.IgnoreList.Add("id");

            string data = jsonOperation.GetJson(relationship);
            string url = URLManager.URL_Relationship + "/" + relationship.card;
            // With an empty or fake card the link is posted to the collection URL. Otherwise the
            // card is part of the path, for example URL_Relationship + "/" + card.
            if (relationship.card.Length == 0 || CommonOperation.IsFakeCard(relationship.card))
            {
                url = URLManager.URL_Relationship;
            }
            
            string retVal = HTTPSManager.Upload(url, data);
            if (retVal == null)
            {
                LogManager.WriteLog("返回值null" + Environment.NewLine + Environment.NewLine + url + Environment.NewLine + Environment.NewLine + data);
                return null;
            }
            Relationship result = (Relationship)JsonConvert.DeserializeObject(retVal, typeof(Relationship));
            return result;
        }

        /// <summary>
        /// A body of the literal text "null" means no relationship uses the card. Otherwise the
        /// relationship holding it is returned.
        /// </summary>
        public static Relationship CheckCardBeenUsed(string card)
        {
            string URL = URLManager.URL_Relationship + "/" + card;
            string Json = HTTPSManager.Get(URL);
            if (Json == "null")
            {
                return null;
            }
            else
            {
                Relationship result = (Relationship)JsonConvert.DeserializeObject(Json, typeof(Relationship));
                return result;
            }
        }

    }
}
