/*
 * Holds the settings and status of one data logger and fills them from a raw parameter reply. The
 * constructor builds the empty record table through CreateTable. connentPar then decodes fixed
 * byte offsets of the reply into model, capacity, interval, times, task state, sound options,
 * limits and calibration offsets, using DelayValue for the start delay and Language strings for
 * display text. Model detection runs first because capacity feeds the stop-time estimates and the
 * model decides whether humidity bytes are read. The properties only expose their fields.
 * Statistics such as MaxT or MKT are not computed anywhere in this class.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// RC61参数类
    /// </summary>
    public class RC61Parameter
    {
        /// <summary>
        /// 指令类型——Static：静止；Refresh：更新；BlueTooth：查看设备；USB：连接设备
        /// </summary>
        public static string commandType;
        /// <summary>
        /// 串口名
        /// </summary>
        public string ComName
        {
            // commandType above is static, so one value is shared by every instance, unlike these
            // per-logger properties.
            get
            {
                return comName;
            }
            set
            {
                comName = value;
            }
        }
        /// <summary>
        /// 型号
        /// </summary>
        public string Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
            }
        }
        /// <summary>
        /// code
        /// </summary>
        public string ProduceCode
        {
            get
            {
                return produceCode;
            }
            set
            {
                produceCode = value;
            }
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNum
        {
            get
            {
                return serialNum;
            }
            set
            {
                serialNum = value;
            }
        }
        /// <summary>
        /// 温度类型
        /// </summary>
        public string TemType
        {
            get
            {
                return temType;
            }
            set
            {
                temType = value;
            }
        }
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        public float[] UpLimitT
        {
            get
            {
                // Returns the array itself, not a copy, so writing an element changes this object.
                // Assigning a new array replaces the one whose index 0 connentPar writes.
                return upLimitT;
            }
            set
            {
                upLimitT = value;
            }
        }
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        public float[] DownLimitT
        {
            get
            {
                return downLimitT;
            }
            set
            {
                downLimitT = value;
            }
        }
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        public float[] UpLimitH
        {
            get
            {
                return upLimitH;
            }
            set
            {
                upLimitH = value;
            }
        }
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        public float[] DownLimitH
        {
            get
            {
                return downLimitH;
            }
            set
            {
                downLimitH = value;
            }
        }
        /// <summary>
        /// 已过时间
        /// </summary>
        public string ElapsedTime
        {
            get
            {
                return elapsedTime;
            }
            set
            {
                elapsedTime = value;
            }
        }
        /// <summary>
        /// 记录间隔，单位秒
        /// </summary>
        public int Interval
        {
            get
            {
                // connentPar sets this in seconds. Using this setter directly does not recompute
                // Interval_Str.
                return interval;
            }
            set
            {
                interval = value;
            }
        }
        /// <summary>
        /// 记录间隔显示
        /// </summary>
        public string Interval_Str
        {
            get
            {
                return interval_Str;
            }
            set
            {
                interval_Str = value;
            }
        }
        /// <summary>
        /// 周期，0代表循环，1代表覆盖
        /// </summary>
        public int Cycle
        {
            get
            {
                // connentPar does not set this, so it stays 0 until assigned.
                return cycle;
            }
            set
            {
                cycle = value;
            }
        }
        /// <summary>
        /// 实际记录数
        /// </summary>
        public int ActualNumber
        {
            get
            {
                return actualNumber;
            }
            set
            {
                actualNumber = value;
            }
        }
        /// <summary>
        /// 设备从机地址
        /// </summary>
        public int Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        /// <summary>
        /// 启动延时
        /// </summary>
        public string StartDelayTime
        {
            get
            {
                // Holds text such as "1.5" produced by DelayValue, in hours. connentPar converts
                // it back with the invariant culture for the delayed-start estimate.
                return startDelayTime;
            }
            set
            {
                startDelayTime = value;
            }
        }
        /// <summary>
        /// 当任务处于开始时，结束记录时间=开始时间+已过时间
        /// 当任务处于关闭时，结束记录时间=加载的数据的最后一个记录时间
        /// </summary>
        public string EstimationStopTime
        {
            get
            {
                // Holds display text, either a formatted time or a Language placeholder, not a
                // DateTime.
                return estimationStopTime;
            }
            set
            {
                estimationStopTime = value;
            }
        }
        /// <summary>
        /// 真实停止时间
        /// </summary>
        public string RealStopTime
        {
            get
            {
                return realStopTime;
            }
            set
            {
                realStopTime = value;
            }
        }
        /// <summary>
        /// 设备时间
        /// </summary>
        public DateTime DeviceTime
        {
            get
            {
                // Overwritten by connentPar from bytes 31–37, with the year as a big-endian pair.
                return deviceTime;
            }
            set
            {
                deviceTime = value;
            }
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public string UserInfo
        {
            get
            {
                return userInfo;
            }
            set
            {
                userInfo = value;
            }
        }
        /// <summary>
        /// 批次号
        /// </summary>
        public string SerialID
        {
            get
            {
                return serialID;
            }
            set
            {
                serialID = value;
            }
        }
        /// <summary>
        /// 提示声
        /// </summary>
        public string NoticeSound
        {
            get
            {
                return noticeSound;
            }
            set
            {
                noticeSound = value;
            }
        }
        /// <summary>
        /// 报警声
        /// </summary>
        public string AlarmSoungTimes
        {
            get
            {
                return alarmSoungTimes;
            }
            set
            {
                alarmSoungTimes = value;
            }
        }
        /// <summary>
        /// 查看数据对话框里图表的数据源
        /// </summary>
        public DataTable RecordDT
        {
            // The setter replaces the table built in the constructor, including its Id key and
            // column set.
            get
            {
                return recordDT;
            }
            set
            {
                recordDT = value;
            }
        }
        /// <summary>
        /// 最高温
        /// </summary>
        public float MaxT
        {
            get
            {
                // MaxT, MinT, AverageT and MKT are plain storage; nothing in this class computes
                // them.
                return maxT;
            }
            set
            {
                maxT = value;
            }
        }
        /// <summary>
        /// 最低温
        /// </summary>
        public float MinT
        {
            get
            {
                return minT;
            }
            set
            {
                minT = value;
            }
        }
        /// <summary>
        /// 平均温度
        /// </summary>
        public float AverageT
        {
            get
            {
                return averageT;
            }
            set
            {
                averageT = value;
            }
        }
        /// <summary>
        /// 记录总数
        /// </summary>
        public int Int_dataCount
        {
            get
            {
                // Backed by recordTotal, which connentPar does not set; it stays 0 until assigned.
                return recordTotal;
            }
            set
            {
                recordTotal = value;
            }
        }
        /// <summary>
        /// 开始记录时间
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }
        /// <summary>
        /// 结束记录时间
        /// </summary>
        public DateTime Dt_endTime
        {
            get
            {
                // Backed by stopTime, which nothing in this class assigns, so it stays
                // DateTime.MinValue until set.
                return stopTime;
            }
            set
            {
                stopTime = value;
            }
        }
        /// <summary>
        /// MKT
        /// </summary>
        public float MKT
        {
            get
            {
                return mkt;
            }
            set
            {
                mkt = value;
            }
        }
        /// <summary>
        /// 任务状态
        /// </summary>
        public string State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        /// <summary>
        /// 电量
        /// </summary>
        public string Battery
        {
            get
            {
                // Starts as Language.LNG_Full and is not changed by connentPar.
                return battery;
            }
            set
            {
                battery = value;
            }
        }
        /// <summary>
        /// 记录器校定时间
        /// </summary>
        public DateTime SetTime
        {
            get
            {
                return setTime;
            }
            set
            {
                setTime = value;
            }
        }
        /// <summary>
        /// 实时曲线起始时间
        /// </summary>
        public DateTime TimingStart
        {
            get
            {
                return timingStart;
            }
            set
            {
                timingStart = value;
            }
        }
        /// <summary>
        /// 温度校准偏移值
        /// </summary>
        public float RegulateT
        {
            get
            {
                // Already in the logger's unit: when the unit is Fahrenheit, connentPar divides
                // the raw tenths by 0.5.
                return regulateT;
            }
            set
            {
                regulateT = value;
            }
        }
        /// <summary>
        /// 湿度校准偏移值
        /// </summary>
        public float RegulateH
        {
            get
            {
                return regulateH;
            }
            set
            {
                regulateH = value;
            }
        }
        /// <summary>
        /// 记录器时间
        /// </summary>
        public DateTime LoggerTime
        {
            get
            {
                return loggerTime;
            }
            set
            {
                loggerTime = value;
            }
        }
        /// <summary>
        /// 内部数据长度
        /// </summary>
        public int DataLen
        {
            get
            {
                // connentPar sets this per model: 4 for RC-4HA and RC-4HC, 2 for the others.
                return dataLen;
            }
            set
            {
                dataLen = value;
            }
        }
        /// <summary>
        /// 语音数据包每个报文中的数据段个数
        /// </summary>
        public int DataPacketLen
        {
            get
            {
                // 500 only for RC-5, 100 for every other model.
                return dataPacketLen;
            }
            set
            {
                dataPacketLen = value;
            }
        }
        /// <summary>
        /// 不同型号记录器的存储容量
        /// </summary>
        public int RecordCapacity
        {
            get
            {
                // Feeds estimationStopTime. RC-4HA uses 8000, RC-5 uses 32000, and the others use
                // 16000.
                return recordCapacity;
            }
            set
            {
                recordCapacity = value;
            }
        }
        /// <summary>
        /// 是否允许当前任务被停止
        /// </summary>
        public string StopAllow
        {
            get
            {
                // Holds Language.LNG_Permit or LNG_Prohibit text derived from byte 27, not a
                // boolean.
                return stopAllow;
            }
            set
            {
                stopAllow = value;
            }
        }
        /// <summary>
        /// 最后一次通讯
        /// </summary>
        public string LastTimeConn
        {
            get
            {
                // Unpadded text built from bytes 12–18, for example "2000-1-1 1:1:1". It is never
                // parsed, so an invalid date here does not cause a failure.
                return lastTimeConn;
            }
            set
            {
                lastTimeConn = value;
            }
        }
        /// <summary>
        /// 表示上一条报文是否获取成功，用于连线速度检测
        /// </summary>
        public bool ShakeHands
        {
            get
            {
                // Not set anywhere in this class, so it defaults to false.
                return shakeHands;
            }
            set
            {
                shakeHands = value;
            }
        }
        /// <summary>
        /// 串口名
        /// </summary>
        private string comName;
        /// <summary>
        /// 型号
        /// </summary>
        private string model = Language.LNG_Model;
        /// <summary>
        /// code,默认为""
        /// </summary>
        private string produceCode = string.Empty;
        /// <summary>
        /// 序列号,默认为""
        /// </summary>
        private string serialNum = "";
        /// <summary>
        /// 温度类型
        /// </summary>
        private string temType;
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        private float[] upLimitT = new float[3];
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        private float[] downLimitT = new float[3];
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        private float[] upLimitH = new float[3];
        /// <summary>
        /// 数组，0代表当前值，1代表过去的最高值，2代表过去的最低值
        /// </summary>
        private float[] downLimitH = new float[3];
        /// <summary>
        /// 内部数据长度，默认为2
        /// </summary>
        private int dataLen = 2;
        /// <summary>
        /// 语音数据包每个报文中的数据段个数，默认为100
        /// </summary>
        private int dataPacketLen = 100;
        /// <summary>
        /// 不同型号记录器的存储容量，默认为16000
        /// </summary>
        private int recordCapacity = 16000;
        /// <summary>
        /// 启动延时，默认为0
        /// </summary>
        private string startDelayTime = "0";
        /// <summary>
        /// 记录间隔，单位秒
        /// </summary>
        private int interval;
        /// <summary>
        /// 记录间隔显示
        /// </summary>
        private string interval_Str;
        /// <summary>
        /// 周期，0代表循环，1代表覆盖
        /// </summary>
        private int cycle;
        /// <summary>
        /// 当任务处于开始时，结束记录时间=开始时间+已过时间
        /// 当任务处于关闭时，结束记录时间=加载的数据的最后一个记录时间
        /// </summary>
        private string estimationStopTime;
        /// <summary>
        /// 实际记录数
        /// </summary>
        private int actualNumber;
        /// <summary>
        /// 设备从机地址
        /// </summary>
        private int address;
        /// <summary>
        /// 设备时间，默认为"2000-1-1 1:1:1"
        /// </summary>
        private DateTime deviceTime = new DateTime(2000, 1, 1, 1, 1, 1);
        /// <summary>
        /// 已过时间
        /// </summary>
        private string elapsedTime = "";
        /// <summary>
        /// 真实停止时间
        /// </summary>
        private string realStopTime;
        /// <summary>
        /// 开始记录时间,默认为"2000-1-1 1:1:1"
        /// </summary>
        private DateTime startTime = new DateTime(2000, 1, 1, 1, 1, 1);
        /// <summary>
        /// 任务状态
        /// </summary>
        private string state = "";
        /// <summary>
        /// 用户信息
        /// </summary>
        private string userInfo;
        /// <summary>
        /// 批次号
        /// </summary>
        private string serialID;
        /// <summary>
        /// 提示声
        /// </summary>
        private string noticeSound;
        /// <summary>
        /// 报警声
        /// </summary>
        private string alarmSoungTimes;
        /// <summary>
        /// 查看数据对话框里图表的数据源
        /// </summary>
        private DataTable recordDT;
        /// <summary>
        /// 最高温
        /// </summary>
        private float maxT;
        /// <summary>
        /// 最低温
        /// </summary>
        private float minT;
        /// <summary>
        /// 平均温度
        /// </summary>
        private float averageT;
        /// <summary>
        /// 记录总数
        /// </summary>
        private int recordTotal;
        /// <summary>
        /// 结束记录时间
        /// </summary>
        private DateTime stopTime;
        /// <summary>
        /// MKT
        /// </summary>
        private float mkt;
        /// <summary>
        /// 电量,默认为"满"
        /// </summary>
        private string battery = Language.LNG_Full;
        /// <summary>
        /// 记录器校定时间
        /// </summary>
        private DateTime setTime;
        /// <summary>
        /// 实时曲线起始时间
        /// </summary>
        private DateTime timingStart;
        /// <summary>
        /// 温度校准偏移值,默认为0
        /// </summary>
        private float regulateT;
        /// <summary>
        /// 湿度校准偏移值,默认为0
        /// </summary>
        private float regulateH;
        /// <summary>
        /// 记录器时间
        /// </summary>
        private DateTime loggerTime;
        /// <summary>
        /// 是否允许当前任务被停止
        /// </summary>
        private string stopAllow;
        /// <summary>
        /// 最后一次通讯
        /// </summary>
        private string lastTimeConn;
        /// <summary>
        /// 表示上一条报文是否获取成功，用于连线速度检测
        /// </summary>
        private bool shakeHands;
        /// <summary>
        /// 构造函数
        /// </summary>

        public RC61Parameter()
        {
            // Builds the record table once per instance, so RecordDT is not null right after
            // construction. connentPar does not touch it.
            recordDT = CreateTable();
        }

        /// <summary>
        /// 根据通讯返回信息构造参数数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public bool connentPar(byte[] buffer)
        {
            // Later steps read fixed offsets up to index 158. A buffer shorter than 159 bytes, or
            // a null buffer, therefore ends in the outer catch and returns false. Fields assigned
            // before the failure keep their new values.
            try
            {
                // Only a 160-byte reply carries a model code in byte 3. Any other length keeps the
                // basic defaults but still goes on to read the remaining offsets.
                if (buffer.Length == 160)
                {
                    // Byte 3 selects the model, data length, packet size and capacity: 40 gives
                    // RC-4, 41 gives RC-4HA with capacity 8000, 42 gives RC-4HC, and 50 gives RC-5
                    // with capacity 32000 and 500 per packet. Any other code falls back to the
                    // RC-4 values.
                    switch (buffer[3])
                    {
                        case 40:
                            model = "RC-4";
                            dataLen = 2;
                            dataPacketLen = 100;
                            recordCapacity = 16000;
                            break;
                        case 41:
                            model = "RC-4HA";
                            dataLen = 4;
                            dataPacketLen = 100;
                            recordCapacity = 8000;
                            break;
                        case 42:
                            model = "RC-4HC";
                            dataLen = 4;
                            dataPacketLen = 100;
                            recordCapacity = 16000;
                            break;
                        case 50:
                            model = "RC-5";
                            dataLen = 2;
                            recordCapacity = 32000;
                            dataPacketLen = 500;
                            break;
                        default:
                            model = "RC-4";
                            dataLen = 2;
                            dataPacketLen = 100;
                            recordCapacity = 16000;
                            break;
                    }
                }
                else
                {
                    //RC-4
                    model = "RC4";
                    // On this path the model text is "RC4", which matches neither humidity model
                    // test further down. Humidity limits and offsets are therefore not read.
                    dataLen = 2;
                    dataPacketLen = 100;
                    recordCapacity = 16000;
                }
                //记录间隔
                try
                {
                    // Bytes 5, 6 and 7 are hours, minutes and seconds. For example, 0, 1 and 30
                    // give 0×3600 + 1×60 + 30 = 90 seconds.
                    interval = buffer[5] * 3600 + buffer[6] * 60 + buffer[7];
                    // Splits the seconds back into parts without zero padding: 90 becomes "0:1:30
                    // H:M:S" and 3725 becomes "1:2:5 H:M:S".
                    interval_Str = interval / 3600 + ":" + (interval % 3600) / 60 + ":" + (interval % 3600) % 60 + " H:M:S";
                }
                catch (Exception)
                {
                    // Reached only if reading bytes 5 to 7 throws. In that case interval keeps its
                    // previous value and the display shows only the unit text.
                    interval_Str = "H:M:S";
                }
                //记录器最近通讯日期
                lastTimeConn = buffer[12] * 256 + buffer[13] + "-" + buffer[14] + "-" + buffer[15] + " " + buffer[16] + ":" + buffer[17] + ":" + buffer[18];
                // The year is the big-endian pair at 20–21 (high byte × 256 + low byte), followed
                // by month, day, hour, minute and second. This runs before the state switch, so
                // these bytes must form a valid date even for a logger that was never started.
                // Otherwise DateTime throws and the method returns false.
                startTime = new DateTime(buffer[20] * 256 + buffer[21], buffer[22], buffer[23], buffer[24], buffer[25], buffer[26]);
                // Number of stored records, big-endian in bytes 29–30. It is used below for the
                // real stop time of a stopped logger.
                actualNumber = buffer[29] * 256 + buffer[30];
                // The slave address is the single byte at index 1.
                address = buffer[1];
                // Must be decoded before the state switch, because the delayed-start case adds
                // these hours to the estimated stop time.
                startDelayTime =DelayValue(buffer[148]);
                // Byte 19 is the task state: 0 means not started, 1 running, 2 stopped and 3
                // waiting for a delayed start. Any other value leaves state and both stop-time
                // strings unchanged.
                switch (buffer[19])
                {
                    case 0:
                        state = Language.LNG_NoStart;
                        // A not-started logger gets the placeholder start time instead of the
                        // parsed one, matching the default of a fresh instance.
                        startTime = new DateTime(2000, 1, 1, 1, 1, 1);
                        estimationStopTime = Language.LNG_NoStart;
                        realStopTime = Language.LNG_NoStart;
                        break;
                    case 1:
                        state = Language.LNG_Start;
                        // The estimated end is the time of the last slot that fits: start +
                        // (capacity − 1) × interval. For an RC-4 at 60 s this is 15999 × 60 =
                        // 959940 s, about 11.1 days after the start. The cast makes the product a
                        // double, so large intervals cannot overflow int.
                        estimationStopTime = startTime.AddSeconds((recordCapacity - 1) * (double)interval).ToString(Communal.datetype + " " + Communal.timetype);
                        realStopTime = Language.LNG_NotStopped;
                        break;
                    case 2:
                        state = Language.LNG_Stop;
                        estimationStopTime = startTime.AddSeconds((recordCapacity - 1) * (double)interval).ToString(Communal.datetype + " " + Communal.timetype);
                        // A stopped logger ends at its last stored record: start + interval ×
                        // (records − 1). For example, 100 records at 60 s give 5940 s, which is 99
                        // minutes after the start. With 0 records the offset is −interval, one
                        // interval before the start.
                        realStopTime = startTime.AddSeconds((double)interval * (actualNumber - 1)).ToString(Communal.datetype + " " + Communal.timetype);
                        break;
                    case 3:
                        state = Language.LNG_DelayStart;
                        // A delayed start shifts the estimate by the delay in hours, so "1.5" adds
                        // 5400 s. The invariant culture is used because DelayValue always writes a
                        // period as the decimal separator.
                        estimationStopTime = startTime.AddSeconds((recordCapacity - 1) * (double)interval + Convert.ToSingle(startDelayTime, System.Globalization.CultureInfo.InvariantCulture) * 3600).ToString(Communal.datetype + " " + Communal.timetype);
                        realStopTime = Language.LNG_NotStopped;
                        break;
                }

                // Byte 27 at or below 0x20 means stopping is prohibited; any higher value permits
                // it.
                if (buffer[27] <= 0x20)
                {
                    stopAllow = Language.LNG_Prohibit;
                }
                else
                {
                    stopAllow = Language.LNG_Permit;
                }
                // The device clock in bytes 31–37 uses the same layout as the start time. An
                // invalid date throws here and ends in the outer catch.
                deviceTime = new DateTime(buffer[31] * 256 + buffer[32], buffer[33], buffer[34]
                    , buffer[35], buffer[36], buffer[37]);
                // User info is the 100 bytes at 38–137, and the batch number is the 10 bytes at
                // 138–147. Both are decoded with code page 0, the platform default, and any
                // padding bytes stay in the resulting strings.
                byte[] userInfoBytes = new byte[100];
                for (int i = 38; i <= 137; i++)
                {
                    userInfoBytes[i - 38] = buffer[i];
                }
                userInfo = Encoding.GetEncoding(0).GetString(userInfoBytes);
                byte[] serialIdBytes = new byte[10];
                for (int i = 138; i <= 147; i++)
                {
                    serialIdBytes[i - 138] = buffer[i];
                }
                serialID = Encoding.GetEncoding(0).GetString(serialIdBytes);

                // The notice sound uses the opposite polarity to byte 27: byte 149 at or below
                // 0x20 means the sound is permitted.
                if (buffer[149] <= 0x20)
                {
                    noticeSound = Language.LNG_Permit;
                }
                else
                {
                    noticeSound = Language.LNG_Prohibit;
                }

                //两次声音提醒间隔时间益处警告时指示音 关（0）、3次（3）、10次（10）
                if (buffer[150] == 0)
                {
                    // Byte 150 is the alarm sound count. 0 means off, 3 and 10 map to their own
                    // texts, and any other value is shown as off, the same as 0.
                    alarmSoungTimes = Language.LNG_Prohibit;
                }
                else if (buffer[150] == 3)
                {
                    alarmSoungTimes = Language.LNG_3Time;
                }
                else if (buffer[150] == 10)
                {
                    alarmSoungTimes = Language.LNG_10Time;
                }
                else
                {
                    alarmSoungTimes = Language.LNG_Prohibit;
                }

                // Byte 151 picks the unit: at or below 0x20 means Fahrenheit, otherwise Celsius.
                // It is set before the limits because the limit conversion and the offset range
                // both depend on it.
                if (buffer[151] <= 0x20)
                {
                    temType = "°F";
                }
                else
                {
                    temType = "°C";
                }

                // Temperature limits are 16-bit signed tenths in bytes 8–9 (upper) and 10–11
                // (lower). Raw values above 32767 are negative: 0xFF38 = 65336 gives 6533.6 −
                // 6553.6 = −20.0, while 0x012C = 300 gives 30.0. The decoded value and unit go to
                // Communal.CtoF. Only index 0 of each limit array is written.
                if ((buffer[8] * 256 + buffer[9]) > 32767)
                {
                    upLimitT[0] = Communal.CtoF((float)((((buffer[8] * 256) + buffer[9]) / 10.0) - 6553.6), temType);
                }
                else
                {
                    upLimitT[0] = Communal.CtoF((float)(((buffer[8] * 256) + buffer[9]) / 10.0), temType);
                }
                if ((buffer[10] * 256 + buffer[11]) > 32767)
                {
                    downLimitT[0] = Communal.CtoF((float)((((buffer[10] * 256) + buffer[11]) / 10.0) - 6553.6), temType);
                }
                else
                {
                    downLimitT[0] = Communal.CtoF((float)(((buffer[10] * 256) + buffer[11]) / 10.0), temType);
                }
                // Byte 152 is the temperature offset as a signed byte in tenths. Above 0x7F it
                // becomes value/10 − 25.6, so 0xFB (251) gives −0.5. In Fahrenheit the result is
                // also divided by 0.5: 251 gives −1.0 and 5 gives 1.0. Results beyond ±10 in
                // Fahrenheit or ±5 in Celsius become 0 rather than being clamped.
                if (temType == "°F")
                {
                    if (buffer[152] > 0x7F)
                    {
                        if (Math.Round((buffer[152] / 10.0f - 25.6) / 0.5, 1) < -10)
                        {
                            regulateT = 0;
                        }
                        else
                        {
                            regulateT = (float)Math.Round((buffer[152] / 10.0f - 25.6) / 0.5, 1);
                        }
                    }
                    else
                    {
                        if (Math.Round((buffer[152] / 10.0f) / 0.5, 1) > 10)
                        {
                            regulateT = 0;
                        }
                        else
                        {
                            regulateT = (float)Math.Round((buffer[152] / 10.0f) / 0.5, 1);
                        }
                    }
                }
                else
                {
                    if (buffer[152] > 0x7F)
                    {
                        if (Math.Round((buffer[152] / 10.0f - 25.6), 1) < -5)
                        {
                            regulateT = 0;
                        }
                        else
                        {
                            regulateT = (float)Math.Round((buffer[152] / 10.0f - 25.6), 1);
                        }
                    }
                    else
                    {
                        // For example, raw 64 gives 6.4, which is beyond the Celsius limit, so the
                        // offset becomes 0. Raw 50 gives exactly 5.0 and is kept.
                        if (Math.Round((buffer[152] / 10.0f), 1) > 5)
                        {
                            regulateT = 0;
                        }
                        else
                        {
                            regulateT = (float)Math.Round((buffer[152] / 10.0f), 1);
                        }
                    }
                }

                // Humidity limits and offset are read only for the two humidity models. For every
                // other model the humidity fields keep their previous values.
                if ((model == "RC-4HA") || (model == "RC-4HC"))
                {
                    // Uses the same signed-tenths rule as temperature, with bytes 153–154 for the
                    // upper limit and 155–156 for the lower. The negative branch rounds to one
                    // decimal to remove the error left by subtracting 6553.6. The positive branch
                    // stores the quotient directly.
                    if ((buffer[153] * 256 + buffer[154]) > 32767)
                    {
                        upLimitH[0] = (float)Math.Round((((buffer[153] * 256) + buffer[154]) / 10.0 - 6553.6), 1);
                    }
                    else
                    {
                        upLimitH[0] = (float)(((buffer[153] * 256) + buffer[154]) / 10.0);
                    }
                    if ((buffer[155] * 256 + buffer[156]) > 32767)
                    {
                        downLimitH[0] = (float)(Math.Round((((buffer[155] * 256) + buffer[156]) / 10.0 - 6553.6), 1));
                    }
                    else
                    {
                        downLimitH[0] = (float)(((buffer[155] * 256) + buffer[156]) / 10.0);
                    }
                    // The humidity offset in bytes 157–158 uses the same encoding. Any value
                    // beyond ±20 becomes 0, so 201 (20.1) becomes 0 while 200 (20.0) is kept.
                    if ((buffer[157] * 256 + buffer[158]) > 32767)
                    {
                        if (Math.Round((((buffer[157] * 256) + buffer[158]) / 10.0 - 6553.6), 1) < -20)
                        {
                            regulateH = 0;
                        }
                        else
                        {
                            regulateH = (float)(Math.Round((((buffer[157] * 256) + buffer[158]) / 10.0 - 6553.6), 1));
                        }
                    }
                    else
                    {
                        if (Math.Round((((buffer[157] * 256) + buffer[158]) / 10.0), 1) > 20)
                        {
                            regulateH = 0;
                        }
                        else
                        {
                            regulateH = (float)(Math.Round((((buffer[157] * 256) + buffer[158]) / 10.0), 1));
                        }
                    }
                }
                // True only means no exception occurred. Unknown codes and out-of-range offsets
                // are mapped to the fallback values above rather than reported.
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as one from a short buffer or an invalid date, ends here.
                // The caller only sees false, and the instance may hold a mix of new and old
                // values.
                return false;
            }
        }

        /// <summary>
        /// 延时在记录器内按十六进制数位存储，高位为整数部分，低位非0表示0.5；大于0x60时默认为0.0
        /// </summary>
        /// <param name="V"></param>
        /// <returns></returns>
        public static string DelayValue(byte V)
        {
            string Value = string.Empty;
            // 96 is 0x60, so accepted bytes have a high hex digit from 0 to 6 and the result
            // always parses as a number. Bytes 0x61 and above give "0.0".
            if (V <= 96)
            {
                // X2 writes two uppercase hex digits, so 0x25 becomes "25".
                Value = V.ToString("X2");
                string Value1;
                string Value2;
                if (Value.Length == 1)
                {
                    Value1 = "0";
                    Value2 = Value.Substring(0, 1);
                }
                else
                {
                    Value1 = Value.Substring(0, 1);
                    Value2 = Value.Substring(1, 1);
                }
                // The low digit is not used as a value: 0 gives ".0" and any other digit gives
                // ".5". So 0x25 and 0x2A both yield "2.5", and 0x20 yields "2.0".
                if (Value2 == "0")
                {
                    Value2 = "0";
                }
                else
                {
                    Value2 = "5";
                }
                Value = Value1 + "." + Value2;
            }
            else
            {
                Value = "0.0";
            }
            return Value;
        }

        /// <summary>
        /// Builds the empty record schema: an auto-incrementing Id, a Time stamp, Temp and Hum
        /// readings, and the three flags Mark, Pause and Stop.
        /// </summary>
        private DataTable CreateTable()
        {
            DataTable dt = new DataTable();
            DataColumn id = new DataColumn();
            id.DataType = Type.GetType("System.Int32");
            id.ColumnName = "Id";
            // Rows added without an Id receive 0, 1, 2 and so on. The numbering belongs to this
            // table and starts again in each new instance.
            id.AutoIncrement = true;//设置列自动递增
            id.AutoIncrementSeed = 0;//建立新行的标识值从0开始
            id.AutoIncrementStep = 1;//每次递增一
            dt.Columns.Add(id);
            DataColumn time = new DataColumn();
            time.DataType = Type.GetType("System.DateTime");
            time.ColumnName = "Time";
            dt.Columns.Add(time);
            DataColumn temp = new DataColumn();
            temp.DataType = Type.GetType("System.Single");
            temp.ColumnName = "Temp";
            temp.AllowDBNull = true;//允许DBNull.Value
            dt.Columns.Add(temp);
            DataColumn hum = new DataColumn();
            hum.DataType = Type.GetType("System.Single");
            hum.ColumnName = "Hum";
            hum.AllowDBNull = true;//允许DBNull.Value
            dt.Columns.Add(hum);
            DataColumn mark = new DataColumn();
            mark.DataType = Type.GetType("System.Boolean");
            mark.ColumnName = "Mark";
            dt.Columns.Add(mark);
            DataColumn pause = new DataColumn();
            pause.DataType = Type.GetType("System.Boolean");
            pause.ColumnName = "Pause";
            dt.Columns.Add(pause);
            DataColumn stop = new DataColumn();
            stop.DataType = Type.GetType("System.Boolean");
            stop.ColumnName = "Stop";
            dt.Columns.Add(stop);
            //设置主键       
            System.Data.DataColumn[] pk = new System.Data.DataColumn[1];
            pk[0] = id;
            // Making Id the primary key lets rows be looked up by Id. Adding a row with a
            // duplicate Id throws a constraint exception.
            dt.PrimaryKey = pk;
            return dt;
        }
    }
}
