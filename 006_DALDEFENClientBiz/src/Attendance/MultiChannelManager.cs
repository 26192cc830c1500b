/*
 * Keeps an in-memory map from channel number to class, built from the channel file and the loaded
 * class list, and uses it to switch the controller to a class's channel. InitChannel must run
 * RefreshChannelList before InitCOM, because reading the file is what sets the COM name and switch
 * that InitCOM relies on. Lookups in both directions fall back to fixed values when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using Interface.Persistence;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class MultiChannelManager
    {
        /// <summary>
        /// Keyed by channel number; a later file row with the same number overwrites the earlier
        /// one.
        /// </summary>
        static Dictionary<string, ClassInfoAndroid> ChannelList = new Dictionary<string, ClassInfoAndroid>();

        public static bool IsRealTime = true;

        public static void InitChannel()
        {
            MultiChannelManager.RefreshChannelList();
            MultiChannelCOMPort.InitCOM();
        }

        public static void RefreshChannelList()
        {
            DataTable dt = MultiChannelSQL.GetChannelList();
            ChannelList.Clear();

            string ChannelNumber, ClassSysNO, ClassName;
            List<ClassInfo_ID> ClassInfoTemp;
            ClassInfoAndroid ClassInfoNow;
            foreach (DataRow dr in dt.Rows)
            {
                ChannelNumber = dr["ChannelNumber"].ToString().Trim();
                ClassSysNO = dr["ClassSysNO"].ToString().Trim();

                ClassName = string.Empty;
                // A class id absent from Total.ClassList leaves the name empty, but the channel is
                // still kept with its id.
                ClassInfoTemp = Total.ClassList.Where(c => c.class_id.ToString() == ClassSysNO).ToList();
                if (ClassInfoTemp.Count > 0)
                {
                    ClassName = ClassInfoTemp[0].name;
                }

                ClassInfoNow = new ClassInfoAndroid();
                ClassInfoNow.ClassSysNO = ClassSysNO;
                ClassInfoNow.ClassName = ClassName;

                ChannelList[ChannelNumber] = ClassInfoNow;
            }
        }

        /// <summary>
        /// 通过频道编号获取班级编号
        /// </summary>
        public static string GetClassSysNOByChannelNumber(string ChannelNumber)
        {
            if (ChannelList.ContainsKey(ChannelNumber))
            {
                return ChannelList[ChannelNumber].ClassSysNO;
            }
            else
            {
                // "-1" is returned for a channel with no mapping.
                return "-1";
            }
        }

        /// <summary>
        /// 通过频道编号获取班级名
        /// </summary>
        public static string GetClassNameByChannelNumber(string ChannelNumber)
        {
            string ClassName = string.Empty;
            if (ChannelList.ContainsKey(ChannelNumber))
            {
                ClassName = ChannelList[ChannelNumber].ClassName;
            }

            // Both an unknown channel and a class whose name was not found end up with the
            // placeholder label.
            if (ClassName == string.Empty)
            {
                ClassName = "-未选择-";
            }

            return ClassName;
        }

        /// <summary>
        /// 即时探视时，改变频道
        /// </summary>
        public static void ChangeChannel_RealTime(string ClassName)
        {
            // All three conditions must hold; otherwise the call does nothing and reports nothing.
            if (MultiChannelBaseSetting.Switch && MultiChannelCOMPort.PortIsOK && MultiChannelManager.IsRealTime)
            {
                string ChannelNumber = MultiChannelManager.GetChannelNumberByClassName(ClassName);
                MultiChannelCOMPort.ChangeChannel(ChannelNumber);
            }
        }

        /// <summary>
        /// 通过班级名获取频道编号
        /// </summary>
        public static string GetChannelNumberByClassName(string ClassName)
        {
            // Linear scan that returns the first match in dictionary order. An unmatched name
            // yields "1", so ChangeChannel_RealTime switches to channel 1 rather than closing all
            // channels.
            foreach (var item in ChannelList)
            {
                if (item.Value.ClassName == ClassName)
                {
                    return item.Key;
                }
            }

            return "1";
        }

        public static void InsertChannelList(Dictionary<string, string> ChannelList)
        {
            // Only rewrites the file; the in-memory map changes only after RefreshChannelList
            // reads the file again.
            MultiChannelSQL.InsertChannelList(ChannelList);
        }

        public static string CheckPort()
        {
            // An empty result means the switch is on and a port exists.
            string reg = string.Empty;

            if (!MultiChannelBaseSetting.Switch)
            {
                reg = "未开启 多路语音";
            }
            else if (!MultiChannelCOMPort.PortIsOK)
            {
                reg = "未找到 多路语音控制器";
            }

            return reg;
        }
    }


}
