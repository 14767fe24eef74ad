/*
 * Finds the serial port the logger is on and returns its name, or "NoFind". It first tests COM0 to
 * COM99 through CH340.CH341PtNameIsCH341 using each port's \\.\ device path. Only if none passes
 * does it scan the registry map of serial devices. The first match wins, and when initialization
 * is true it also points sp1 and ComName at that port.
 */
using Microsoft.Win32;
using System;
using System.IO.Ports;

namespace RC
{
    public partial class Comm
    {
      

        public string searchHardware(bool initialization)
        {
            try
            {
             //CH340，初始化串口打开列表，查找有用串口，
                for (int i = 0; i < 100; i++)
                {
                    string NowCOM = "COM" + i.ToString().Trim();
                    string NowCOMFormat = @"\\.\" + NowCOM;
                    SerialPort tempPort = new SerialPort(NowCOM);
                    if (tempPort != null)
                    {
                        tempPort.Dispose();
                    }
                    // The check is given the \\.\COMn path form; a true result ends the whole
                    // search with the plain COMn name.
                    if (CH340.CH341PtNameIsCH341(NowCOMFormat))
                    {
                        if (initialization)
                        {
                            sp1.PortName = NowCOM;
                            ComName = NowCOM;
                        }
                        return NowCOM;
                    }
                }
                // Each value name in this key is a device entry and its data is the COM name; if
                // the key is absent, the call on the null result throws and the catch returns
                // "NoFind".
                RegistryKey serialKey = Registry.LocalMachine.OpenSubKey(@"Hardware\DeviceMap\SerialComm");
                // The last character of each name is dropped before the suffix test, so a name
                // ending in Silabser plus one more character matches; an empty name makes
                // Substring throw, which also ends in "NoFind".
                foreach (string S in serialKey.GetValueNames())
                {
                    //model 1301:using silab usb to Com;
                    if (S.Substring(0, S.Length - 1).EndsWith("Silabser") |
                        S.Substring(0, S.Length - 1).EndsWith("Slabser") |
                        S.Substring(0, S.Length - 1).EndsWith("slabser"))
                    {
                        if (initialization)
                        {
                            sp1.PortName = (string)serialKey.GetValue(S);
                            ComName = (string)serialKey.GetValue(S);
                        }
                        return (string)serialKey.GetValue(S);
                    }
                }
                return "NoFind";
            }
            catch (Exception)
            {                
                return "NoFind";
            }
        }
    }
}
