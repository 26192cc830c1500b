/*
 * Assembles card-holder data for door terminals from the in-memory lists on
 * DALDEFEN.ClientBiz.Total. GetAllCardInfoNOSeparate builds one flat table with a row for each
 * parent–child relationship and each employee that has a card, and its pictures are downloaded as
 * Base64 text. GetPeopleInfo pages through PeopleList: index -1 fills it and returns the page
 * count, each later index returns one page, and the last page clears the list. GetSeparatedTable
 * cuts a table into 100-row DataSets.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using VELLENO.Common;

namespace SimServer
{
    public class NewDoorSQL
    {
        /// <summary>
        /// Shared by all GetPeopleInfo calls: the -1 call fills it, and the call for the last page
        /// sets it back to null.
        /// </summary>
        private static List<DataSet> PeopleList = null;
        public static DataSet GetPeopleInfo(string sIndex)
        {
            // The index arrives as text; int.Parse throws on anything that is not a whole number.
            int Index = int.Parse(sIndex);
            DataSet Result = new DataSet();
            if (Index == -1)
            {
                //获得所有学生卡的所有信息
                PeopleList = GetAllCardInfoBySeparate();
                DataTable dtCount = new DataTable();
                dtCount.Columns.Add("count", typeof(string));
                dtCount.Rows.Add(PeopleList.Count.ToString());
                Result.Tables.Add(dtCount);
            }
            else
            {
                Result = PeopleList[Index];
                // After the last page is served, the list is released, so any further page request
                // needs a new -1 call first.
                if (Index == PeopleList.Count - 1)
                {
                    PeopleList = null;
                }
            }
            return Result;
        }

        public static DataTable GetAllCardInfoNOSeparate()
        {
            // The column names and order match the table in
            // Type_A_MachineRESTServiceManager.GetPeopleInfo, so a change to one belongs in both.
            DataTable CardInfo = new DataTable();
            CardInfo.Columns.Add("HolderType", typeof(string));
            CardInfo.Columns.Add("HolderSysNO", typeof(string));
            CardInfo.Columns.Add("HolderName", typeof(string));
            CardInfo.Columns.Add("HolderEnrollNumber", typeof(string));
            CardInfo.Columns.Add("HolderCardNumber", typeof(string));
            CardInfo.Columns.Add("HolderMobilePhone", typeof(string));
            CardInfo.Columns.Add("HolderRelationship", typeof(string));
            CardInfo.Columns.Add("HolderPicture", typeof(string));

            CardInfo.Columns.Add("ChildSysNO", typeof(string));
            CardInfo.Columns.Add("ChildName", typeof(string));
            CardInfo.Columns.Add("ChildID", typeof(string));
            CardInfo.Columns.Add("ChildClassName", typeof(string));
            CardInfo.Columns.Add("ChildPicture", typeof(string));

            DataRow dr;

            //家长家属信息
            foreach (Interface.Persistence.Relationship Node in DALDEFEN.ClientBiz.Total.RelationshipList)
            {
                // Relationships whose card CommonOperation.IsFakeCard reports are left out, and so
                // are their pictures.
                if (CommonOperation.IsFakeCard(Node.card)) continue;
                dr = CardInfo.NewRow();
                // Holder type "2" marks a parent or relative and "3" an employee;
                // Type_A_MachineRESTServiceManager.GetFileName uses "1" for a child's photo
                // folder.
                dr["HolderType"] = "2";
                dr["HolderSysNO"] = Node.parent.id;
                dr["HolderName"] = Node.parent.name;
                // The parent id fills both the system number and the enroll number.
                dr["HolderEnrollNumber"] = Node.parent.id;
                dr["HolderCardNumber"] = Node.card;
                dr["HolderMobilePhone"] = Node.parent.phone;
                dr["HolderRelationship"] = Node.relationship;
                dr["HolderPicture"] = CommonOperation.DownloadPicture_Base64(Node.parent.portrait);

                dr["ChildSysNO"] = Node.child.child_id;
                dr["ChildName"] = Node.child.name;
                dr["ChildID"] = Node.child.child_id;
                dr["ChildClassName"] = Node.child.class_name;
                dr["ChildPicture"] = CommonOperation.DownloadPicture_Base64(Node.child.portrait);

                CardInfo.Rows.Add(dr);
            }
            //教工信息
            foreach (Interface.Persistence.EmployeeInfo_bs Node in DALDEFEN.ClientBiz.Total.EmployeeList)
            {
                // Employees with no card record are skipped entirely.
                if (Node.card == null) continue;
                dr = CardInfo.NewRow();
                dr["HolderType"] = "3";
                dr["HolderSysNO"] = Node.id;
                dr["HolderName"] = Node.basic.name;
                dr["HolderEnrollNumber"] = Node.basic.id;
                dr["HolderCardNumber"] = Node.card.card;
                dr["HolderMobilePhone"] = Node.basic.phone;
                dr["HolderRelationship"] = Node.basic.workgroup;
                dr["HolderPicture"] = CommonOperation.DownloadPicture_Base64(Node.basic.portrait);

                // Employee rows carry empty child columns, so the code that saves photos writes no
                // child picture for them.
                dr["ChildSysNO"] = string.Empty;
                dr["ChildName"] = string.Empty;
                dr["ChildID"] = string.Empty;
                dr["ChildClassName"] = string.Empty;
                dr["ChildPicture"] = string.Empty;

                CardInfo.Rows.Add(dr);
            }

            return CardInfo;
        }

        public static List<DataSet> GetAllCardInfoBySeparate()
        {
            return null;
        }

        /// <summary>
        /// 100行一个Page
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static List<DataSet> GetSeparatedTable(DataTable dt)
        {
            int lineOfOnePage = 100;
            // The page count is rounded up: 250 rows give 250 / 100 = 2, the remainder 50 adds
            // one, so there are 3 pages.
            int PageCount = dt.Rows.Count / lineOfOnePage;
            if (dt.Rows.Count % lineOfOnePage != 0)
            {
                PageCount++;
            }
            List<DataSet> dsList = new List<DataSet>();

            for (int i = 0; i < PageCount; i++)
            {
                DataSet ds = new DataSet();
                // Clone copies only the schema, so every page starts empty with the source
                // columns.
                DataTable dtc = dt.Clone();
                ds.Tables.Add(dtc);
                dsList.Add(ds);
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows 0–99 go to page 0; row 249 goes to page 249 / 100 = 2.
                int position = (int)i / lineOfOnePage;
                dsList[position].Tables[0].ImportRow(dt.Rows[i]);
            }
            return dsList;
        }

        public static DataTable GetAllNewDoorMachineInfo()
        {
            return null;
        }

        public static string InsertNewDoorMachineInfo(string Name, string IP, string Port, string CameraChannelNO)
        {
            return null;
        }

        public static void UpdateNewDoorMachineInfo(string SysNO, string Name, string IP, string Port, string CameraChannelNO)
        {
            return;
        }

        public static void DeleteNewDoorMachineInfo(string SysNO)
        {
            return;
        }

        public static string GetNormalRecordSysNO(string EnrollNumber, string RecordTime)
        {
            return null;
        }

        public static string GetErrorRecordSysNO(string CardNumber, string RecordTime)
        {
            return null;
        }

        public static string GetNameByIP(string IP)
        {
            return null;
        }
    }
}
