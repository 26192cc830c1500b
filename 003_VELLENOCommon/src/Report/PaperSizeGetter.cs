/*
 * Lists a printer's paper names with their paper IDs through the Win32 DeviceCapabilities call in
 * winspool.drv. It first asks for the entry count, then fills three arrays sized from that count
 * (names, IDs, dimensions) and pairs entry i of each.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VELLENO.Common.Report
{
    public class PaperSizeGetter
    {
        /// <summary>
        /// Passed as the port argument of every query.
        /// </summary>
        public static string OutputPort = string.Empty;

        [DllImport("winspool.drv", SetLastError = true, EntryPoint = "DeviceCapabilities", CharSet = CharSet.Auto)]
        public static extern int DeviceCapabilities(string pDevice, string pPort, short fwCapabilities, IntPtr pOutput, IntPtr pDevMode);

        public static Dictionary<string, int> Get_PaperSizes(string printer)
        {
            // With no buffer, the call returns the number of paper entries; a failure comes back
            // as the default -1, and then an empty dictionary is returned.
            int capCount = FastDeviceCapabilities(16, IntPtr.Zero, -1, printer);

            Dictionary<string, int> dic = new Dictionary<string, int>();

            if (capCount == -1)//不支持方法16
            {
                return dic;
            }
            // Each name slot is 64 characters wide. With 2-byte characters that is 128 bytes per
            // slot, so 10 papers need 1280 bytes.
            int textLen = Marshal.SystemDefaultCharSize * 64;
            IntPtr InPtr = Marshal.AllocCoTaskMem(textLen * capCount);
            FastDeviceCapabilities(16, InPtr, -1, printer);
            IntPtr paperSize = Marshal.AllocCoTaskMem(2 * capCount);
            FastDeviceCapabilities(2, paperSize, -1, printer);
            // Each dimension entry holds two 32-bit ints, width then height, so each paper takes 8
            // bytes.
            IntPtr paperDimensions = Marshal.AllocCoTaskMem(2 * 4 * capCount);
            FastDeviceCapabilities(3, paperDimensions, -1, printer);
            for (int i = 0; i < capCount; i++)
            {
                string paperName = Marshal.PtrToStringAuto(new IntPtr(InPtr.ToInt64() + textLen * i), 64);

                int endName = paperName.IndexOf('\0');
                // A slot with no terminating zero within its 64 characters is skipped.
                if (endName > -1)
                {
                    paperName = paperName.Substring(0, endName);
                    short id = Marshal.ReadInt16(new IntPtr(paperSize.ToInt64() + i * 2));
                    int width = Marshal.ReadInt32(new IntPtr(paperDimensions.ToInt64() + i * 2 * 4));
                    int height = Marshal.ReadInt32(new IntPtr(paperDimensions.ToInt64() + i * 2 * 4 + 4));
                    // If the driver reports the same name twice, the first ID is kept.
                    if (!dic.ContainsKey(paperName))
                        dic.Add(paperName, Convert.ToInt32(id));
                }
            }
            Marshal.FreeCoTaskMem(InPtr);
            Marshal.FreeCoTaskMem(paperSize);
            Marshal.FreeCoTaskMem(paperDimensions);

            return dic;
        }

        /// <summary>
        /// Turns the API's -1 failure result into the caller's default; every call in this class
        /// passes -1, so the result is passed through unchanged.
        /// </summary>
        private static int FastDeviceCapabilities(short capability, IntPtr pointerToBuffer, int defaultValue, string printerName)
        {
            int value = DeviceCapabilities(printerName, OutputPort,
                capability, pointerToBuffer, IntPtr.Zero);
            if (value == -1)
                return defaultValue;
            return value;
        }
    }
}
