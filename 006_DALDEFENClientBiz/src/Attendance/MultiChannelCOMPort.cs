/*
 * Drives a serial-port controller that switches voice channels. InitCOM opens one shared port from
 * the name and switch in MultiChannelBaseSetting, and PortIsOK reports whether that port exists.
 * MultiChannelCOMCommand maps a channel number string to a fixed command frame, which is written
 * to the port; an unknown number sends the all-close frame instead. InitCOM must have succeeded
 * before ChangeChannel is called, because the write goes straight to the static port.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class MultiChannelCOMPort
    {
        /// <summary>
        /// The single port shared by every caller; null until InitCOM succeeds, and null again
        /// after it fails.
        /// </summary>
        public static SerialPort port = null;

        /// <summary>
        /// Only checks that a port object exists, not that it is open or connected.
        /// </summary>
        public static bool PortIsOK
        {
            get
            {
                if (port == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Does nothing when the switch is off or no port name is set, leaving any earlier port in
        /// place. Otherwise it closes the previous port first so the same COM name can be opened
        /// again, then asks COMPortManager for one at 9600 baud.
        /// </summary>
        public static void InitCOM()
        {
            try
            {
                if (MultiChannelBaseSetting.Switch && string.IsNullOrEmpty(MultiChannelBaseSetting.COMName) == false)
                {
                    if (port != null)
                    {
                        port.Close();
                    }

                    port = COMPortManager.GetSerialPort(MultiChannelBaseSetting.COMName, 9600);
                }
            }
            catch (Exception ex)
            {
                // Clearing the port on any failure makes PortIsOK false, which stops
                // ChangeChannel_RealTime from writing.
                port = null;
                LogManager.WriteLog(ex);
            }
        }

        /// <summary>
        /// 改变频道
        /// </summary>
        public static void ChangeChannel(string ChannelNumber)
        {
            // Keys must match exactly: "3" finds a frame, while "03" or "19" returns null and
            // leads to the all-close frame.
            byte[] cmd = MultiChannelCOMCommand.GetCommand(ChannelNumber);

            MultiChannelCOMPort.ChangeChannel(cmd);
        }

        /// <summary>
        /// 改变频道
        /// </summary>
        public static void ChangeChannel(byte[] cmd)
        {
            // Writes the whole frame in one call; a null frame sends AllClose, so passing null
            // switches every channel off.
            if (cmd != null)
            {
                MultiChannelCOMPort.port.Write(cmd, 0, cmd.Length);
            }
            else
            {
                MultiChannelCOMPort.port.Write(MultiChannelCOMCommand.AllClose, 0, MultiChannelCOMCommand.AllClose.Length);
            }
        }
    }

    internal class MultiChannelCOMCommand
    {
        /// <summary>
        /// Maps the channel number strings "1" to "18" to 12-byte frames, filled once by the static
        /// constructor.
        /// </summary>
        static Dictionary<string, byte[]> CommandList = new Dictionary<string, byte[]>();

        static MultiChannelCOMCommand()
        {
            CommandList["1"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x00, 0x00, 0x5C, 0xA6 };
            CommandList["2"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x03, 0x00, 0x00, 0xFD, 0x66 };
            CommandList["3"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x05, 0x00, 0x00, 0x1D, 0x67 };
            CommandList["4"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x09, 0x00, 0x00, 0xDD, 0x64 };
            CommandList["5"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x11, 0x00, 0x00, 0x5D, 0x63 };
            CommandList["6"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x21, 0x00, 0x00, 0x5D, 0x6C };
            CommandList["7"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x41, 0x00, 0x00, 0x5D, 0x72 };
            CommandList["8"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x81, 0x00, 0x00, 0x5D, 0x4E };
            CommandList["9"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x01, 0x00, 0x5D, 0x36 };
            CommandList["10"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x02, 0x00, 0x5D, 0xC6 };
            CommandList["11"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x04, 0x00, 0x5E, 0x66 };
            CommandList["12"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x08, 0x00, 0x5B, 0x66 };
            CommandList["13"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x10, 0x00, 0x51, 0x66 };
            CommandList["14"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x20, 0x00, 0x45, 0x66 };
            CommandList["15"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x40, 0x00, 0x6D, 0x66 };
            CommandList["16"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x80, 0x00, 0x3D, 0x66 };
            CommandList["17"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x00, 0x01, 0x9D, 0x66 };
            CommandList["18"] = new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x01, 0x00, 0x02, 0xDD, 0x67 };
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy, so a caller that changes it changes
        /// the frame for all later sends.
        /// </summary>
        public static byte[] GetCommand(string ChannelNumber)
        {
            if (CommandList.ContainsKey(ChannelNumber))
            {
                return CommandList[ChannelNumber];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 全关
        /// </summary>
        public static byte[] AllClose
        {
            // Builds a new array on each read, so no caller can change the frame for others.
            get
            {
                return new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0x00, 0x00, 0x00, 0x0D, 0x66 };
            }
        }

        public static byte[] AllOpen
        {
            get
            {
                return new byte[] { 0xC8, 0x0F, 0x00, 0x00, 0x00, 0x12, 0x03, 0xFF, 0xFF, 0x03, 0x3C, 0xA7 };
            }
        }
    }
}
