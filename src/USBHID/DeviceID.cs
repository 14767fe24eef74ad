/*
 * Holds a USB device's product and vendor IDs as 16-bit values and formats each as four lowercase
 * hex digits.
 */
using System;

namespace RC.USBHID
{
    public class DeviceID
    {
        public UInt16 pid;
        public UInt16 vid;

        public String pidString;
        public String vidString;

        public UInt16 PID
        {
            get { return pid; }
            set { pid = value; }
        }

        public UInt16 VID
        {
            get { return vid; }
            set { vid = value; }
        }

        public String PidString
        {
            get {
                // For example, 0x1A2 formats as "1A2", is padded to "01A2" and is lowercased to
                // "01a2"; a 16-bit value never needs more than four digits.
                return pid.ToString("X").PadLeft(4,'0').ToLower();
            }
        }

        public String VidString
        {
            get
            {
                return vid.ToString("X").PadLeft(4, '0').ToLower();
            }
        }

        /// <summary>
        /// The product ID comes first and the vendor ID second.
        /// </summary>
        public DeviceID(UInt16 P, UInt16 V)
        {
            pid = P;
            vid = V;
        }
    }
}
