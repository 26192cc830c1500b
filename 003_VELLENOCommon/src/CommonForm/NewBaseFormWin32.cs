/*
 * Imports the user32 calls used to drag a borderless form: release the mouse capture, then send
 * the window a message whose codes the caller supplies.
 */
using System;
using System.Runtime.InteropServices;

namespace VELLENO.Common.CommonForm
{
    /// <summary>
    /// 无边框窗体拖动用的Win32函数
    /// </summary>
    public static class NewBaseFormWin32
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
    }
}
