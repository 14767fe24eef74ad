/*
 * Declares native entry points: two CH341PT.DLL exports, one taking a device ID with a notify
 * delegate and one taking a port name, and Win32 PostMessage, which queues a window message
 * without waiting.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Notify DLL.
    /// </summary>
    class CH340
    {
        [DllImport("CH341PT.DLL")]
        public static extern bool CH341PtSetDevNotify(string iDeviceID, CH341PT_NOTIFY_ROUTINE dt);
        [DllImport("CH341PT.DLL")]
        public static extern bool CH341PtNameIsCH341(string iPortName);

        [DllImport("User32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    
    }

    
}
