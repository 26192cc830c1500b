/*
 * Places an avicap32 capture window as a visible child of the given parent, at the given
 * rectangle, and saves single frames as BMP files. Start must run first, to create the window and
 * connect the driver. grabImagePath must be set before each GrabImage.
 */
using System;
using System.Runtime.InteropServices;

namespace VELLENO.Common
{
    /// <summary>
    /// USB摄像头（avicap32 视频捕获窗口），抓一帧存为BMP
    /// </summary>
    public class USBCamera
    {
        private const int WM_CAP_DRIVER_CONNECT = 0x40A;
        private const int WM_CAP_SAVEDIB = 0x419;
        private const int WM_CAP_GRAB_FRAME = 0x43C;

        [DllImport("avicap32.dll")]
        private static extern IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, int nID);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, string lParam);

        private IntPtr parent;
        private int x, y, width, height;
        private IntPtr hWndCap;

        public string grabImagePath { get; set; }

        public USBCamera(IntPtr handle, int left, int top, int width, int height)
        {
            this.parent = handle;
            this.x = left;
            this.y = top;
            this.width = width;
            this.height = height;
        }

        public void Start()
        {
            // WS_CHILD | WS_VISIBLE
            hWndCap = capCreateCaptureWindowA("USBCamera", 0x50000000, x, y, width, height, parent, 0);
            // A wParam of 0 connects capture driver index 0.
            SendMessage(hWndCap, WM_CAP_DRIVER_CONNECT, 0, null);
        }

        public void GrabImage()
        {
            SendMessage(hWndCap, WM_CAP_GRAB_FRAME, 0, null);
            // The frame goes into the window's buffer first and that buffer is then saved, so
            // these two messages must stay in this order.
            SendMessage(hWndCap, WM_CAP_SAVEDIB, 0, grabImagePath);
        }
    }
}
