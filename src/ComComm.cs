/*
 * Drives a data logger over sp1 at 115200 baud, 8 data bits, no parity and one stop bit. The
 * command methods share one pattern: clear the flag they wait on, set the static task, clear the
 * static buffer, open the port, and write a frame whose last byte is the low byte of the sum of
 * the bytes before it. They then sleep and repeat until comm_DataReceived sets the flag or the
 * tries run out. Connection reads the property block, and DeviceModel fixes the packet sizes. A
 * download is upQuest, which sizes the packet table, followed by upload, which fetches each packet
 * through upcommand.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using Microsoft.Win32;
using System.Globalization;

namespace RC
{
    public partial class Comm
    {
        public SerialPort sp1 = null;
        private int deviceModel = 0;
        public bool IsHands = false;
        /// <summary>
        /// task and buffer are static, so every Comm instance shares one reply state; a second
        /// instance sending at the same time would change what the handler tests for.
        /// </summary>
        public static int task = 0;
        public string ComName;
        public bool isconnection = false;
        bool isConnectionRC61 = false;
        byte[] property = null;
        byte[] PropertyAccessorial = null;
        public bool StopRecord = false;
        public bool AutoClock = false;
        public bool IsClock = false;
        public bool IsId = false;
        public bool IsUser = false;
        public bool IsParameter = false;
        bool IsDataSum = false;
        public static int dataPacketSum = 0;
        int lastPacketLen = 0;
        bool[] packetReceived;//上一包数据是否读取成
        public static bool upDataStop = false;
        public static int upPacketNow = 0;
        public static DateTime StartTime;
        long received_count = 0;
        public static int dataSum = 0;
        public static hid usbHid;
        public static bool upstop = false;
        /// <summary>
        /// Filled only by comm_DataReceived and cleared by each sender before it writes, so a reply
        /// is read from index 0.
        /// </summary>
        private static List<Byte> buffer = new List<byte>(4096);
        private StringBuilder Builder = new StringBuilder();
        /// <summary>
        /// Records per packet and bytes per record (dataLen) together fix the packet size that
        /// comm_DataReceived expects; the DeviceModel setter overwrites both.
        /// </summary>
        private int dataPacketLen = 100;//每一个数据包多少条数据,根据不同的设备个数是不一样的,在客户端读取设备时,如果是113X读取100条，112X读取500条，C33X读取200条
        private int dataLen = 2;
        public System.Threading.Thread mythread;
        private int nowPacketlen = 0;
        /// <summary>
        /// Set by Connection to its attempt number and read by the task 2 handler to choose the
        /// expected block length.
        /// </summary>
        private int oldOrNewRC4;
        public DateTime startTime;//记录数据上传开始时间
        public DateTime st;//记录数据上传开始时间
        public static int Interval;
        public static CultureInfo cultureInfoUS = new CultureInfo("en-US");
        private int dataPacketTotal;//数据分配到多少包发送
        private int upPacketIdNow;
        private int dataRecordTotal;//数据总记录条数
        private List<byte[]> receivedData = new List<byte[]>();
        /// <summary>
        /// After Connection this holds the device's property reply and, when ConnectDeviceRC61 ran,
        /// the extra block appended after it.
        /// </summary>
        public byte[] returnByte
        {
            get { return property; }
            set { property = value; }
        }

        public int DataPacketLen
        {
            get { return dataPacketLen; }
            set { dataPacketLen = value; }
        }

        public int DataPacketTotal
        {
            get { return dataPacketTotal; }
            set { dataPacketTotal = value; }
        }

        public int UpPacketIdNow
        {
            get { return upPacketIdNow; }
            set { upPacketIdNow = value; }
        }
        public int DataRecordTotal
        {
            get { return dataRecordTotal; }
            set { dataRecordTotal = value; }
        }
        private int deviceAddress = 0;

        public int DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }
        public List<byte[]> ReceivedData
        {
            get { return receivedData; }
            set { receivedData = value; }
        }

        public int DeviceModel
        {
            get { return deviceModel; }
            set
            {
                // Models 39 and 40 use 100 records of 2 bytes, 41 and 42 use 100 of 4, 50 uses 500
                // of 2, and 61 and 62 use 200 of 4. Any other value is stored but keeps the
                // previous sizes. Set this before upQuest, which splits the records by
                // dataPacketLen.
                switch (value)
                {
                    case 39:
                        dataPacketLen = 100;
                        dataLen = 2;
                        break;
                    case 40:
                        dataPacketLen = 100;
                        dataLen = 2;
                        break;
                    case 41:
                        dataPacketLen = 100;
                        dataLen = 4;
                        break;
                    case 42:
                        dataPacketLen = 100;
                        dataLen = 4;
                        break;
                    case 50:
                        dataPacketLen = 500;
                        dataLen = 2;
                        break;
                    case 61:
                        dataPacketLen = 200;
                        dataLen = 4;
                        break;
                    case 62:
                        dataPacketLen = 200;
                        dataLen = 4;
                        break;
                }
                deviceModel = value;
            }
        }
        public static DataTable table_upload;//记录中转表格
        public static String Model;
        public Comm()
        {
            // The handler is attached once here; sp1 has no port name until searchHardware or a
            // caller sets it.
            sp1 = new SerialPort();
            sp1.BaudRate = 115200;
            sp1.StopBits = StopBits.One;
            sp1.DataBits = 8;
            sp1.Parity = Parity.None;
            sp1.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
        }
        /// <summary>
        /// Id is the primary key and numbers itself from 0 upward, so callers add rows without
        /// setting it.
        /// </summary>
        public static DataTable CreateTable()
        {
            //契合数据库数据，重新配置记录数据表
            DataTable table = new DataTable();

            DataColumn id = new DataColumn();
            id.DataType = System.Type.GetType("System.Int32");
            id.ColumnName = "Id";
            id.AutoIncrement = true;//此列是自增列
            id.AutoIncrementSeed = 0;//从初值0开始自增
            id.AutoIncrementStep = 1;//自增的步数为1
            table.Columns.Add(id);

            DataColumn time = new DataColumn();
            time.DataType = System.Type.GetType("System.DateTime");
            time.ColumnName = "Time";
            table.Columns.Add(time);

            DataColumn temp = new DataColumn();
            temp.DataType = System.Type.GetType("System.Single");
            temp.ColumnName = "Temp";
            temp.AllowDBNull = true;
            table.Columns.Add(temp);

            DataColumn hum = new DataColumn();
            hum.DataType = System.Type.GetType("System.Single");
            hum.ColumnName = "Hum";
            hum.AllowDBNull = true;
            table.Columns.Add(hum);

            DataColumn mark = new DataColumn();
            mark.DataType = System.Type.GetType("System.Boolean");
            mark.ColumnName = "Mark";
            table.Columns.Add(mark);

            DataColumn pause = new DataColumn();
            pause.DataType = System.Type.GetType("System.Boolean");
            pause.ColumnName = "Pause";
            table.Columns.Add(pause);
            DataColumn stop = new DataColumn();
            stop.DataType = System.Type.GetType("System.Boolean");
            stop.ColumnName = "Stop";
            table.Columns.Add(stop);

            DataColumn[] pks = new DataColumn[1];
            pks[0] = id;
            table.PrimaryKey = pks;

            return table;
        }

        public bool ShakeHands()
        {
            try
            {
                // Clearing the flag first means a reply left from an earlier call cannot count.
                IsHands = false;
                byte[] command = new byte[5];
                // Up to three writes, 500 ms apart. The flag is checked before each write, so a
                // reply to the third write is seen only by the test after the loop.
                for (int i = 1; i < 4; i++)
                {
                    if (IsHands)
                    {
                        break;
                    }
                    task = 1;// 设置0，废弃之前字节，记录状态值，记录收到的数据
                    buffer.Clear();
                    if (!sp1.IsOpen)
                    {
                        sp1.Open();
                    }
                    command[0] = 0xCC;
                    command[1] = 0x00;
                    command[2] = 0x0A;
                    command[3] = 0x00;
                    // 0xD6 is the same checksum the other methods compute: 0xCC + 0x0A = 0xD6.
                    command[4] = 0xD6;
                    sp1.DtrEnable = false;
                    sp1.DtrEnable = true;
                    sp1.Write(command, 0, 5);
                    System.Threading.Thread.Sleep(500);
                }


                if (IsHands)
                {
                    try
                    {
                        if (sp1.IsOpen)
                        {
                            sp1.Close();
                        }
                    }
                    catch (Exception) { }
                    return true;
                }
                else
                {
                    MessageBox.Show(Language.LNG_ConncetionFaild);
                    try
                    {
                        if (sp1.IsOpen)
                        {
                            sp1.Close();
                        }
                    }
                    catch (Exception) { }
                    return false;
                }
            }
            catch (Exception) 
            {
                // An exception from Open or Write ends the handshake with false and no message.
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return false; 
            }
        }

        public bool Connection()
        {

            // Zeroing the old block first means a failed connection leaves no earlier data in
            // returnByte.
            if (property != null && property.Length > 0)
            {

                for (int i = 0; i <= property.Length - 1; i++)
                {
                    property[i] = 0;
                }
            }
            isconnection = false;

            // Attempts 1 and 2 expect the 160-byte block and attempt 3 the 154-byte one, through
            // oldOrNewRC4.
            for (int i = 1; i < 4; i++)
            {
                oldOrNewRC4 = i;
                if (isconnection)
                {
                    break;
                }
                task = 2;// 设置0，废弃之前字节，记录状态值，记录收到的数据
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[5];
                int sum = 0;
                command[0] = 0xCC;
                command[1] = 0x00;
                command[2] = 0x06;
                command[3] = 0x00;
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                // Worked checksum: 0xCC + 0x06 = 0xD2, so command[4] is 0xD2.
                sum = sum & 0xff;
                command[4] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                // A threshold of 1 raises DataReceived as soon as any byte arrives. Discarding
                // both driver buffers drops stale bytes before the write.
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 5);
                System.Threading.Thread.Sleep(500);
            }

            if (isconnection)
            {
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                // buffer still holds the task 2 reply here; ConnectDeviceRC61 clears it, so this
                // byte must be read before that call.
                if (buffer[3] == 0x3d || buffer[3] == 0x3e)
                {//C61特有属性
                    if (ConnectDeviceRC61())
                    {

                        // The extra block goes after the main one, so offsets into the main block
                        // stay the same for every model.
                        byte[] newByte = new byte[property.Length + PropertyAccessorial.Length];
                        Array.Copy(property, 0, newByte, 0, property.Length);
                        Array.Copy(PropertyAccessorial, 0, newByte, property.Length, PropertyAccessorial.Length);
                        property = newByte;
                        return true;
                    }
                    else
                    {
                        // If the second read fails, the whole connection counts as failed, and
                        // ConnectDeviceRC61 has already shown the failure message.
                        isconnection = false;
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show(Language.LNG_ConncetionFaild);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return false;
            }
        }
        /// <summary>
        /// Connect to device of 0x3d or 0x3e model.Mainly because of their parameter more than device of 0x39 or 0x42 model.
        /// </summary>
        private bool ConnectDeviceRC61()
        {
            // Uses the same three-attempt pattern as Connection, but with task 10, which expects
            // the 100-byte block.
            isConnectionRC61 = false;

            for (int i = 1; i < 4; i++)
            {
                if (isConnectionRC61)
                {
                    break;
                }
                task = 10;// 设置0，废弃之前字节，记录状态值，记录收到的数据
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[5];
                int sum = 0;
                command[0] = 0xCC;
                command[1] = 0x00;
                command[2] = 0x0C;
                command[3] = 0x00;
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[4] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 5);
                System.Threading.Thread.Sleep(500);
            }

            if (isConnectionRC61)
            {
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                // isconnection is set here as well, so callers see the connected state after the
                // combined read.
                isconnection = true;
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_ConncetionFaild);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                isconnection = false;
                return false;
            }
        }

        public bool SetClock()
        {

            IsClock = false;
            task = 4;// 设置0，废弃之前字节，记录状态值，记录收到的数据
            // Up to four writes, with i from 0 to 3, each 500 ms apart.
            for (int i = 0; i < 4; i++)
            {
                if (IsClock)
                {
                    break;
                }
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[12];
                int sum = 0;
                int year1;
                int year2;
                // The year goes out as two bytes, high then low: Year / 256 and Year % 256. Month,
                // day and time each fit one byte.
                year1 = System.DateTime.Now.Year / 256;
                year2 = System.DateTime.Now.Year % 256;
                command[0] = 0x33;
                // The address byte comes from DeviceAddress and is sent in every 0x33 frame.
                command[1] = (byte)deviceAddress;
                command[2] = 0x07;
                command[3] = 0x00;
                command[4] = (byte)year1;
                command[5] = (byte)year2;
                command[6] = (byte)System.DateTime.Now.Month;
                command[7] = (byte)System.DateTime.Now.Day;
                command[8] = (byte)System.DateTime.Now.Hour;
                command[9] = (byte)System.DateTime.Now.Minute;
                command[10] = (byte)System.DateTime.Now.Second;
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[11] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 12);
                System.Threading.Thread.Sleep(500);
            }

            if (IsClock)
            {
                MessageBox.Show(Language.LNG_ClockSuccess);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return true;
            }
            else
            {
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return false;
            }
        }

        public bool SetId(string userid)
        {
            IsId = false;

            task = 8;
            for (int i = 0; i < 4; i++)
            {
                if (IsId)
                {
                    break;
                }
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[15];
                int sum = 0;
                command[0] = 0x33;
                command[1] = (byte)deviceAddress;
                command[2] = 0x0B;
                command[3] = 0x00;
                // Encoding 0 is the system default code page. The bytes fill command[4] onward and
                // command[14] gets the checksum, leaving room for 10 bytes. An 11th byte is
                // overwritten by the checksum, and a longer ID makes the copy throw, which SetId
                // does not catch.
                byte[] idBytes = Encoding.GetEncoding(0).GetBytes(userid);
                for (int i1 = 0; i1 < idBytes.Length; i1++)
                {
                    command[i1 + 4] = idBytes[i1];
                }
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[14] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 15);
                // There is one second between tries here instead of 500 ms.
                System.Threading.Thread.Sleep(1000);
            }

            if (IsId)
            {
                MessageBox.Show(Language.LNG_IDSetSuccess);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_IDSetFailed);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return false;
            }
        }
        public bool SetUser(String strUser)
        {
            IsUser = false;

            task = 5;// 设置0，废弃之前字节，记录状态值，记录收到的数据
            for (int i = 0; i < 4; i++)
            {
                if (IsUser)
                {
                    break;
                }
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                // In this 105-byte frame the user text sits in bytes 4 to 103 and the checksum in
                // byte 104. Unused bytes stay zero, so shorter text is zero-padded. Text longer
                // than 101 bytes makes the copy throw.
                byte[] command = new byte[105];
                int sum = 0;
                command[0] = 0x33;
                command[1] = (byte)deviceAddress;
                command[2] = 0x09;
                command[3] = 0x00;

                byte[] userBytes = Encoding.GetEncoding(0).GetBytes(strUser);
                for (int i1 = 0; i1 < userBytes.Length; i1++)
                {
                    command[i1 + 4] = userBytes[i1];
                }
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[104] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 105);
                System.Threading.Thread.Sleep(800);
            }

            if (IsUser)
            {
                MessageBox.Show(Language.LNG_InformationSuccess);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_SetUserFailed);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return false;
            }
        }
        public bool stopLogger()
        {
            // Follows the same acknowledgement pattern; the task 9 handler sets StopRecord.
            StopRecord = false;
            task = 9;// 设置0，废弃之前字节，记录状态值，记录收到的数据
            for (int i = 0; i < 4; i++)
            {
                if (StopRecord)
                {
                    break;
                }
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[5];
                int sum = 0;
                command[0] = 0x33;
                command[1] = (byte)deviceAddress;
                command[2] = 0x08;
                command[3] = 0x00;
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[4] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 5);
                System.Threading.Thread.Sleep(500);
            }

            if (StopRecord)
            {
                MessageBox.Show(Language.LNG_StopSuccess);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_StopFailed);
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return false;
            }
        }
        public bool SetParameter(Int64 pinterval, float plimitupT, float plimitdownT, int pdelay, int paddress, int pstop, int palarm, int pvoice, int punit, float pregulateT,
                              float pLimitUpH, float plimitDownH, float pRegulateH, int storeModel, int sensorType, int gsp, int displayTime, int soundInerval)
        {
            try
            {
                IsParameter = false;
                task = 3;// 设置0，废弃之前字节，记录状态值，记录收到的数据
                int nowData = 0;
                // pinterval is in seconds and goes out as hour, minute and second; for example,
                // 3725 gives 1, 2 and 5. An hour count above 255 loses its high bits in the byte
                // cast.
                int hour = (int)(pinterval / 3600);
                int minute = (int)((pinterval % 3600) / 60);
                int second = (int)((pinterval % 3600) % 60);
                for (int i = 0; i < 4; i++)
                {
                    if (IsParameter)
                    {
                        break;
                    }
                    buffer.Clear();
                    if (!sp1.IsOpen)
                    {
                        sp1.Open();
                    }
                    // The frame length depends on the model: 39 gets 19 bytes, 61 and 62 get 30,
                    // and every other model gets 25. The checksum always takes the last slot.
                    int len;
                    if (DeviceModel == 39)
                    {
                        len = 19;
                    }
                    else if (DeviceModel == 61 || DeviceModel == 62)
                    {//C61//C62 属性处理
                        len = 30;
                    }
                    else
                    {
                        len = 25;
                    }
                    byte[] command = new byte[len];
                    int sum = 0;
                    command[0] = 0x33;
                    command[1] = (byte)deviceAddress;
                    command[2] = 0x05;
                    command[3] = 0x00;
                    command[4] = (byte)hour;
                    command[5] = (byte)minute;
                    command[6] = (byte)second;
                    // Temperature limits are sent in tenths as two bytes, high first: 30.5 becomes
                    // 305, sent as 0x01 and 0x31.
                    nowData = System.Convert.ToInt32(plimitupT * 10);
                    command[7] = (byte)(nowData >> 8);
                    command[8] = (byte)(nowData % 256);
                    nowData = System.Convert.ToInt32(plimitdownT * 10);
                    command[9] = (byte)(nowData >> 8);
                    command[10] = (byte)(nowData % 256);
                    command[11] = (byte)paddress;
                    command[12] = (byte)pstop;
                    command[13] = (byte)pdelay;
                    command[14] = (byte)pvoice;
                    command[15] = (byte)palarm;
                    command[16] = (byte)punit;
                    nowData = System.Convert.ToInt32(pregulateT * 10);
                    // The temperature adjustment is sent as a single byte of tenths.
                    command[17] = (byte)nowData;
                    // For model 39 these slots do not exist; only bytes 0 to 17 carry values and
                    // byte 18 is the checksum.
                    if (DeviceModel == 41 || DeviceModel == 42)
                    {
                        nowData = System.Convert.ToInt32(pLimitUpH * 10);
                        command[18] = (byte)(nowData >> 8);
                        command[19] = (byte)(nowData % 256);
                        nowData = System.Convert.ToInt32(plimitDownH * 10);
                        command[20] = (byte)(nowData >> 8);
                        command[21] = (byte)(nowData % 256);
                        nowData = System.Convert.ToInt32(pRegulateH * 10);
                        command[22] = (byte)(nowData >> 8);
                        command[23] = (byte)(nowData % 256);
                    }
                    else if (DeviceModel == 40)
                    {
                        // Model 40 sends zeros here; for model 50 and any other 25-byte model the
                        // slots also stay zero, because the array is new on each try.
                        command[18] = 0x00;
                        command[19] = 0x00;
                        command[20] = 0x00;
                        command[21] = 0x00;
                        command[22] = 0x00;
                        command[23] = 0x00;
                    }
                    else if (DeviceModel == 61 || DeviceModel == 62)
                    {//C61/C62 属性处理
                        nowData = System.Convert.ToInt32(pLimitUpH * 10);
                        command[18] = (byte)(nowData >> 8);
                        command[19] = (byte)(nowData % 256);
                        nowData = System.Convert.ToInt32(plimitDownH * 10);
                        command[20] = (byte)(nowData >> 8);
                        command[21] = (byte)(nowData % 256);
                        nowData = System.Convert.ToInt32(pRegulateH * 10);
                        command[22] = (byte)(nowData >> 8);
                        command[23] = (byte)(nowData % 256);
                        // Only the 30-byte frame carries these five extra settings, in bytes 24 to
                        // 28.
                        command[24] = (byte)storeModel;
                        command[25] = (byte)sensorType;
                        command[26] = (byte)gsp;
                        command[27] = (byte)displayTime;
                        command[28] = (byte)soundInerval;
                    }
                    sp1.DtrEnable = false;
                    // The sum includes command[len - 1], which is still zero, so it equals the sum
                    // of the bytes before it.
                    for (int k = 0; k <= len - 1; k++)
                    {
                        sum = sum + command[k];
                    }
                    sum = sum & 0xff;
                    command[len - 1] = (byte)sum;





                    sp1.DtrEnable = true;
                    sp1.DiscardOutBuffer();
                    sp1.ReceivedBytesThreshold = 1;
                    sp1.DiscardInBuffer();
                    sp1.Write(command, 0, len);
                    System.Threading.Thread.Sleep(500);
                }

                if (IsParameter)
                {
                    // Connection reads the property block again, opening and closing the port
                    // itself, so returnByte reflects the settings just written.
                    Connection();
                    MessageBox.Show(Language.LNG_SetParameterSuccessful);
                    try
                    {
                        if (sp1.IsOpen)
                        {
                            sp1.Close();
                        }
                    }
                    catch (Exception) { }
                    return true;
                }
                else
                {
                    MessageBox.Show(Language.LNG_SetParameterFailed);
                    try
                    {
                        if (sp1.IsOpen)
                        {
                            sp1.Close();
                        }
                    }
                    catch (Exception) { }
                    return false;
                }
            }
            catch (Exception) 
            {
                // Any exception while building or writing the frame ends with the failure message
                // and false.
                MessageBox.Show(Language.LNG_SetParameterFailed);
                return false;
            }
        }
        public bool upQuest()
        {
            // Up to three tries. Success means the task 6 handler has built packetReceived and the
            // packet counts that upload depends on; on failure the user sees the upload-failure
            // message.
            IsDataSum = false;
            for (int i = 1; i < 4; i++)
            {
                if (IsDataSum)
                {
                    break;
                }
                task = 6;// 设置0，废弃之前字节，记录状态值，记录收到的数据
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[5];
                int sum = 0;
                command[0] = 0x33;
                command[1] = (byte)deviceAddress;
                command[2] = 0x01;
                command[3] = 0x00;
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[4] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                sp1.Write(command, 0, 5);
                System.Threading.Thread.Sleep(500);
            }

            if (IsDataSum)
            {
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                    }
                }
                catch (Exception) { }
                return true;
            }
            else
            {
                MessageBox.Show(Language.LNG_UploadFaild);
                return false;
            }
        }

        /// <summary>
        /// Requests packets one at a time until upDataStop is set or every packet has arrived, so a
        /// logger with no records returns an empty list at once. Each packet gets up to four
        /// requests, uploadSpeed ms apart, and a fifth pass without success stops the download.
        /// Packets are returned in the order received.
        /// </summary>
        public List<byte[]> upload(int uploadSpeed)
        {
            // packetReceived is filled by the event handler on its own thread; this loop only
            // reads it between sleeps.
            while (!upDataStop && upPacketIdNow < dataPacketTotal)
            {
                for (int i = 0; i <= 4; i++)
                {

                    // A packet the handler has marked moves the index on, and the static
                    // upPacketNow mirrors it for code outside this instance.
                    if (packetReceived[upPacketIdNow])
                    {
                        upPacketIdNow++;
                        upPacketNow = upPacketIdNow;
                        break;
                    }

                    if (i >= 4)
                    {
                        upDataStop = true;
                        MessageBox.Show(Language.LNG_UploadFaild);
                        if (sp1.IsOpen)
                        {
                            sp1.Close();
                        }
                    }
                    // A false result means upcommand caught an exception and set upDataStop, so
                    // the outer loop ends too.
                    if (!upcommand(upPacketIdNow))
                    {
                        break;
                    }

                    // uploadSpeed is how long the reply to a request gets before the packet is
                    // checked again.
                    Thread.Sleep(uploadSpeed);

                }
            }
            return receivedData;
        }

        private bool upcommand(int packetID)
        {
            try
            {
                task = 7;// 设置0，废弃之前字节，记录状态值，记录收到的数据
                buffer.Clear();
                if (!sp1.IsOpen)
                {
                    sp1.Open();
                }
                byte[] command = new byte[5];
                int sum = 0;
                command[0] = 0x33;
                command[1] = (byte)deviceAddress;
                command[2] = 0x02;
                // The packet index is sent as a single byte, so only indices 0 to 255 can be
                // expressed.
                command[3] = (byte)packetID;
                sp1.DtrEnable = false;
                for (int k = 0; k < command.Length; k++)
                {
                    sum = sum + command[k];
                }
                sum = sum & 0xff;
                command[4] = (byte)sum;
                sp1.DtrEnable = true;
                sp1.DiscardOutBuffer();
                sp1.ReceivedBytesThreshold = 1;
                sp1.DiscardInBuffer();
                // There is no wait here; upload does the sleeping and reads the result from
                // packetReceived.
                sp1.Write(command, 0, 5);

                return true;
            }
            catch (Exception)
            {
                // Any exception marks the download as stopped and the link as down, raises
                // Communal.upLoadInterrupt, and disposes sp1.
                upDataStop = true;
                isconnection = false;
                Communal.upLoadInterrupt = true;
                try
                {
                    if (sp1.IsOpen)
                    {
                        sp1.Close();
                        sp1.Dispose();
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        sp1.Dispose();
                    }
                    catch (Exception) { }

                }
                MessageBox.Show(Language.LNG_UpLoadError);
                System.Threading.Thread.Sleep(1000);
                return false;
            }
        }
    }
}
