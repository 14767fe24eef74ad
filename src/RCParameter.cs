/*
 * Holds the settings and summary statistics of one temperature or humidity logger, and turns
 * stored codes into display text. parameterValue decodes a list of 13 raw byte blocks, each read
 * from offset 11, into the private fields. ComputePar then rescans a DataTable of Time, Temp and
 * Hum rows to recompute extremes, averages, mean kinetic temperature and alarm counts and
 * durations, calling AlarmPar once per row for each limit level the reading is beyond. ComputePar
 * depends on the limits, delays, alarm types and Interval that parameterValue or the setters put
 * in place first, and on the static FrmQuery.dtStart and Communal settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// An instance is built empty or straight from the header blocks. Most members are plain
    /// get/set wrappers over the fields below. Array-valued properties hand out the stored arrays
    /// themselves, so a caller that writes into an element changes this object.
    /// </summary>
    public class RCParameter
    {
        /// <summary>
        /// Stays a single space until parameterValue matches a product code. StopModeSetText and
        /// ComputePar compare against the exact strings set there, so an unmatched code skips the
        /// humidity branches of ComputePar and uses the non-legacy stop-mode text.
        /// </summary>
        private string model = " "; //表类型"RC-51"

        /// <summary>
        /// Humidity maximum as read by parameterValue from block 9 bytes 0-1. ComputePar never
        /// writes it, so it stays separate from DT_MaxH, which is recomputed from the rows of a
        /// table.
        /// </summary>
        public float Record_maxH
        {
            get { return record_maxH; }
            set { record_maxH = value; }
        }

        /// <summary>
        /// Header value from block 9 bytes 8-9, decoded by byteToSingle like the other record_
        /// values, so a raw 0xFFFF arrives here as 0.
        /// </summary>
        public float Record_minH
        {
            get { return record_minH; }
            set { record_minH = value; }
        }

        /// <summary>
        /// Header average from block 9 bytes 16-17; unlike DT_AverageH it is not derived from table
        /// rows.
        /// </summary>
        public float Record_averageH
        {
            get { return record_averageH; }
            set { record_averageH = value; }
        }

        /// <summary>
        /// Alarm or OK text for the humidity upper limit. parameterValue first takes it from block
        /// 12 byte 0. For humidity models, when a query start is set, ComputePar replaces it with
        /// whether any upper humidity excursion was counted.
        /// </summary>
        public string AlarmStatusUpH
        {
            get { return alarmStatusUpH; }
            set { alarmStatusUpH = value; }
        }
        public string AlarmStatusDownH
        {
            get { return alarmStatusDownH; }
            set { alarmStatusDownH = value; }
        }
        /// <summary>
        /// ComputePar takes this from the cumulative counter when AlarmUpTypeH is 1, otherwise from
        /// the single-run counter.
        /// </summary>
        public int AlarmEventUpH
        {
            get { return alarmEventUpH; }
            set { alarmEventUpH = value; }
        }
        public int AlarmEventDownH
        {
            get { return alarmEventDownH; }
            set { alarmEventDownH = value; }
        }
        /// <summary>
        /// Text in the form "xD xH xM xS": timeStr builds it from the header seconds, or
        /// Communal.timeStr builds it after ComputePar.
        /// </summary>
        public string TotalTimeUpH
        {
            get { return totalTimeUpH; }
            set { totalTimeUpH = value; }
        }
        public string TotalTimeDownH
        {
            get { return totalTimeDownH; }
            set { totalTimeDownH = value; }
        }
        /// <summary>
        /// From the header, this is elapsed time minus humidity time above and below its limits.
        /// ComputePar recounts it as in-range humidity rows times Interval.
        /// </summary>
        public string ReasonableTimeH
        {
            get { return reasonableTimeH; }
            set { reasonableTimeH = value; }
        }
        /// <summary>
        /// Bit 7 of header byte 30, so parameterValue leaves only 0 or 1 here.
        /// </summary>
        public int BufferRing
        {
            get { return bufferRing; }
            set { bufferRing = value; }
        }
        /// <summary>
        /// Humidity correction in tenths, from block 1 bytes 46-47 through byteToSingle.
        /// </summary>
        public float RegulateH
        {
            get { return regulateH; }
            set { regulateH = value; }
        }
        private string produceCode = string.Empty; //生产代码
        /// <summary>
        /// parameterValue appends to this one character at a time from block 0 bytes 2-13. It
        /// starts empty, and NUL bytes are not stripped from it as they are from travelNum.
        /// </summary>
        private string serialNum = ""; //表序列号
        private string travelNum = ""; //旅行号
        private string travelDSC = ""; //旅行号描述
        /// <summary>
        /// Has no initial value. It becomes °C or °F only when parameterValue reaches byte 33, so
        /// until then TemType returns null and getMarkString appends nothing after the number.
        /// </summary>
        private string  temType;        //温度单位
        private string humType = "%RH";        //湿度单位
        private string channelType = "T"; //表通道类型
        /// <summary>
        /// All the three-element arrays here are indexed by alarm level 0-2, and each index pairs
        /// with the same index in the limit, delay, count, time and status arrays. ComputePar
        /// checks upper limits from index 2 down to 0, and lower limits only at indices 0 and 1.
        /// </summary>
        private int[] alarmTypeUpT = { 0, 0, 0 };           //温度高报警方式
        private int[] alarmTypeDownT = { 0, 0, 0 };         //温度低报警方式
        private float[] upLimitT = { 0, 0, 0 };       //温度上限
        private float[] downLimitT = { 0, 0, 0 };     //温度下限
        private float[] upLimitH = { 0, 0, 0 };       //湿度上限
        private float[] downLimitH = { 0, 0, 0 };     //湿度下限
        private string timeZone = "";      //时区
        /// <summary>
        /// In seconds: parameterValue multiplies the stored 16-bit count by 10.
        /// </summary>
        private int delayTime = 0;       //启动延时(s)
        private int startMode = 0;        //启动模式
        private int[] upDelayAlarmT = { 0, 0, 0 };          //温度超上限报警延时
        private int[] downDelayAlarmT = { 0, 0, 0 };      //温度超下限报警延时
        private int delayAlarmUpH = 0;           //湿度超上限报警延时
        private int delayAlarmDownH = 0;         //湿度超下限报警延时
        /// <summary>
        /// Seconds between records, decoded as the stored count times 10. ComputePar multiplies
        /// counted rows by it to get every duration, and compares run length times it with the
        /// alarm delays, so with zero every duration comes out as zero.
        /// </summary>
        private int interval = 0;           //记录间隔(s)
        private int cycle = 0;              //记录周期
        private int totalRecord = 0;
        private int actualNumber = 0;
        private string stopAllow = "";        //停止允许
        private int[] alarmEventUpNumber = { 0, 0, 0 };     //温度超上限报警次数
        private int[] alarmEventDownNumber = { 0, 0, 0 };   //温度超下限报警次数
        private int alarmEventUpNumberH = 0;      //湿度超上限报警次数
        private int alarmEventDownNumberH = 0;    //湿度超下限报警次数
        /// <summary>
        /// These strings start as LNG_NA and keep it until parameterValue or ComputePar fills them.
        /// </summary>
        private string[] totalTimeUp = { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };        //温度超上限时间总计
        private string[] totalTimeDown = { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };      //温度超下限时间总计
        private string reasonableTime = Language.LNG_NA;   //合理时间
        private string[] firstTiggeredUp = { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };     //温度首次上限报警
        private string[] firstTiggeredDown = { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };   //温度首次下限报警
        private string[] alarmStatusUp = { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };       //温度超上限报警状态
        private string[] alarmStatusDown = { Language.LNG_NA, Language.LNG_NA, Language.LNG_NA };     //温度超下限报警状态
        private string elapsedTime = "";    //已记录的时间


        /// <summary>
        /// The dt_ values are filled by ComputePar from the rows of one table. The record_ values
        /// below come from the logger header, and neither set overwrites the other.
        /// </summary>
        private float dt_maxT = 0;        //最大温度
        private float dt_minT = 0;        //最小温度
        private float dt_averageT = 0;    //平均温度
        private float dt_maxH = 0;        //最大湿度
        private float dt_minH = 0;        //最小湿度
        private float dt_averageH = 0;    //平均湿度

        private float record_maxT = 0;        //最大温度
        private float record_minT = 0;        //最小温度
        private float record_averageT = 0;    //平均温度
        private float record_maxH = 0;        //最大湿度
        private float record_minH = 0;        //最小湿度
        private float record_averageH = 0;    //平均湿度

        private string totalTimeUpH = Language.LNG_NA;      //湿度超上限时间总计
        private string totalTimeDownH = Language.LNG_NA;    //湿度超下限时间总计

        /// <summary>
        /// Count of all rows of the last table given to ComputePar, including rows holding sentinel
        /// readings.
        /// </summary>
        private int dt_dataCount = 0;   //总记录数
        /// <summary>
        /// Sum and count of rows whose temperature is not one of the three sentinel settings.
        /// DT_AverageT is their quotient.
        /// </summary>
        private float validTemSum = 0;        //温度和
        private int validTemCount = 0;        //运输的温度总个数
        /// <summary>
        /// mkt is the header value from block 8 bytes 34-35; mktcalculate is what ComputePar
        /// derives from the table.
        /// </summary>
        private float mkt = 0;            //动力学温度
        private double mktcalculate = 0;        //动力学温度的计算

        private int continuousWork = 0;   //连续工作，禁用，启用
        private int pauseAllow = 0;       //暂停允许，禁用，启用
        private int passwordAllow = 0;    //密码允许，无密码，有密码
        private int probeModeT = 0;      //温度探头模式，内置，外置
        private string probeModeH = "";      //相对湿度探头模式 内置 外置
        private int alarmModeT = 0;       //温度报警分类，无报警，复杂报警
        private int alarmModeH = 0;       //相对湿度报警分类 无报警 复杂报警
        private int alarmUpTypeH = 0;         //湿度超上限报警方式
        private int alarmDownTypeH = 0;       //湿度超下限报警方式

        private int state = 0;            //运行状态
        private string battery = Language.LNG_Full;   //电池量
        /// <summary>
        /// parameterValue puts bits 3, 4 and 5 of header byte 32 at indices 0, 1 and 2.
        /// StopModeSetText reads them as manual, software and timed stop, except on the oldest
        /// RC-51 firmware, where it reads the three as one pattern.
        /// </summary>
        private int[] stopModeSet = new int[3]; //结束模式设置 从右至左依次为手动结束、编程结束、定时结束进行打包
        private int stopModeActual = 0;         //结束模式
        private int markCount = 0;

        private int temporaryPdf = 0;   //即时报告允许，关闭，启用
        private string displayTime = "";  //显示时间
        private string displayMode = "";  //显示模式

        /// <summary>
        /// getMarkString rebuilds this from markRecordList, one numbered line per mark.
        /// </summary>
        private List<string> markRecord = new List<string>(10);    //标记记录 较之前段属性 此属性做修改 修改为List类型，更好的利用DataGridView显示

        private float regulateT = 0;      //温度校正值
        private float regulateH = 0;      //湿度校正值

        private DateTime setTime;         //设置时间
        private DateTime timingStart;           //定时启动时间
        private DateTime timingStop;            //定时结束时间
        private DateTime loggerTime;      //系统时间
        private string keySpeed = "Slow";       //按键速度

        /// <summary>
        /// Raw mark records as dictionaries with Time, Pause and Temp keys. getMarkList appends to
        /// this list without clearing it; getMarkString formats it, and ComputePar counts the marks
        /// at or after the table's first time.
        /// </summary>
        public List<Dictionary<string, object>> markRecordList = new List<Dictionary<string, object>>();

        private int pdfLanguage = 0;    //PDF语言，0中文，1英文

        private DateTime recordBeginTime;  //从头部获取记录开始时间
        private DateTime recordEndTime;   //从dt中获取记录结束时间

        private DateTime dt_FirstTime;  //开始时间
        private DateTime dt_LastTime;   //结束时间

        private DataTable recordDT;     //记录
        private DateTime dt_maxVTime;     //最大温度发生时间
        private DateTime dt_minVTime;     //最小温度发生时间
        private DataGridViewRow maxRow;
        private DataGridViewRow minRow;
        private string firstTiggeredUpH = Language.LNG_NA;  //湿度首次上限报警
        private string firstTiggeredDownH = Language.LNG_NA;    //湿度首次下限报警
        public string FirmVersion;
        /// <summary>
        /// Only the low two bits of header byte 30 are kept.
        /// </summary>
        private int productAttr;//要从头文件获取型号

        /// <summary>
        /// Static, so one value is shared by all instances.
        /// </summary>
        public static string commandType;
        private string password;
        private int bufferRing = 0;

        private string alarmStatusUpH;      //湿度超上限报警状态
        private string alarmStatusDownH;    //湿度超下限报警状态
        private int alarmEventUpH;          //湿度超上限报警次数
        private int alarmEventDownH;        //湿度超下限报警次数
        private string reasonableTimeH;     //湿度合理时间

        public RCParameter()
        { }

        /// <summary>
        /// Decodes the header at once. If the list does not hold exactly 13 blocks the object keeps
        /// its field defaults, and a decoding error shows a message box from inside the
        /// constructor.
        /// </summary>
        public RCParameter(List<byte[]> list)
        {
            this.parameterValue(list);
        }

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

        public string ProduceCode    //生产代码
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

        public string SerialNum    //设备序列号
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

        public string TravelNum    //旅行号
        {
            get
            {
                return travelNum;
            }
            set
            {
                travelNum = value;
            }
        }

        public string TravelDSC     //旅行号描述
        {
            get
            {
                return travelDSC;
            }
            set
            {
                travelDSC = value;
            }
        }

        public string TemType        //温度单位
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

        public string HumType        //湿度单位
        {
            get
            {
                return humType;
            }
            set
            {
                humType = value;
            }
        }

        public string ChannelType    //通道类型
        {
            get
            {
                return channelType;
            }
            set
            {
                channelType = value;
            }
        }

        /// <summary>
        /// Returns the stored array. parameterValue fills index 0 from block 1 bytes 36-37 and
        /// index 2 from bytes 32-33, the reverse of the order used for DownLimitT.
        /// </summary>
        public float[] UpLimitT        //温度上限
        {
            get
            {
                return upLimitT;
            }
            set
            {
                upLimitT = value;
            }
        }

        /// <summary>
        /// Indices 0, 1 and 2 come in order from block 1 bytes 38-43; ComputePar compares readings
        /// only with indices 0 and 1.
        /// </summary>
        public float[] DownLimitT      //温度下限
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
        /// Only index 0 is decoded (block 3 bytes 0-1) and only index 0 is used by ComputePar; the
        /// same holds for DownLimitH.
        /// </summary>
        public float[] UpLimitH        //湿度上限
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

        public float[] DownLimitH      //湿度下限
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
        /// Text built by UTC() from the low five bits of header byte 36.
        /// </summary>
        public string TimeZone        //时区信息
        {
            get
            {
                return timeZone;
            }
            set
            {
                timeZone = value;
            }
        }

        /// <summary>
        /// Seconds, already multiplied by 10 during decoding.
        /// </summary>
        public int DelayTime           //启动延时时间
        {
            get
            {
                return delayTime;
            }
            set
            {
                delayTime = value;
            }
        }

        /// <summary>
        /// parameterValue folds the low three bits of byte 32 into 0, 1 or 2. A value set by a
        /// caller outside that range shows as immediate start.
        /// </summary>
        public string StartModeText           //启动方式
        {
            get
            {
                switch (startMode)
                {
                    case 0:
                        return Language.LNG_RightNow;
                    case 1:
                        return Language.LNG_Manual;
                    case 2:
                        return Language.LNG_Timing;
                    default:
                        return Language.LNG_RightNow;
                }
            }

        }

        public int StartModeValue           //启动方式值
        {
            get
            {
                return startMode;
            }
            set
            {
                startMode = value;
            }

        }

        public string StopAllow         //允许停止设置
        {
            get
            {
                return stopAllow;
            }
            set
            {
                stopAllow = value;
            }
        }

        /// <summary>
        /// Seconds. parameterValue fills index 0 from block 2 bytes 4-5 and index 2 from bytes 0-1.
        /// AlarmPar compares each with run length times Interval.
        /// </summary>
        public int[] UpDelayAlarmT     //超上限报警延时
        {
            get
            {
                return upDelayAlarmT;
            }
            set
            {
                upDelayAlarmT = value;
            }
        }

        /// <summary>
        /// Filled in order from block 2 bytes 6-11, times 10 for seconds.
        /// </summary>
        public int[] DownDelayAlarmT   //超下限报警延时
        {
            get
            {
                return downDelayAlarmT;
            }
            set
            {
                downDelayAlarmT = value;
            }
        }

        /// <summary>
        /// Seconds from block 3 bytes 8-9; the lower humidity delay comes from bytes 10-11.
        /// </summary>
        public int DelayAlarmUpH        //超上限报警延时
        {
            get
            {
                return delayAlarmUpH;
            }
            set
            {
                delayAlarmUpH = value;
            }
        }

        public int DelayAlarmDownH       //超下限报警延时
        {
            get
            {
                return delayAlarmDownH;
            }
            set
            {
                delayAlarmDownH = value;
            }
        }

        /// <summary>
        /// Built by timeStr from the 32-bit seconds count in block 8 bytes 0-3.
        /// </summary>
        public string ElapsedTime     //已经记录的时间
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
        /// Seconds; see the interval field for how ComputePar uses it.
        /// </summary>
        public int Interval           //记录间隔
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
            }
        }

        public int Cycle                //记录周期
        {
            get
            {
                return cycle;
            }
            set
            {
                cycle = value;
            }
        }

        /// <summary>
        /// Big-endian 16-bit counts from block 1 bytes 20-21; ActualNumber comes from bytes 24-25.
        /// </summary>
        public int TotalRecord
        {
            get
            {
                return totalRecord;
            }
            set
            {
                totalRecord = value;
            }
        }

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

        public DataTable RecordDT     //记录数据表
        {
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
        /// Stays at -300 when the table has no usable temperature row, since that is the start
        /// value ComputePar compares against.
        /// </summary>
        public float DT_MaxT            //读取到的数据最大温度
        {
            get
            {
                return dt_maxT;
            }
            set
            {
                dt_maxT = value;
            }
        }

        /// <summary>
        /// Stays at 300 when no temperature row is usable.
        /// </summary>
        public float DT_MinT            //读取到的数据最小温度
        {
            get
            {
                return dt_minT;
            }
            set
            {
                dt_minT = value;
            }
        }

        /// <summary>
        /// With no usable temperature row this is 0 divided by 0 as a float, which gives NaN rather
        /// than an exception.
        /// </summary>
        public float DT_AverageT        //记录平均温度
        {
            get
            {
                return dt_averageT;
            }
            set
            {
                dt_averageT = value;
            }
        }

        public float DT_MaxH            //读取到的数据最大湿度
        {
            get
            {
                return dt_maxH;
            }
            set
            {
                dt_maxH = value;
            }
        }

        public float DT_MinH            //读取到的数据最小湿度
        {
            get
            {
                return dt_minH;
            }
            set
            {
                dt_minH = value;
            }
        }

        public float DT_AverageH        //记录平均湿度
        {
            get
            {
                return dt_averageH;
            }
            set
            {
                dt_averageH = value;
            }
        }

        public float Record_MaxT        //所有记录最大温度
        {
            get
            {
                return record_maxT;
            }
            set
            {
                record_maxT = value;
            }
        }

        public float Record_MinT        //所有记录最小温度
        {
            get
            {
                return record_minT;
            }
            set
            {
                record_minT = value;
            }
        }

        /// <summary>
        /// Header average from block 8 bytes 32-33; the header maximum and minimum come from bytes
        /// 16-17 and 24-25.
        /// </summary>
        public float Record_averageT        //所有记录平均温度
        {
            get
            {
                return record_averageT;
            }
            set
            {
                record_averageT = value;
            }
        }

        /// <summary>
        /// Includes rows that hold sentinel readings, unlike ValidTemCount.
        /// </summary>
        public int DT_DataCount
        {
            get
            {
                return dt_dataCount;
            }
            set
            {
                dt_dataCount = value;
            }
        }

        public float ValidTemSum
        {
            get
            {
                return validTemSum;
            }
            set
            {
                validTemSum = value;
            }
        }

        public int ValidTemCount
        {
            get
            {
                return validTemCount;
            }
            set
            {
                validTemCount = value;
            }
        }

        /// <summary>
        /// Times of the first and last rows of the last table given to ComputePar; RecordEndTime
        /// receives the same last-row time.
        /// </summary>
        public DateTime Dt_FirstTime
        {
            get
            {
                return dt_FirstTime;
            }
            set
            {
                dt_FirstTime = value;
            }
        }

        public DateTime Dt_LastTime
        {
            get
            {
                return dt_LastTime;
            }
            set
            {
                dt_LastTime = value;
            }
        }

        public DateTime RecordBeginTime
        {
            get
            {
                return recordBeginTime;
            }
            set
            {
                recordBeginTime = value;
            }
        }

        public DateTime RecordEndTime        //记录结束时间
        {
            get
            {
                return recordEndTime;
            }
            set
            {
                recordEndTime = value;
            }
        }

        /// <summary>
        /// First decoded from block 10, then replaced by ComputePar when a query start is set.
        /// </summary>
        public int[] AlarmEventUp        //温度报警次数
        {
            get
            {
                return alarmEventUpNumber;
            }
            set
            {
                alarmEventUpNumber = value;
            }
        }

        public int[] AlarmEventDown        //温度报警次数
        {
            get
            {
                return alarmEventDownNumber;
            }
            set
            {
                alarmEventDownNumber = value;
            }
        }

        /// <summary>
        /// Text durations. They come from the header via timeStr, or from counted rows times
        /// Interval in ComputePar.
        /// </summary>
        public string[] TotalTimeUp    //温度超上限时间混合总计
        {
            get
            {
                return totalTimeUp;
            }
            set
            {
                totalTimeUp = value;
            }
        }

        public string[] TotalTimeDown   //温度超下限时间混合总计
        {
            get
            {
                return totalTimeDown;
            }
            set
            {
                totalTimeDown = value;
            }
        }

        /// <summary>
        /// From the header this is elapsed time minus level-0 time above and below the limits.
        /// ComputePar recounts it as in-range rows after the first, times Interval.
        /// </summary>
        public string ReasonableTime       //合理时间
        {
            get
            {
                return reasonableTime;
            }
            set
            {
                reasonableTime = value;
            }
        }

        /// <summary>
        /// Every entry of this array and of FirstTiggeredDown holds the same text: the time of the
        /// first temperature alarm at any level, above or below.
        /// </summary>
        public string[] FirstTiggeredUp  //温度首次报警时间
        {
            get
            {
                return firstTiggeredUp;
            }
            set
            {
                firstTiggeredUp = value;
            }
        }
        public string[] FirstTiggeredDown  //温度首次报警时间
        {
            get
            {
                return firstTiggeredDown;
            }
            set
            {
                firstTiggeredDown = value;
            }
        }

        /// <summary>
        /// Holds the same text as FirstTiggeredDownH: the first humidity alarm in either direction.
        /// </summary>
        public string FirstTiggeredUpH  //湿度首次上限报警时间
        {
            get
            {
                return firstTiggeredUpH;
            }
            set
            {
                firstTiggeredUpH = value;
            }
        }

        public string FirstTiggeredDownH  //湿度首次下限报警时间
        {
            get
            {
                return firstTiggeredDownH;
            }
            set
            {
                firstTiggeredDownH = value;
            }
        }


        public string [] AlarmStatusUp        //温度超上限报警状态
        {
            get
            {
                return alarmStatusUp;
            }
            set
            {
                alarmStatusUp = value;
            }
        }

        public string[] AlarmStatusDown       //温度超下限报警状态
        {
            get
            {
                return alarmStatusDown;
            }
            set
            {
                alarmStatusDown = value;
            }
        }

        /// <summary>
        /// Time of the first row reaching the maximum. The comparison is strict, so a later equal
        /// reading does not move it. It stays 2001-01-01 01:01:01 when no row is usable.
        /// </summary>
        public DateTime DT_MaxVTime       //最大温度发生时间
        {
            get
            {
                return dt_maxVTime;
            }
            set
            {
                dt_maxVTime = value;
            }
        }

        public DateTime DT_MinVTime       //最小温度发生时间
        {
            get
            {
                return dt_minVTime;
            }
            set
            {
                dt_minVTime = value;
            }
        }

        public DataGridViewRow MaxRow
        {
            get
            {
                return maxRow;
            }
            set
            {
                maxRow = value;
            }
        }

        public DataGridViewRow MinRow
        {
            get
            {
                return minRow;
            }
            set
            {
                minRow = value;
            }
        }

        /// <summary>
        /// Header value, unlike MKTcalculate, which ComputePar derives from the rows.
        /// </summary>
        public float MKT            //动力学温度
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
        /// 0 when the computed value rounds to -273.1, and NaN when the table has no usable
        /// temperature row.
        /// </summary>
        public double MKTcalculate         //计算动力学温度
        {
            get
            {
                return mktcalculate;
            }
            set
            {
                mktcalculate = value;
            }
        }

        /// <summary>
        /// Any value other than 0 or 1 shows as disabled; the pause and instant-report texts follow
        /// the same rule.
        /// </summary>
        public string ContinuousWorkText           //连续工作模式
        {
            get
            {
                switch (continuousWork)
                {
                    case 0:
                        return Language.LNG_Disable;
                    case 1:
                        return Language.LNG_Enable;
                    default:
                        return Language.LNG_Disable;
                }
            }
        }

        public int ContinuousWorkValue          //连续工作模式
        {
            get
            {
                return continuousWork;
            }
            set
            {
                continuousWork = value;
            }
        }

        public string PauseAllowText          //暂停允许
        {
            get
            {
                switch (pauseAllow)
                {
                    case 0:
                        return Language.LNG_Disable;
                    case 1:
                        return Language.LNG_Enable;
                    default:
                        return Language.LNG_Disable;
                }
            }
        }

        public int PauseAllowValue          //暂停允许
        {
            get
            {
                return pauseAllow;
            }
            set
            {
                pauseAllow = value;
            }
        }

        public string PasswordAllowText       //密码允许
        {
            get
            {
                switch (passwordAllow)
                {
                    case 0:
                        return Language.LNG_NoPassword;
                    case 1:
                        return Language.LNG_Password;
                    default:
                        return Language.LNG_NoPassword;
                }
            }
        }

        public int PasswordAllowValue       //密码允许
        {
            get
            {
                return passwordAllow;
            }
            set
            {
                passwordAllow = value;
            }
        }

        public string ProbeModeTText         //探头模式
        {
            get
            {
                switch (probeModeT)
                {
                    case 0:
                        return Language.LNG_Internal;
                    case 1:
                        return Language.LNG_External;
                    default:
                        return Language.LNG_Internal;
                }
            }
        }

        public int ProbeModeTValue           //探头模式
        {
            get
            {
                return probeModeT;
            }
            set
            {
                probeModeT = value;
            }
        }

        /// <summary>
        /// Already holds Language text, not a code, since parameterValue stores the internal or
        /// external string directly.
        /// </summary>
        public string ProbeModeH             //相对湿度探头模式
        {
            get
            {
                return probeModeH;
            }
            set
            {
                probeModeH = value;
            }
        }

        public string AlarmModeTText          //温度报警模式
        {
            get
            {
                switch (alarmModeT)
                {
                    case 0:
                        return Language.LNG_NoAlarm;
                    case 1:
                        return Language.LNG_MultipleAlarm;
                    default:
                        return Language.LNG_NoAlarm;
                }
            }
        }

        public int AlarmModeTValue            //温度报警模式
        {
            get
            {
                return alarmModeT;
            }
            set
            {
                alarmModeT = value;
            }
        }

        /// <summary>
        /// Only 0 or 1 after decoding: it becomes 1 only when bits 6-7 of byte 33 equal exactly 1.
        /// </summary>
        public int AlarmModeH                 //相对湿度报警模式
        {
            get
            {
                return alarmModeH;
            }
            set
            {
                alarmModeH = value;
            }
        }

        /// <summary>
        /// Builds a new array on each get, so editing the result does not change the stored types.
        /// Any nonzero type shows as cumulative. The stored array needs at least three elements.
        /// </summary>
        public string[] AlarmTypeUpTText    //温度高报警方式
        {
            get
            {
                string[] alarmCfg1 = { Language.LNG_Single, Language.LNG_Single, Language.LNG_Single };
                if (alarmTypeUpT[0] == 0)
                {
                    alarmCfg1[0] = Language.LNG_Single;
                }
                else
                {
                    alarmCfg1[0] = Language.LNG_Cumulative;
                }

                if (alarmTypeUpT[1] == 0)
                {
                    alarmCfg1[1] = Language.LNG_Single;
                }
                else
                {
                    alarmCfg1[1] = Language.LNG_Cumulative;
                }

                if (alarmTypeUpT[2] == 0)
                {
                    alarmCfg1[2] = Language.LNG_Single;
                }
                else
                {
                    alarmCfg1[2] = Language.LNG_Cumulative;
                }
                return alarmCfg1;
            }
        }

        /// <summary>
        /// parameterValue fills index 0 from byte 34 bit 2 and index 2 from bit 0, the reverse of
        /// the lower-limit types.
        /// </summary>
        public int[] AlarmTypeUpTValue           //温度高报警方式
        {
            get
            {
                return alarmTypeUpT;
            }
            set
            {
                alarmTypeUpT = value;
            }
        }

        /// <summary>
        /// Same mapping as AlarmTypeUpTText, from the lower-limit types stored at byte 34 bits 3-5.
        /// </summary>
        public string[] AlarmTypeDownTText         //温度低报警方式
        {
            get
            {
                string[] alarmCfg2 = { Language.LNG_Single, Language.LNG_Single, Language.LNG_Single };
                if (alarmTypeDownT[0] == 0)
                {
                    alarmCfg2[0] = Language.LNG_Single;
                }
                else
                {
                    alarmCfg2[0] = Language.LNG_Cumulative;
                }

                if (alarmTypeDownT[1] == 0)
                {
                    alarmCfg2[1] = Language.LNG_Single;
                }
                else
                {
                    alarmCfg2[1] = Language.LNG_Cumulative;
                }

                if (alarmTypeDownT[2] == 0)
                {
                    alarmCfg2[2] = Language.LNG_Single;
                }
                else
                {
                    alarmCfg2[2] = Language.LNG_Cumulative;
                }
                return alarmCfg2;
            }
        }

        public int [] AlarmTypeDownTValue         //温度低报警方式
        {
            get
            {
                return alarmTypeDownT;
            }
            set
            {
                alarmTypeDownT = value;
            }
        }

        /// <summary>
        /// 1 selects cumulative counting in ComputePar, 0 single-run counting; the same holds for
        /// AlarmDownTypeH.
        /// </summary>
        public int AlarmUpTypeH       //湿度超上限报警方式
        {
            get
            {
                return alarmUpTypeH;
            }
            set
            {
                alarmUpTypeH = value;
            }
        }

        public int AlarmDownTypeH       //湿度超下限报警方式
        {
            get
            {
                return alarmDownTypeH;
            }
            set
            {
                alarmDownTypeH = value;
            }
        }

        /// <summary>
        /// State 0, and any value above 11, gives an empty string. parameterValue maps device code
        /// 0x3F to 11.
        /// </summary>
        public string StateText          //启动状态
        {
            get
            {
                switch (state)
                {
                    case 1:
                        return Language.LNG_WaitVC;
                    case 2:
                        return Language.LNG_NoParam;
                    case 3:
                        return Language.LNG_CFGComplete;
                    case 4:
                        return Language.LNG_WaitManualStart;
                    case 5:
                        return Language.LNG_StartDelay;
                    case 6:
                        return Language.LNG_StartTime;
                    case 7:
                        return Language.LNG_Recording;
                    case 8:
                        return Language.LNG_Pause;
                    case 9:
                        return Language.LNG_Stop;
                    case 10:
                        return Language.LNG_USB;
                    case 11:
                        return Language.LNG_FactoryTest;
                    default:
                        return string.Empty;
                }
            }

        }

        public int StateValue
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
        /// Text from the low nibble of header byte 39; unknown codes read as full.
        /// </summary>
        public string Battery         //电池量
        {
            get
            {
                return battery;
            }
            set
            {
                battery = value;
            }
        }

        /// <summary>
        /// Builds the text in one of two ways. For RC-51 with firmware 1.0 or 0.0 the three flags
        /// are read as a whole pattern; otherwise each flag equal to 1 adds a name. It needs Model
        /// and FirmVersion as set by parameterValue, and a StopModeSet of at least three elements.
        /// </summary>
        public string StopModeSetText          //结束模式设置
        {
            get
            {
                string strStopModeSet = "";
                if (this.Model == "RC-51" && (this.FirmVersion == "1.0" || this.FirmVersion == "0.0"))//历史版本1.0  
                {
                    // On the old firmware only these three exact patterns have a text.
                    if ((this.StopModeSet[0] == 0) && (this.StopModeSet[1] == 0) && (this.StopModeSet[2] == 0))
                    {
                        strStopModeSet += Language.LNG_Manual + " + ";
                    }
                    else if ((this.StopModeSet[0] == 1) && (this.StopModeSet[1] == 0) && (this.StopModeSet[2] == 0))
                    {
                        strStopModeSet += Language.LNG_MaxCapacityEnable + " + ";
                    }
                    else if (this.StopModeSet[0] == 0 && this.StopModeSet[1] == 1 && this.StopModeSet[2] == 0)
                    {
                        strStopModeSet += Language.LNG_MaxCapacityDisable + " + ";
                    }
                    // Removes the trailing " + " separator, which is 3 characters long. Any other
                    // flag pattern leaves the text empty.
                    if (strStopModeSet.Length > 0) strStopModeSet = strStopModeSet.Remove(strStopModeSet.Length - 3);
                }
                else
                {

                    // Elsewhere, each set flag contributes a name, so {0,1,1} gives the software
                    // and timing names joined by " + ".
                    if ((this.StopModeSet[0] == 0) && (this.StopModeSet[1] == 0) && (this.StopModeSet[2] == 0))
                    {
                        strStopModeSet = "";//当STOP=禁止手动结束+禁止编程结束+禁止定时结束时。默认为RC-51型表没有停止按键。
                    }
                    else
                    {
                        // Each element must be 0 or 1 here. If none equals 1 the string stays
                        // empty, and the Remove below throws.
                        if (this.StopModeSet[0] == 1) strStopModeSet += Language.LNG_Manual + " + ";
                        if (this.StopModeSet[1] == 1) strStopModeSet += Language.LNG_Software + " + ";
                        if (this.StopModeSet[2] == 1) strStopModeSet += Language.LNG_Timing + " + ";
                        // Cuts the trailing " + " of three characters.
                        strStopModeSet = strStopModeSet.Remove(strStopModeSet.Length - 3);
                    }
                }
                return strStopModeSet;
            }

        }

        public int[] StopModeSet           //结束模式设置
        {
            get
            {
                return stopModeSet;
            }
            set
            {
                stopModeSet = value;
            }
        }

        /// <summary>
        /// parameterValue only writes codes 0-5; any other value shows as manual.
        /// </summary>
        public string StopModeActualText         //结束模式状态
        {
            get
            {
                switch (stopModeActual)
                {
                    case 0:
                        return Language.LNG_ManualStop;
                    case 1:
                        return Language.LNG_MaxCapacity;
                    case 2:
                        return Language.LNG_Timing;
                    case 3:
                        return Language.LNG_Temporary;
                    case 4:
                        return Language.LNG_SoftwareStop;
                    case 5:
                        return Language.LNG_Error;
                    default:
                        return Language.LNG_Manual;
                }
            }

        }

        public int StopModeActualValue        //结束模式状态
        {
            get
            {
                return stopModeActual;
            }
            set
            {
                stopModeActual = value;
            }

        }

        /// <summary>
        /// Numbered lines in the form "1:&lt;time&gt; &lt;value&gt;", filled by getMarkString.
        /// </summary>
        public List<string> MarkRecord         //Mark标记
        {
            get
            {
                return markRecord;
            }
            set
            {
                markRecord = value;
            }
        }

        /// <summary>
        /// Falls back to 2001-01-01 01:01:01 when the header bytes do not form a valid date;
        /// TimingStart and TimingStop use the same fallback.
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

        public DateTime TimingStart       //定时启动时间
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

        public DateTime TimingStop       //定时结束时间
        {
            get
            {
                return timingStop;
            }
            set
            {
                timingStop = value;
            }
        }

        /// <summary>
        /// Six characters from block 2 bytes 32-37, each converted by AscIIToChr.
        /// </summary>
        public string Password            //密码值
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public string TemporaryPdfText        //即时报告允许文本
        {
            get
            {
                switch (temporaryPdf)
                {
                    case 0:
                        return Language.LNG_Disable;
                    case 1:
                        return Language.LNG_Enable;
                    default:
                        return Language.LNG_Disable;
                }
            }
        }

        public int TemporaryPdfValue        //即时报告允许文本
        {
            get
            {
                return temporaryPdf;
            }
            set
            {
                temporaryPdf = value;
            }
        }

        /// <summary>
        /// Holds "0", "15" or LNG_Forever, from the high nibble of header byte 38.
        /// </summary>
        public string DisplayTime            //显示时间
        {
            get
            {
                return displayTime;
            }
            set
            {
                displayTime = value;
            }
        }

        public string DisplayMode            //显示模式
        {
            get
            {
                return displayMode;
            }
            set
            {
                displayMode = value;
            }
        }

        public int MarkCount
        {
            get
            {
                return markCount;
            }
            set
            {
                markCount = value;
            }
        }

        public float RegulateT         //温度校正值
        {
            get
            {
                return regulateT;
            }
            set
            {
                regulateT = value;
            }
        }
        
        public DateTime LoggerTime     //系统时间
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

        public string KeySpeed          //按键速度
        {
            get
            {
                return keySpeed;
            }
            set
            {
                keySpeed = value;
            }
        }

        /// <summary>
        /// Raw value of header byte 29.
        /// </summary>
        public int PdfLanguage          //PDF语言
        {
            get
            {
                return pdfLanguage;
            }
            set
            {
                pdfLanguage = value;
            }
        }

        /// <summary>
        /// Masked to the low two bits of header byte 30.
        /// </summary>
        public int ProductAttr       //产品性质 包含PDF语言，传感器类型
        {
            get
            {
                return productAttr;
            }
            set
            {
                productAttr = value;
            }
        }

        /// <summary>
        /// Decodes the header blocks. Blocks 0-3 hold settings, 4-5 the trip description and 6 the
        /// start time. Block 7 holds the first alarm records, and blocks 8-12 the header statistics
        /// and alarm summaries. Each block is read from index n=11 on, so the offsets below are
        /// relative to it, and multi-byte numbers are big-endian. Any exception, such as a block
        /// shorter than an offset read, stops decoding at that point and shows LNG_CommError,
        /// leaving already-set fields in place.
        /// </summary>
        public void parameterValue(List<byte[]> parameterList)
        {
            try
            {
                int n = 11;//首指针增量

                // Any count other than 13 is ignored without a message, and every field keeps its
                // value.
                if (parameterList.Count == 13)
                {
                    // Big-endian 16-bit product code compared as decimal text: bytes 0x01, 0x33
                    // give 307, so RC-51H. An unlisted code leaves model and channelType
                    // unchanged.
                    string productCode = (parameterList[0][0 + n] * 256 + parameterList[0][1 + n]).ToString();
                    if (productCode == "51")
                    {
                        model = "RC-51";
                        channelType = "T";
                    }
                    else if (productCode == "307")
                    {
                        model = "RC-51H";
                        channelType = "RH";
                    }
                    else if (productCode == "55")
                    {
                        model = "RC-55";
                        channelType = "T";
                    }
                    else if (productCode == "8243")
                    {
                        model = "MSL-51";
                        channelType = "T";
                    }
                    else if (productCode == "8499")
                    {
                        model = "MSL-51H";
                        channelType = "RH";
                    }
                    else if (productCode == "12294")
                    {
                        model = "LogEt 6";
                        channelType = "T";
                    }
                    else if (productCode == "12296")
                    {
                        model = "LogEt 8 Food";
                        channelType = "T";
                    }
                    else if (productCode == "17160")
                    {
                        model = "LogEt 8 Life Science";
                        channelType = "T";
                    }
                    else if (productCode == "18")
                    {
                        model = "RC-18";
                        channelType = "T";
                    }
                    else if (productCode == "19")
                    {
                        model = "RC-19";
                        channelType = "T";
                    }
                    // Twelve serial characters, bytes 2-13.
                    for (int i = 2; i <= 13; i++) //表序列号
                    {
                        serialNum += AscIIToChr(parameterList[0][i + n]);
                    }
                    // Thirteen trip-number characters, bytes 16-28; NUL padding is removed just
                    // after.
                    for (int i = 16; i <= 28; i++) //旅行号
                    {
                        travelNum += AscIIToChr(parameterList[0][i + n]);
                    }
                    travelNum = travelNum.Replace("\0", "");
                    pdfLanguage = parameterList[0][29 + n];
                    // Byte 30 carries two fields: the low two bits for productAttr and bit 7 for
                    // bufferRing.
                    productAttr = parameterList[0][30 + n] & 0x03;
                    bufferRing = (parameterList[0][30 + n] & 0x80) >> 7;

                    // Major and minor digits from the two nibbles, so 0x10 gives "1.0", the text
                    // StopModeSetText tests for.
                    FirmVersion = ((parameterList[0][31 + n] & 0xF0) >> 4).ToString() + "." + (parameterList[0][31 + n] & 0x0f).ToString();

                    // Low three bits: 0 is immediate start, 1 is manual, and every other value is
                    // taken as timed start.
                    if ((parameterList[0][32 + n] & 0x07) == 0)//启动方式
                        startMode = 0;
                    else if ((parameterList[0][32 + n] & 0x07) == 1)
                        startMode = 1;
                    else
                        startMode = 2;

                    // Stop flags in bits 3-5, each shifted down to 0 or 1.
                    stopModeSet[0] = (parameterList[0][32 + n] & 0x08) >> 3;
                    stopModeSet[1] = (parameterList[0][32 + n] & 0x10) >> 4;
                    stopModeSet[2] = (parameterList[0][32 + n] & 0x20) >> 5;

                    // >> binds tighter than &, so this tests bit 6 alone; the same reading applies
                    // to the bit tests below.
                    if ((parameterList[0][32 + n] >> 6 & 0x01) == 1)
                    {
                        continuousWork = 1;//启用
                    }
                    else
                    {
                        continuousWork = 0;//禁用
                    }

                    if ((parameterList[0][32 + n] >> 7 & 0x01) == 1)
                    {
                        pauseAllow = 1;//启用
                    }
                    else
                    {
                        pauseAllow = 0;//禁用
                    }

                    if ((parameterList[0][33 + n] & 0x01) == 1)
                    {
                        passwordAllow = 1;//有密码
                    }
                    else
                    {
                        passwordAllow = 0;//无密码
                    }

                    // Besides the field, this also sets the static Communal.probeM, which other
                    // code reads.
                    if ((parameterList[0][33 + n] >> 1 & 0x01) == 1)
                    {
                        probeModeT = 1;//外置
                        Communal.probeM = Language.LNG_External;

                    }
                    else
                    {
                        probeModeT = 0;//内置
                        Communal.probeM = Language.LNG_Internal;

                    }

                    // Stores Language text directly, unlike probeModeT, which keeps a code.
                    if ((parameterList[0][33 + n] >> 2 & 0x01) == 1)
                    {
                        probeModeH = Language.LNG_External;//外置
                    }
                    else
                    {
                        probeModeH = Language.LNG_Internal;//内置
                    }

                    // Bit 3 chooses the unit text that getMarkString appends to readings.
                    if ((parameterList[0][33 + n] >> 3 & 0x01) == 0)
                    {
                        temType = "°C";
                    }
                    else
                    {
                        temType = "°F";
                    }

                    // Any nonzero value in bits 4-5 turns temperature alarms on; ComputePar
                    // evaluates alarms only when this is 1.
                    if ((parameterList[0][33 + n] >> 4 & 0x03) == 0)
                    {
                        alarmModeT = 0;//无报警
                    }
                    else
                    {
                        alarmModeT = 1;//复杂报警
                    }

                    // Bits 6-7 must equal exactly 1; values 2 and 3 leave humidity alarms off.
                    if ((parameterList[0][33 + n] >> 6 & 0x03) == 1)
                    {
                        alarmModeH = 1;//复杂报警
                    }
                    else
                    {
                        alarmModeH = 0;//无报警
                    }

                    // Upper-limit types are stored high level first: bit 0 is level 2 and bit 2 is
                    // level 0.
                    if ((parameterList[0][34 + n] & 0x01) == 0)
                    {
                        alarmTypeUpT[2] = 0;//单次
                    }
                    else
                    {
                        alarmTypeUpT[2] = 1;//累计
                    }

                    if ((parameterList[0][34 + n] >> 1 & 0x01) == 0)
                    {
                        alarmTypeUpT[1] = 0;//单次
                    }
                    else
                    {
                        alarmTypeUpT[1] = 1;//累计
                    }

                    if ((parameterList[0][34 + n] >> 2 & 0x01) == 0)
                    {
                        alarmTypeUpT[0] = 0;//单次
                    }
                    else
                    {
                        alarmTypeUpT[0] = 1;//累计
                    }

                    // Lower-limit types run in level order: bits 3, 4 and 5 are levels 0, 1 and 2.
                    if ((parameterList[0][34 + n] >> 3 & 0x01) == 0)
                    {
                        alarmTypeDownT[0] = 0;//单次
                    }
                    else
                    {
                        alarmTypeDownT[0] = 1;//累计
                    }

                    if ((parameterList[0][34 + n] >> 4 & 0x01) == 0)
                    {
                        alarmTypeDownT[1] = 0;//单次
                    }
                    else
                    {
                        alarmTypeDownT[1] = 1;//累计
                    }

                    if ((parameterList[0][34 + n] >> 5 & 0x01) == 0)
                    {
                        alarmTypeDownT[2] = 0;//单次
                    }
                    else
                    {
                        alarmTypeDownT[2] = 1;//累计
                    }

                    // Bits 6 and 7 hold the humidity upper and lower types.
                    if ((parameterList[0][34 + n] >> 6 & 0x01) == 0)
                    {
                        alarmUpTypeH = 0;//单次
                    }
                    else
                    {
                        alarmUpTypeH = 1;//累计
                    }

                    if ((parameterList[0][34 + n] >> 7 & 0x01) == 0)
                    {
                        alarmDownTypeH = 0;//单次
                    }
                    else
                    {
                        alarmDownTypeH = 1;//累计
                    }

                    // The low five bits give 0-31, which UTC() turns into an offset text.
                    timeZone = UTC(parameterList[0][36 + n] & 0x1F);

                    // The low six bits hold the run state. Codes 1-10 map straight across, and
                    // everything not listed becomes 0.
                    switch (parameterList[0][37 + n] & 0x3F)   //启动状态
                    {
                        case 0x01:
                            state = 1;
                            break;
                        case 0x02:
                            state = 2;
                            // An unconfigured logger returns here, so every later field keeps its
                            // previous or default value.
                            return;
                        case 0x03:
                            state = 3;
                            break;
                        case 0x04:
                            state = 4;
                            break;
                        case 0x05:
                            state = 5;
                            break;
                        case 0x06:
                            state = 6;
                            break;
                        case 0x07:
                            state = 7;
                            break;
                        case 0x08:
                            state = 8;
                            break;
                        case 0x09:
                            state = 9;
                            break;
                        case 0x0A:
                            state = 10;
                            break;
                        // The all-ones code 0x3F is the only one above 10 that gets a state of its
                        // own.
                        case 0x3F:
                            state = 11;
                            break;
                        default:
                            state = 0;
                            break;
                    }

                    // The top two bits give the key speed; value 3 matches no case and leaves the
                    // previous text.
                    switch (parameterList[0][37 + n] >> 6 & 0x03)    //按键速度
                    {
                        case 0x00:
                            keySpeed = "Slow";
                            break;
                        case 0x01:
                            keySpeed = "Normal";
                            break;
                        case 0x02:
                            keySpeed = "Quick";
                            break;
                    }

                    // The low three bits give the stop reason; values 6 and 7 leave stopModeActual
                    // unchanged.
                    if ((parameterList[0][38 + n] & 0x07) == 0)//结束方式
                        stopModeActual = 0;
                    else if ((parameterList[0][38 + n] & 0x07) == 1)
                        stopModeActual = 1;
                    else if ((parameterList[0][38 + n] & 0x07) == 2)
                        stopModeActual = 2;
                    else if ((parameterList[0][38 + n] & 0x07) == 3)
                        stopModeActual = 3;
                    else if ((parameterList[0][38 + n] & 0x07) == 4)
                        stopModeActual = 4;
                    else if ((parameterList[0][38 + n] & 0x07) == 5)
                        stopModeActual = 5;

                    // Bit 3 of byte 38 is the instant-report flag.
                    if ((parameterList[0][38 + n] >> 3 & 0x01) == 0)//即时报告
                    {
                        temporaryPdf = 0;
                    }
                    else
                    {
                        temporaryPdf = 1;
                    }

                    // The high nibble gives 0, 15 or forever; every other value reads as "0".
                    switch (parameterList[0][38 + n] >> 4 & 0x0f)//显示模式
                    {
                        case 0x00:
                            displayTime = "0";
                            break;
                        case 0x01:
                            displayTime = "15";
                            break;
                        case 0x0F:
                            displayTime = Language.LNG_Forever;
                            break;
                        default:
                            displayTime = "0";
                            break;
                    }

                    // The low nibble gives the battery level; values above 4 read as full.
                    switch (parameterList[0][39 + n] & 0x0f) //电池
                    {
                        case 0x00:
                            battery = Language.LNG_Error;
                            break;
                        case 0x01:
                            battery = Language.LNG_Warring;
                            break;
                        case 0x02:
                            battery = Language.LNG_Empty;
                            break;
                        case 0x03:
                            battery = Language.LNG_Half;
                            break;
                        case 0x04:
                            battery = Language.LNG_Full;
                            break;
                        default:
                            battery = Language.LNG_Full;
                            break;
                    }

                    try
                    {
                        // The year is stored as an offset from 2000, and byte 42 is skipped
                        // between month and day. An invalid combination, such as month 0, throws,
                        // and the catch uses the fixed fallback time.
                        setTime = new DateTime(2000 + parameterList[0][40 + n], parameterList[0][41 + n], parameterList[0][43 + n], parameterList[0][44 + n], parameterList[0][45 + n], parameterList[0][46 + n]);//设置时间 
                    }
                    catch
                    {
                        // This fallback time is also used for every other unreadable timestamp in
                        // this class.
                        setTime = new DateTime(2001, 1, 1, 1, 1, 1);
                    }

                    try
                    {
                        // Timed start and stop use the same layout as the set time, in block 1 at
                        // offsets 0 and 8.
                        timingStart = new DateTime(2000 + parameterList[1][0 + n], parameterList[1][1 + n], parameterList[1][3 + n], parameterList[1][4 + n], parameterList[1][5 + n], parameterList[1][6 + n]);//定时启动时间
                    }
                    catch
                    {
                        timingStart = new DateTime(2001, 1, 1, 1, 1, 1);
                    }
                    try
                    {
                        timingStop = new DateTime(2000 + parameterList[1][8 + n], parameterList[1][9 + n], parameterList[1][11 + n], parameterList[1][12 + n], parameterList[1][13 + n], parameterList[1][14 + n]);//定时结束时间
                    }
                    catch
                    {
                        timingStop = new DateTime(2001, 1, 1, 1, 1, 1);
                    }

                    // Stored in units of 10 seconds: bytes 0x00, 0x1E give 30, so 300 s.
                    delayTime = (parameterList[1][16 + n] * 256 + parameterList[1][17 + n]) * 10;//启动延时
                    // Plain 16-bit counts, with no scaling.
                    totalRecord = parameterList[1][20 + n] * 256 + parameterList[1][21 + n];
                    actualNumber = parameterList[1][24 + n] * 256 + parameterList[1][25 + n];
                    // Also in units of 10 seconds, so 0x00, 0x06 gives an interval of 60 s.
                    interval = (parameterList[1][28 + n] * 256 + parameterList[1][29 + n]) * 10;
                    // Signed tenths; byteToSingle explains the encoding.
                    this.regulateT = this.byteToSingle(parameterList[1][30 + n] * 256 + parameterList[1][31 + n]);
                    // Upper limits run high level first: bytes 36-37 are level 0 and bytes 32-33
                    // level 2.
                    this.upLimitT[0] = this.byteToSingle(parameterList[1][36 + n] * 256 + parameterList[1][37 + n]);
                    this.upLimitT[1] = this.byteToSingle(parameterList[1][34 + n] * 256 + parameterList[1][35 + n]);
                    this.upLimitT[2] = this.byteToSingle(parameterList[1][32 + n] * 256 + parameterList[1][33 + n]);
                    // Lower limits run in level order across bytes 38-43.
                    this.downLimitT[0] = this.byteToSingle(parameterList[1][38 + n] * 256 + parameterList[1][39 + n]);
                    this.downLimitT[1] = this.byteToSingle(parameterList[1][40 + n] * 256 + parameterList[1][41 + n]);
                    this.downLimitT[2] = this.byteToSingle(parameterList[1][42 + n] * 256 + parameterList[1][43 + n]);

                    // Bytes 44-45 are not read.
                    this.regulateH = this.byteToSingle(parameterList[1][46 + n] * 256 + parameterList[1][47 + n]);

                    // Upper-limit delays are reversed like the limits; each is 10-second units
                    // turned into seconds.
                    this.upDelayAlarmT[0] = (parameterList[2][4 + n] * 256 + parameterList[2][5 + n]) * 10;
                    this.upDelayAlarmT[1] = (parameterList[2][2 + n] * 256 + parameterList[2][3 + n]) * 10;
                    this.upDelayAlarmT[2] = (parameterList[2][0 + n] * 256 + parameterList[2][1 + n]) * 10;
                    // Lower-limit delays run in level order.
                    this.downDelayAlarmT[0] = (parameterList[2][6 + n] * 256 + parameterList[2][7 + n]) * 10;
                    this.downDelayAlarmT[1] = (parameterList[2][8 + n] * 256 + parameterList[2][9 + n]) * 10;
                    this.downDelayAlarmT[2] = (parameterList[2][10 + n] * 256 + parameterList[2][11 + n]) * 10;

                    // Six single-byte characters; AscIIToChr turns bytes above 127 into '?'.
                    password = AscIIToChr(parameterList[2][32 + n]) + AscIIToChr(parameterList[2][33 + n]) + AscIIToChr(parameterList[2][34 + n]) + AscIIToChr(parameterList[2][35 + n]) + AscIIToChr(parameterList[2][36 + n]) + AscIIToChr(parameterList[2][37 + n]);//密码

                    // Only level 0 exists for humidity.
                    this.upLimitH[0] = this.byteToSingle(parameterList[3][0 + n] * 256 + parameterList[3][1 + n]);
                    this.downLimitH[0] = this.byteToSingle(parameterList[3][2 + n] * 256 + parameterList[3][3 + n]);
                    // Humidity delays, again 10-second units turned into seconds.
                    this.delayAlarmUpH = (parameterList[3][8 + n] * 256 + parameterList[3][9 + n]) * 10;
                    this.delayAlarmDownH = (parameterList[3][10 + n] * 256 + parameterList[3][11 + n]) * 10;


                    // The description spans two blocks: 52 bytes from block 4 and 48 from block 5
                    // fill the 100-byte buffer exactly. Both loops start at absolute index 11, the
                    // same offset as n.
                    byte[] dscStr = new byte[100];
                    for (int i = 11; i <= 62; i++)
                    {
                        dscStr[i - 11] = parameterList[4][i];
                    }
                    // Block 5 bytes continue at buffer index 52.
                    for (int i = 11; i <= 58; i++)
                    {
                        dscStr[i - 11 + 52] = parameterList[5][i];
                    }

                    // Code page 0 is the platform default encoding, so the decoded text depends on
                    // the machine's settings. NUL padding is removed afterwards.
                    travelDSC = System.Text.Encoding.GetEncoding(0).GetString(dscStr);
                    travelDSC = travelDSC.Replace("\0", "");

                    try
                    {
                        // Record start time, from block 6 at offset 8 with the same layout as the
                        // set time.
                        this.recordBeginTime = new DateTime(2000 + parameterList[6][8 + n], parameterList[6][9 + n], parameterList[6][11 + n], parameterList[6][12 + n], parameterList[6][13 + n], parameterList[6][14 + n]);
                    }
                    catch (Exception)
                    {
                        this.recordBeginTime = new DateTime(2001, 1, 1, 1, 1, 1);
                    }

                    // Block 7 holds two packed 8-byte records: the first temperature alarm at
                    // bytes 0-7 and the first humidity alarm at bytes 8-15.
                    byte[] firstTmpRecord = new byte[8];
                    firstTmpRecord[0] = parameterList[7][0 + n];
                    firstTmpRecord[1] = parameterList[7][1 + n];
                    firstTmpRecord[2] = parameterList[7][2 + n];
                    firstTmpRecord[3] = parameterList[7][3 + n];
                    firstTmpRecord[4] = parameterList[7][4 + n];
                    firstTmpRecord[5] = parameterList[7][5 + n];
                    firstTmpRecord[6] = parameterList[7][6 + n];
                    firstTmpRecord[7] = parameterList[7][7 + n];

                    // Returns an empty dictionary when the record's first byte is 0xFF. In that
                    // case the first-alarm texts keep LNG_NA.
                    Dictionary<string, object> tmpRecord = decodeFirstAlarmRecord(firstTmpRecord);
                    // One time is copied to all three levels in both directions, since the record
                    // does not say which level fired.
                    if (tmpRecord.Count != 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            this.firstTiggeredUp[i] = tmpRecord["Time"].ToString();//温度首次上限报警
                            this.firstTiggeredDown[i] = tmpRecord["Time"].ToString();//温度首次下限报警
                        }
                    }

                    // Same 8-byte layout, for humidity.
                    byte[] firstTmpRecordH = new byte[8];
                    firstTmpRecordH[0] = parameterList[7][8 + n];
                    firstTmpRecordH[1] = parameterList[7][9 + n];
                    firstTmpRecordH[2] = parameterList[7][10 + n];
                    firstTmpRecordH[3] = parameterList[7][11 + n];
                    firstTmpRecordH[4] = parameterList[7][12 + n];
                    firstTmpRecordH[5] = parameterList[7][13 + n];
                    firstTmpRecordH[6] = parameterList[7][14 + n];
                    firstTmpRecordH[7] = parameterList[7][15 + n];
                    Dictionary<string, object> tmpRecordH = decodeFirstAlarmRecord(firstTmpRecordH);
                    // Both humidity directions get the same time, as for temperature.
                    if (tmpRecordH.Count != 0)
                    {
                        this.firstTiggeredUpH = tmpRecordH["Time"].ToString();//湿度首次上限报警
                        this.firstTiggeredDownH = tmpRecordH["Time"].ToString();//湿度首次下限报警
                    }

                    // Big-endian 32-bit seconds. A first byte of 0x80 or more wraps to a negative
                    // int in the default unchecked context, and timeStr shows that as zero.
                    int tmpIntElapsedTime = parameterList[8][0 + n] * 16777216 + parameterList[8][1 + n] * 65536 + parameterList[8][2 + n] * 256 + parameterList[8][3 + n];
                    // Elapsed seconds, also used below to derive both in-range times.
                    this.elapsedTime = timeStr(tmpIntElapsedTime);
                    // Maximum, minimum, average and MKT sit at bytes 16, 24, 32 and 34 of block 8,
                    // all as signed tenths.
                    this.record_maxT = this.byteToSingle(parameterList[8][16 + n] * 256 + parameterList[8][17 + n]);
                    this.record_minT = this.byteToSingle(parameterList[8][24 + n] * 256 + parameterList[8][25 + n]);
                    this.record_averageT = this.byteToSingle(parameterList[8][32 + n] * 256 + parameterList[8][33 + n]);
                    this.mkt = this.byteToSingle(parameterList[8][34 + n] * 256 + parameterList[8][35 + n]);

                    // Humidity statistics sit at bytes 0, 8 and 16 of block 9.
                    this.record_maxH = this.byteToSingle(parameterList[9][0 + n] * 256 + parameterList[9][1 + n]);
                    this.record_minH = this.byteToSingle(parameterList[9][8 + n] * 256 + parameterList[9][9 + n]);
                    this.record_averageH = this.byteToSingle(parameterList[9][16 + n] * 256 + parameterList[9][17 + n]);


                    // Block 10 holds three 16-byte upper-limit records at offsets 0, 16 and 32,
                    // for levels 2, 1 and 0 in that order. In each, byte 0 equal to 1 means alarm.
                    if (parameterList[10][0 + n] == 1)
                    {
                        this.alarmStatusUp[2] = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusUp[2] = Language.LNG_OK;
                    }
                    // Within a record, bytes 9-12 are total seconds beyond the limit and bytes
                    // 13-14 the event count.
                    int tmpIntTimeUp3 = parameterList[10][9 + n] * 16777216 + parameterList[10][10 + n] * 65536 + parameterList[10][11 + n] * 256 + parameterList[10][12 + n];
                    this.totalTimeUp[2] = timeStr(tmpIntTimeUp3);
                    // Event counts are big-endian 16-bit values.
                    this.alarmEventUpNumber[2] = parameterList[10][13 + n] * 256 + parameterList[10][14 + n];


                    // The record at offset 16 is level 1.
                    if (parameterList[10][16 + n] == 1)
                    {
                        this.alarmStatusUp[1] = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusUp[1] = Language.LNG_OK;
                    }
                    int tmpIntTimeUp2 = parameterList[10][25 + n] * 16777216 + parameterList[10][26 + n] * 65536 + parameterList[10][27 + n] * 256 + parameterList[10][28 + n];
                    this.totalTimeUp[1] = timeStr(tmpIntTimeUp2);
                    this.alarmEventUpNumber[1] = parameterList[10][29 + n] * 256 + parameterList[10][30 + n];



                    // The record at offset 32 is level 0, whose time is used for reasonableTime
                    // below.
                    if (parameterList[10][32 + n] == 1)
                    {
                        this.alarmStatusUp[0] = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusUp[0] = Language.LNG_OK;
                    }
                    int tmpIntTimeUp1 = parameterList[10][41 + n] * 16777216 + parameterList[10][42 + n] * 65536 + parameterList[10][43 + n] * 256 + parameterList[10][44 + n];
                    this.totalTimeUp[0] = timeStr(tmpIntTimeUp1);
                    this.alarmEventUpNumber[0] = parameterList[10][45 + n] * 256 + parameterList[10][46 + n];
                    // Block 11 holds lower-limit records for levels 0 and 1, at offsets 0 and 16;
                    // level 2 is not read here.
                    if (parameterList[11][0 + n] == 1)
                    {
                        this.alarmStatusDown[0] = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusDown[0] = Language.LNG_OK;
                    }
                    int tmpIntTimeDown1 = parameterList[11][9 + n] * 16777216 + parameterList[11][10 + n] * 65536 + parameterList[11][11 + n] * 256 + parameterList[11][12 + n];
                    this.totalTimeDown[0] = timeStr(tmpIntTimeDown1);
                    this.alarmEventDownNumber[0] = parameterList[11][13 + n] * 256 + parameterList[11][14 + n];


                    // The lower level-1 record, at offset 16.
                    if (parameterList[11][16 + n] == 1)
                    {
                        this.alarmStatusDown[1] = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusDown[1] = Language.LNG_OK;
                    }
                    int tmpIntTimeDown2 = parameterList[11][25 + n] * 16777216 + parameterList[11][26 + n] * 65536 + parameterList[11][27 + n] * 256 + parameterList[11][28 + n];
                    this.totalTimeDown[1] = timeStr(tmpIntTimeDown2);
                    this.alarmEventDownNumber[1] = parameterList[11][29 + n] * 256 + parameterList[11][30 + n];


                    // Time within limits equals elapsed time minus level-0 time below and above.
                    // For example, 3600 - 600 - 300 = 2700 s gives "0D 0H 45M 0S". A negative
                    // result shows as zero.
                    int tmpInt = tmpIntElapsedTime - tmpIntTimeDown1 - tmpIntTimeUp1;
                    this.reasonableTime = timeStr(tmpInt);

                    // Block 12 holds the humidity upper record at offset 0 and the lower record at
                    // offset 32, with the same inner layout.
                    if (parameterList[12][0 + n] == 1)
                    {
                        this.alarmStatusUpH = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusUpH = Language.LNG_OK;
                    }
                    int tmpIntTimeUpH = parameterList[12][9 + n] * 16777216 + parameterList[12][10 + n] * 65536 + parameterList[12][11 + n] * 256 + parameterList[12][12 + n];
                    this.totalTimeUpH = timeStr(tmpIntTimeUpH);
                    this.alarmEventUpH = parameterList[12][13 + n] * 256 + parameterList[12][14 + n];


                    // The humidity lower record, at offset 32.
                    if (parameterList[12][32 + n] == 1)
                    {
                        this.alarmStatusDownH = Language.LNG_Alarm;
                    }
                    else
                    {
                        this.alarmStatusDownH = Language.LNG_OK;
                    }
                    int tmpIntTimeDownH = parameterList[12][41 + n] * 16777216 + parameterList[12][42 + n] * 65536 + parameterList[12][43 + n] * 256 + parameterList[12][44 + n];
                    this.totalTimeDownH = timeStr(tmpIntTimeDownH);
                    this.alarmEventDownH = parameterList[12][45 + n] * 256 + parameterList[12][46 + n];


                    // Humidity in-range time, derived the same way from the humidity totals.
                    int tmpIntH = tmpIntElapsedTime - tmpIntTimeDownH - tmpIntTimeUpH;
                    this.reasonableTimeH = timeStr(tmpIntH);
                }
            }
            catch (Exception)
            {
                // Covers every failure above. Decoding stops where it failed, and fields already
                // set keep their new values.
                System.Windows.Forms.MessageBox.Show(Language.LNG_CommError);
            }
        }

        /// <summary>
        /// Unpacks one 8-byte record. Byte 0 holds flags and the temperature sign, and bytes 1-4
        /// and 6 share the timestamp bits. Byte 5 with the top of byte 4 holds the temperature, and
        /// byte 7 with the top of byte 6 the humidity. Returns the keys Mark, Pause, Stop, Time,
        /// Temp and Hum, or an empty dictionary for an empty slot.
        /// </summary>
        private Dictionary<string, object> decodeFirstAlarmRecord(byte[] byteRecord)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            try
            {
                // 0xFF in the first byte marks an empty slot.
                if (byteRecord[0] != 0xFF)
                {
                    // Flag bits 0-2; bit 3 is the temperature sign, used below.
                    dict.Add("Mark", byteRecord[0] & 0x01);
                    dict.Add("Pause", byteRecord[0] >> 1 & 0x01);
                    dict.Add("Stop", byteRecord[0] >> 2 & 0x01);

                    DateTime tmpTime;
                    try
                    {
                        // Year = 2000 + low 7 bits of byte 2. Month = low 3 bits of byte 3 times
                        // 2, plus bit 7 of byte 2; low bits 3 with that bit set give month 7. Day
                        // is bits 3-7 of byte 3, hour the low 5 bits of byte 4, minute the low 6
                        // bits of byte 6, and second bits 2-7 of byte 1.
                        tmpTime = new DateTime(2000 + (byteRecord[2] & 0x7f), (((byteRecord[3] & 0x07) * 2) + (byteRecord[2] >> 7 & 0x01)), byteRecord[3] >> 3 & 0x1f, byteRecord[4] & 0x1f, byteRecord[6] & 0x3f, byteRecord[1] >> 2 & 0x3f);
                    }
                    catch
                    {
                        // An impossible date falls back to the fixed time instead of failing the
                        // record.
                        tmpTime = new DateTime(2001, 1, 1, 1, 1, 1);
                    }
                    // Stored as text formatted with Communal's date and time patterns, so callers
                    // get a string rather than a DateTime.
                    dict.Add("Time", tmpTime.ToString(Communal.datetype + " " + Communal.timetype));

                    float Temp;
                    // An 11-bit magnitude in tenths: byte 5 = 31 and top bits of byte 4 = 2 give
                    // 31*8+2 = 250, so 25.0. Bit 3 of byte 0 makes it negative.
                    int tmpIntTemp = (byteRecord[5] << 3) + (byteRecord[4] >> 5);
                    // Sign-magnitude, not two's complement: the sign comes from a separate flag
                    // bit.
                    if ((byteRecord[0] >> 3 & 0x01) == 0)
                    {
                        Temp = (float)(tmpIntTemp / 10.0);
                    }
                    else
                    {
                        Temp = (float)(-(tmpIntTemp / 10.0));
                    }
                    dict.Add("Temp", Temp);

                    float Hum;
                    // Ten bits in tenths: byte 7 = 125 and top bits of byte 6 = 0 give 500, so
                    // 50.0.
                    int tmpIntHum = (byteRecord[7] << 2) + (byteRecord[6] >> 6);
                    if ((tmpIntHum) < 2048)
                    {
                        Hum = (float)((tmpIntHum) / 10.0);
                    }
                    else
                    {
                        Hum = (float)(-((tmpIntHum - 2048) / 10.0));
                    }
                    dict.Add("Hum", Hum);
                }

                return dict;

            }
            catch (Exception)
            {
                // Any exception returns whatever keys were added before it, so a caller may get a
                // partial dictionary.
                return dict;
            }

        }

        /// <summary>
        /// Parses len bytes through Communal.analysisRecord and appends each result to
        /// markRecordList. The list is not cleared, so repeated calls accumulate.
        /// </summary>
        private void getMarkList(byte[] markRecord, int len)
        {
            // Each dictionary must carry Time, Pause and Temp, since getMarkString reads those
            // keys.
            List<Dictionary<string, object>> markList = Communal.analysisRecord(markRecord, len);

            for (int i = 0; i < markList.Count; i++)
            {
                this.markRecordList.Add(markList[i]);
            }

        }

        /// <summary>
        /// Formats each mark as "n:&lt;time&gt; &lt;value&gt;", numbered from 1.
        /// </summary>
        private void getMarkString(List<Dictionary<string, object>> markList)
        {
            // Cleared first, so each call rebuilds the whole list from markRecordList.
            this.markRecord.Clear();
            for (int i = 0; i < markList.Count; i++)
            {
                StringBuilder markStr = new StringBuilder();
                // Numbering follows list position, not time order.
                markStr.Append((i + 1).ToString() + ":");
                string strTime = Convert.ToDateTime(markList[i]["Time"]).ToString(Communal.datetype + " " + Communal.timetype);
                markStr.Append(strTime + " ");
                string temp;
                // Pause is checked first, so a pause mark shows Pause even if its Temp matches a
                // sentinel. The sentinel checks cast Temp to float, so it must be stored as a
                // boxed float.
                if (markList[i]["Pause"].ToString() == "1")
                {
                    temp = Language.LNG_Pause;
                }
                else if ((float)markList[i]["Temp"] == Properties.Settings.Default.USBTemp)
                {
                    temp = Language.LNG_USB;
                }
                else if ((float)markList[i]["Temp"] == Properties.Settings.Default.LOW)
                {
                    temp = Language.LNG_LOW;
                }
                else if ((float)markList[i]["Temp"] == Properties.Settings.Default.ErrorTempNegative)
                {
                    temp = Language.LNG_NC;

                }
                else
                {
                    // A normal reading, for example 25.3 with TemType "°C", gives "1:<time>
                    // 25.3°C".
                    temp = markList[i]["Temp"].ToString() + this.TemType;

                }
                markStr.Append(temp);

                this.markRecord.Add(markStr.ToString());
            }
        }

        /// <summary>
        /// Decodes a signed 16-bit value in tenths. Below 0x8000 it is positive: 250 gives 25.0. At
        /// 0x8000 and above the low 15 bits are the magnitude of a negative value: 0x8064 gives
        /// -10.0. 0xFFFF is treated as no value and returns 0.
        /// </summary>
        private float byteToSingle(int byteValue)
        {
            try
            {
                float value;
                // A missing value therefore reads the same as a real zero.
                if (byteValue == 0xFFFF) value = 0;
                else
                    value = byteValue < 0x8000 ? (float)byteValue / 10 : (float)-(byteValue - 0x8000) / 10;
                return value;
            }
            catch (Exception)
            {

                return 0;
            }
        }

        /// <summary>
        /// Turns one byte value into a one-character string. Bytes above 127 become '?', and values
        /// outside 0-255 throw.
        /// </summary>
        private string AscIIToChr(int asciiCode)
        {
            // Callers pass byte values, so this check passes for every call in this class.
            if ((asciiCode >= 0) && (asciiCode <= 255))
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                return asciiEncoding.GetString(byteArray);
            }
            else
                throw new Exception(Language.LNG_AsciiNotValid);
        }

        /// <summary>
        /// Single pass over the table. Temperature sentinel rows are counted as errors and skipped.
        /// Every other row feeds MKT, the sums and extremes, and, when FrmQuery.dtStart has a value
        /// and temperature alarms are on, the alarm bands. The rows must hold Temp and Hum as float
        /// and Time as DateTime, in time order. Alarm totals are counts of rows, turned into
        /// durations by multiplying by Interval at the end.
        /// </summary>
        public void ComputePar(DataTable DT)
        {
            try
            {
                double calMKT = 0d;
                // These start values lie outside any reading, so the first usable row replaces
                // them.
                float tmpMaxT = -300;
                float tmpMinT = 300;
                float tmpMaxH = -300;
                float tmpMinH = 300;
                // Fixed time kept for the max and min times when no row is usable.
                DateTime tmpMaxDT = new DateTime(2001, 1, 1, 1, 1, 1);
                DateTime tmpMinDT = new DateTime(2001, 1, 1, 1, 1, 1);
                // Rows matching a sentinel are excluded from averages; the divisors below are
                // total rows minus these counts.
                int tempErrorNum = 0;
                int humiErrorNum = 0;
                int intReasonableTime = 0;
                int intReasonableTimeH = 0;
                float tempSum = 0;
                float humSum = 0;

                string firstTime = Language.LNG_NA;
                string firstTimeH = Language.LNG_NA;
                // int* counters hold events in single-run mode and cumulant* counters events in
                // cumulative mode. Both increase once per excursion.
                int[] intAlarmNumUp = { 0, 0, 0 };          //单次报警次数
                int[] intAlarmNumDown = { 0, 0, 0 };
                int intAlarmNumUpH = 0;
                int intAlarmNumDownH = 0;
                // Which counter is final depends on the level's alarm type, chosen after the loop.
                int[] cumulantAlarmNumUp = { 0, 0, 0 };     //累计报警次数
                int[] cumulantAlarmNumDown = { 0, 0, 0 };
                int cumulantAlarmNumUpH = 0;
                int cumulantAlarmNumDownH = 0;
                // Run lengths for single-run mode. The loop resets them whenever a reading leaves
                // that band, so the delay must be met in one continuous run.
                int[] cumulantTimeUp = { 0, 0, 0 };         //单次超限时间
                int[] cumulantTimeDown = { 0, 0, 0 };
                int cumulantTimeUpH = 0;
                int cumulantTimeDownH = 0;
                // Run lengths for cumulative mode. They are never reset during the call, so
                // separate excursions add up toward the delay.
                int[] cumulantTimeUpT = { 0, 0, 0 };        //累计超限时间
                int[] cumulantTimeDownT = { 0, 0, 0 };
                int cumulantTimeUpTH = 0;
                int cumulantTimeDownTH = 0;
                // Latches that make AlarmPar count one event per excursion; the loop clears them
                // when a reading leaves the band.
                bool[] countAddAllowUpT = { false, false, false };
                bool[] countAddAllowDownT = { false, false, false };
                bool[] countAddAllowUp = { false, false, false };
                bool[] countAddAllowDown = { false, false, false };
                bool countAddAllowUpTH = false;
                bool countAddAllowDownTH = false;
                bool countAddAllowUpH = false;
                bool countAddAllowDownH = false;
                int[] intTotalTimeUp = { 0, 0, 0 };
                int[] intTotalTimeDown = { 0, 0, 0 };
                int intTotalTimeUpH = 0;
                int intTotalTimeDownH = 0;
                // Shared by every temperature level and both directions, so firstTime records only
                // the earliest temperature alarm. Humidity uses its own latch.
                bool firstTimeAllow = false;
                bool firstTimeAllowH = false;



                // Start at OK, and AlarmPar turns a level to Alarm once its delay is met. After
                // the loop they are overwritten from the event counts.
                string[] alarmStatusUpT = { Language.LNG_OK, Language.LNG_OK, Language.LNG_OK };
                string[] alarmStatusDownT = { Language.LNG_OK, Language.LNG_OK, Language.LNG_OK };

                try
                {
                    foreach (DataRow row in DT.Rows)
                    {
                        // Uses | rather than ||, so all three casts run. A Temp column that is not
                        // float throws here, and the inner catch then ends the scan.
                        if (Convert.ToSingle(row["Temp"]) == Properties.Settings.Default.ErrorTempNegative |
                            (float)row["Temp"] == Properties.Settings.Default.USBTemp |
                            (float)row["Temp"] == Properties.Settings.Default.LOW)
                        {
                            tempErrorNum++;
                        }
                        else
                        {

                            // Mean kinetic temperature term exp(-10000/(T+273.1)), summed over
                            // usable rows and finished after the loop.
                            calMKT += Math.Exp(-10000 / (Convert.ToSingle(row["Temp"]) + 273.1));

                            // Alarm and in-range counting run only when a query start is set;
                            // otherwise the header values for those fields stay as decoded.
                            if (FrmQuery.dtStart.HasValue)
                            {
                                // Temperature alarm mode 1 means the bands are evaluated; in mode
                                // 0 every usable row after the first counts as in range.
                                if (alarmModeT == 1)
                                {
                                    // Bands are tested from the highest upper level down, then the
                                    // lower levels. A reading above level 2 also counts toward
                                    // levels 1 and 0, since the chain assumes the limits are
                                    // ordered.
                                    if ((float)row["Temp"] > UpLimitT[2])
                                    {
                                        // Entering the top band ends any lower-limit run; the
                                        // cumulative run lengths are left alone.
                                        cumulantTimeDown[0] = 0;
                                        cumulantTimeDown[1] = 0;
                                        countAddAllowDownT[0] = false;
                                        countAddAllowDownT[1] = false;
                                        countAddAllowDown[0] = false;
                                        countAddAllowDown[1] = false;

                                        // Levels 0-2 all get AlarmPar, each with the counters for
                                        // its type.
                                        for (int i = 0; i < 3; i++)
                                        {
                                            // Cumulative type uses the never-reset run counter and
                                            // the cumulative event counter; single type uses the
                                            // resettable ones.
                                            if (alarmTypeUpT[i] == 1)//累计时间
                                            {
                                                AlarmPar(DT, row, alarmTypeUpT[i], ref intTotalTimeUp[i], ref cumulantTimeUpT[i], this.upDelayAlarmT[i], ref cumulantAlarmNumUp[i], ref countAddAllowUpT[i], ref firstTimeAllow, ref firstTime, ref alarmStatusUpT[i]);//条件检查
                                            }
                                            else//单次
                                            {
                                                AlarmPar(DT, row, alarmTypeUpT[i], ref intTotalTimeUp[i], ref cumulantTimeUp[i], this.upDelayAlarmT[i], ref intAlarmNumUp[i], ref countAddAllowUp[i], ref firstTimeAllow, ref firstTime, ref alarmStatusUpT[i]);//条件检查
                                            }
                                        }

                                    }
                                    else if ((float)row["Temp"] > UpLimitT[1])
                                    {
                                        // Between upper levels 1 and 2: level 2's single run and
                                        // latches end, and levels 0 and 1 count.
                                        cumulantTimeUp[2] = 0;
                                        cumulantTimeDown[0] = 0;
                                        cumulantTimeDown[1] = 0;
                                        countAddAllowUpT[2] = false;
                                        countAddAllowUp[2] = false;
                                        countAddAllowDownT[0] = false;
                                        countAddAllowDownT[1] = false;
                                        countAddAllowDown[0] = false;
                                        countAddAllowDown[1] = false;


                                        for (int i = 0; i < 2; i++)
                                        {
                                            if (alarmTypeUpT[i] == 1)//累计时间
                                            {
                                                AlarmPar(DT, row, alarmTypeUpT[i], ref intTotalTimeUp[i], ref cumulantTimeUpT[i], this.upDelayAlarmT[i], ref cumulantAlarmNumUp[i], ref countAddAllowUpT[i], ref firstTimeAllow, ref firstTime, ref alarmStatusUpT[i]);//条件检查
                                            }
                                            else//单次
                                            {
                                                AlarmPar(DT, row, alarmTypeUpT[i], ref intTotalTimeUp[i], ref cumulantTimeUp[i], this.upDelayAlarmT[i], ref intAlarmNumUp[i], ref countAddAllowUp[i], ref firstTimeAllow, ref firstTime, ref alarmStatusUpT[i]);//条件检查
                                            }
                                        }
                                    }
                                    else if ((float)row["Temp"] > UpLimitT[0])
                                    {
                                        // Between upper levels 0 and 1: only level 0 counts, and
                                        // the runs of levels 1 and 2 end.
                                        cumulantTimeUp[1] = 0;
                                        cumulantTimeUp[2] = 0;
                                        cumulantTimeDown[0] = 0;
                                        cumulantTimeDown[1] = 0;
                                        countAddAllowUpT[1] = false;
                                        countAddAllowUpT[2] = false;
                                        countAddAllowUp[1] = false;
                                        countAddAllowUp[2] = false;
                                        countAddAllowDownT[0] = false;
                                        countAddAllowDownT[1] = false;
                                        countAddAllowDown[0] = false;
                                        countAddAllowDown[1] = false;


                                        for (int i = 0; i < 1; i++)
                                        {
                                            if (alarmTypeUpT[i] == 1)//累计时间
                                            {
                                                AlarmPar(DT, row, alarmTypeUpT[i], ref intTotalTimeUp[i], ref cumulantTimeUpT[i], this.upDelayAlarmT[i], ref cumulantAlarmNumUp[i], ref countAddAllowUpT[i], ref firstTimeAllow, ref firstTime, ref alarmStatusUpT[i]);//条件检查
                                            }
                                            else//单次
                                            {
                                                AlarmPar(DT, row, alarmTypeUpT[i], ref intTotalTimeUp[i], ref cumulantTimeUp[i], this.upDelayAlarmT[i], ref intAlarmNumUp[i], ref countAddAllowUp[i], ref firstTimeAllow, ref firstTime, ref alarmStatusUpT[i]);//条件检查
                                            }
                                        }
                                    }
                                    else if ((float)row["Temp"] < DownLimitT[1])
                                    {
                                        // Below lower level 1: levels 0 and 1 count, and every
                                        // upper run ends.
                                        cumulantTimeUp[0] = 0;
                                        cumulantTimeUp[1] = 0;
                                        cumulantTimeUp[2] = 0;
                                        countAddAllowUpT[0] = false;
                                        countAddAllowUpT[1] = false;
                                        countAddAllowUpT[2] = false;
                                        countAddAllowUp[0] = false;
                                        countAddAllowUp[1] = false;
                                        countAddAllowUp[2] = false;

                                        // DownDelayAlarmT is read through the property, which
                                        // returns the same array as the field.
                                        for (int i = 0; i < 2; i++)
                                        {
                                            if (alarmTypeDownT[i] == 1)//累计时间
                                            {
                                                AlarmPar(DT, row, alarmTypeDownT[i], ref intTotalTimeDown[i], ref cumulantTimeDownT[i], this.DownDelayAlarmT[i], ref cumulantAlarmNumDown[i], ref countAddAllowDownT[i], ref firstTimeAllow, ref firstTime, ref alarmStatusDownT[i]);//条件检查
                                            }
                                            else//单次
                                            {

                                                AlarmPar(DT, row, alarmTypeDownT[i], ref intTotalTimeDown[i], ref cumulantTimeDown[i], this.DownDelayAlarmT[i], ref intAlarmNumDown[i], ref countAddAllowDown[i], ref firstTimeAllow, ref firstTime, ref alarmStatusDownT[i]);//条件检查
                                            }
                                        }
                                    }
                                    else if ((float)row["Temp"] < DownLimitT[0])
                                    {
                                        // Below lower level 0 but not below level 1: only level 0
                                        // counts, and level 1's run ends.
                                        cumulantTimeUp[0] = 0;
                                        cumulantTimeUp[1] = 0;
                                        cumulantTimeUp[2] = 0;
                                        cumulantTimeDown[1] = 0;
                                        countAddAllowUpT[0] = false;
                                        countAddAllowUpT[1] = false;
                                        countAddAllowUpT[2] = false;
                                        countAddAllowUp[0] = false;
                                        countAddAllowUp[1] = false;
                                        countAddAllowUp[2] = false;
                                        countAddAllowDownT[1] = false;
                                        countAddAllowDown[1] = false;
                                        for (int i = 0; i < 1; i++)
                                        {
                                            if (alarmTypeDownT[i] == 1)//累计时间
                                            {
                                                AlarmPar(DT, row, alarmTypeDownT[i], ref intTotalTimeDown[i], ref cumulantTimeDownT[i], this.DownDelayAlarmT[i], ref cumulantAlarmNumDown[i], ref countAddAllowDownT[i], ref firstTimeAllow, ref firstTime, ref alarmStatusDownT[i]);//条件检查
                                            }
                                            else//单次
                                            {

                                                AlarmPar(DT, row, alarmTypeDownT[i], ref intTotalTimeDown[i], ref cumulantTimeDown[i], this.DownDelayAlarmT[i], ref intAlarmNumDown[i], ref countAddAllowDown[i], ref firstTimeAllow, ref firstTime, ref alarmStatusDownT[i]);//条件检查
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Within all limits: every run and latch ends, so the next
                                        // excursion opens a new event.
                                        cumulantTimeUp[0] = 0;
                                        cumulantTimeUp[1] = 0;
                                        cumulantTimeUp[2] = 0;
                                        cumulantTimeDown[0] = 0;
                                        cumulantTimeDown[1] = 0;
                                        countAddAllowUpT[0] = false;
                                        countAddAllowUpT[1] = false;
                                        countAddAllowUpT[2] = false;
                                        countAddAllowUp[0] = false;
                                        countAddAllowUp[1] = false;
                                        countAddAllowUp[2] = false;
                                        countAddAllowDownT[0] = false;
                                        countAddAllowDownT[1] = false;
                                        countAddAllowDown[0] = false;
                                        countAddAllowDown[1] = false;
                                        // The first row's time is not counted, so n in-range rows
                                        // after it give n intervals.
                                        if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"])
                                        {
                                            intReasonableTime += 1;
                                        }
                                    }

                                }
                                else //没有报警
                                {
                                    // Same first-row exclusion when alarms are off.
                                    if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"])
                                    {
                                        intReasonableTime += 1;
                                    }
                                }
                            }

                            // Column lookup by name falls back to a case-insensitive match, so
                            // "temp" and "Temp" reach the same column.
                            tempSum += (float)row["temp"];

                            // Strict comparisons keep the first time at which an extreme was
                            // reached.
                            if ((float)row["temp"] > tmpMaxT)
                            {
                                tmpMaxT = (float)row["temp"];
                                tmpMaxDT = (DateTime)row["time"];
                            }
                            if ((float)row["temp"] < tmpMinT)
                            {
                                tmpMinT = (float)row["temp"];
                                tmpMinDT = (DateTime)row["time"];
                            }
                        }
                        // Humidity is processed only for the two humidity models, whatever the
                        // column holds.
                        if (this.Model == "RC-51H" || this.Model == "MSL-51H")
                        {
                            // The humidity sentinels are only USBTemp and LOW; the negative-error
                            // value is not tested here.
                            if ((float)row["Hum"] == Properties.Settings.Default.USBTemp |
                                (float)row["Hum"] == Properties.Settings.Default.LOW
                                )
                            {
                                humiErrorNum++;
                            }
                            else
                            {
                                if (FrmQuery.dtStart.HasValue)
                                {
                                    // Humidity alarms count when the humidity alarm mode is on,
                                    // or the temperature one: a saved data set brings back only
                                    // the temperature mode.
                                    if (alarmModeT == 1 | alarmModeH == 1)
                                    {
                                        // Humidity has one band in each direction, at index 0 of
                                        // the limits.
                                        if ((float)row["Hum"] > UpLimitH[0])
                                        {
                                            // Going above the upper limit ends any lower humidity
                                            // run and its latches.
                                            cumulantTimeDownH = 0;
                                            countAddAllowDownTH = false;
                                            countAddAllowDownH = false;

                                            if (alarmUpTypeH == 1) //累计时间
                                            {
                                                AlarmPar(DT, row, alarmUpTypeH, ref intTotalTimeUpH, ref cumulantTimeUpTH, this.DelayAlarmUpH, ref cumulantAlarmNumUpH, ref countAddAllowUpTH, ref firstTimeAllowH, ref firstTimeH, ref alarmStatusUpT[0]);
                                            }
                                            else//单次
                                            {
                                                AlarmPar(DT, row, alarmUpTypeH, ref intTotalTimeUpH, ref cumulantTimeUpH, this.DelayAlarmUpH, ref intAlarmNumUpH, ref countAddAllowUpH, ref firstTimeAllowH, ref firstTimeH, ref alarmStatusUpT[0]);//条件检查
                                            }
                                        }
                                        else if ((float)row["Hum"] < DownLimitH[0])
                                        {
                                            // Going below the lower limit ends any upper humidity
                                            // run.
                                            cumulantTimeUpH = 0;
                                            countAddAllowUpTH = false;
                                            countAddAllowUpH = false;
                                            if (alarmDownTypeH == 1) //累计时间
                                            {
                                                AlarmPar(DT, row, alarmDownTypeH, ref intTotalTimeDownH, ref cumulantTimeDownTH, this.DelayAlarmDownH, ref cumulantAlarmNumDownH, ref countAddAllowDownTH, ref firstTimeAllowH, ref firstTimeH, ref alarmStatusDownT[0]);

                                            }
                                            else//单次
                                            {
                                                AlarmPar(DT, row, alarmDownTypeH, ref intTotalTimeDownH, ref cumulantTimeDownH, this.DelayAlarmDownH, ref intAlarmNumDownH, ref countAddAllowDownH, ref firstTimeAllowH, ref firstTimeH, ref alarmStatusDownT[0]);//条件检查

                                            }
                                        }
                                        else
                                        {
                                            // In range: both humidity runs end, and the row adds
                                            // to humidity in-range time unless it is the first
                                            // row.
                                            cumulantTimeUpH = 0;
                                            cumulantTimeDownH = 0;
                                            countAddAllowUpTH = false;
                                            countAddAllowUpH = false;
                                            countAddAllowDownTH = false;
                                            countAddAllowDownH = false;
                                            if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"])
                                            {
                                                intReasonableTimeH += 1;
                                            }
                                        }
                                    }
                                    else//没有报警
                                    {
                                        if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"])
                                        {
                                            intReasonableTimeH += 1;
                                        }
                                    }
                                }
                            }
                            humSum += (float)row["hum"];

                            if ((float)row["hum"] > tmpMaxH)
                            {
                                tmpMaxH = (float)row["hum"];
                            }
                            if ((float)row["hum"] < tmpMinH)
                            {
                                tmpMinH = (float)row["hum"];
                            }
                        }
                    }

                    // Marks are formatted and counted only while the current work is an upload.
                    if (Communal.nowWork == Language.LNG_UploadData)
                    {
                        // Rebuilds the display lines from every stored mark before counting.
                        this.getMarkString(this.markRecordList);
                        this.MarkCount = 0;
                        for (int i = 0; i < this.markRecordList.Count; i++)
                        {
                            // Counts marks at or after the first row's time; marks earlier than
                            // the table are left out of MarkCount.
                            if (Convert.ToDateTime(this.markRecordList[i]["Time"]) >= Convert.ToDateTime(DT.Rows[0]["Time"]))
                            {
                                this.markCount++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure during the scan adds one error to each counter and keeps the
                    // partial sums and extremes for the results below.
                    tempErrorNum++;
                    humiErrorNum++;
                }

                // Extremes are stored even when no row was usable, leaving -300 and 300.
                this.DT_MaxT = tmpMaxT;
                this.DT_MinT = tmpMinT;
                this.dt_maxVTime = tmpMaxDT;
                this.dt_minVTime = tmpMinDT;

                this.validTemSum = tempSum;
                // Usable row counts equal all rows minus those flagged as errors.
                this.validTemCount = DT.Rows.Count - tempErrorNum;
                int validHumCount = DT.Rows.Count - humiErrorNum;

                // Float division, so zero usable rows gives NaN instead of throwing.
                this.DT_AverageT = this.validTemSum / this.validTemCount;
                // An empty table throws here; the outer catch shows the exception text, and the
                // fields below stay unchanged.
                this.recordEndTime = (DateTime)DT.Rows[DT.Rows.Count - 1]["Time"];
                this.dt_dataCount = DT.Rows.Count;
                this.dt_FirstTime = (DateTime)DT.Rows[0]["Time"];
                this.dt_LastTime = (DateTime)DT.Rows[DT.Rows.Count - 1]["Time"];

                // Humidity results are written only for the humidity models.
                if (this.Model == "RC-51H" || this.Model == "MSL-51H")
                {
                    this.DT_MaxH = tmpMaxH;
                    this.DT_MinH = tmpMinH;
                    this.DT_AverageH = humSum / validHumCount;
                }

                // Without a query start none of the alarm, in-range or MKT results below are
                // written.
                if (FrmQuery.dtStart.HasValue)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (this.alarmTypeUpT[i] == 1)
                        {
                            this.alarmEventUpNumber[i] = cumulantAlarmNumUp[i];
                        }
                        else
                        {
                            this.alarmEventUpNumber[i] = intAlarmNumUp[i];
                        }

                        if (this.alarmTypeDownT[i] == 1)
                        {
                            this.alarmEventDownNumber[i] = cumulantAlarmNumDown[i];
                        }
                        else
                        {
                            this.alarmEventDownNumber[i] = intAlarmNumDown[i];
                        }

                        // Durations are counted rows times Interval seconds: 12 rows at 300 s give
                        // 3600 s.
                        this.totalTimeUp[i] = Communal.timeStr(intTotalTimeUp[i] * this.Interval, false);
                        this.totalTimeDown[i] = Communal.timeStr(intTotalTimeDown[i] * this.Interval, false);
                        // Every level and direction gets the single earliest alarm time.
                        this.firstTiggeredUp[i] = firstTime;
                        this.firstTiggeredDown[i] = firstTime;
                        this.alarmStatusUp[i] = alarmStatusUpT[i];
                        this.alarmStatusDown[i] = alarmStatusDownT[i];
                    }

                    // In-range time uses the same rows-times-Interval rule.
                    this.reasonableTime = Communal.timeStr(intReasonableTime * this.Interval, false);
                    this.reasonableTimeH = Communal.timeStr(intReasonableTimeH * this.Interval, false);

                    if (this.Model == "RC-51H" || this.Model == "MSL-51H")
                    {
                        if (this.alarmUpTypeH == 1)
                        {
                            this.alarmEventUpH = cumulantAlarmNumUpH;
                        }
                        else
                        {
                            this.alarmEventUpH = intAlarmNumUpH;
                        }

                        if (this.alarmDownTypeH == 1)
                        {
                            this.alarmEventDownH = cumulantAlarmNumDownH;
                        }
                        else
                        {
                            this.alarmEventDownH = intAlarmNumDownH;
                        }

                        // Humidity durations and first times follow the temperature rules.
                        this.totalTimeUpH = Communal.timeStr(intTotalTimeUpH * this.Interval, false);
                        this.totalTimeDownH = Communal.timeStr(intTotalTimeDownH * this.Interval, false);
                        this.firstTiggeredUpH = firstTimeH;
                        this.firstTiggeredDownH = firstTimeH;

                        // The status comes from the event count. An event is counted when an
                        // excursion starts, so even a run shorter than its delay sets Alarm.
                        if (this.alarmEventUpH > 0)
                        {
                            this.alarmStatusUpH = Language.LNG_Alarm;
                        }
                        else
                        {
                            this.alarmStatusUpH = Language.LNG_OK;
                        }

                        if (this.alarmEventDownH > 0)
                        {
                            this.alarmStatusDownH = Language.LNG_Alarm;
                        }
                        else
                        {
                            this.alarmStatusDownH = Language.LNG_OK;
                        }
                    }

                    // Average of the exponential terms over usable rows; with none this is 0/0,
                    // giving NaN.
                    calMKT /= (DT.Rows.Count - tempErrorNum);
                    // Inverts the average: for a constant 25.0 every term is exp(-10000/298.1), so
                    // this yields 10000/298.1.
                    calMKT = -Math.Log(calMKT);
                    // 10000/(10000/298.1) - 273.1 = 25.0, rounded to one decimal.
                    calMKT = Math.Round(((10000 / calMKT) - 273.1), 1);
                    if (calMKT == -273.1) // 去除数据全部是0时的动力学温度为-273.1的情况
                    {
                        this.mktcalculate = 0;
                    }
                    else
                    {
                        this.mktcalculate = calMKT;
                    }

                    // Final statuses are reset from event counts, replacing the delay-based
                    // statuses copied above.
                    for (int i = 0; i < 3; i++)
                    {
                        if (this.alarmEventUpNumber[i] > 0)
                        {
                            this.alarmStatusUp[i] = Language.LNG_Alarm;
                        }
                        else
                        {
                            this.alarmStatusUp[i] = Language.LNG_OK;
                        }

                        if (this.alarmEventDownNumber[i] > 0)
                        {
                            this.alarmStatusDown[i] = Language.LNG_Alarm;
                        }
                        else
                        {
                            this.alarmStatusDown[i] = Language.LNG_OK;
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // Shows the full exception text, and fields already assigned keep their new
                // values.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Handles one row for one level and direction. It lengthens the duration and the current
        /// run unless the row is the first one. It records the first alarm time and status once a
        /// run reaches the delay, and counts an event at the start of each excursion. The ref
        /// counters belong to ComputePar's loop, which also clears the run length and CountAddAllow
        /// when a reading leaves the band.
        /// </summary>
        private void AlarmPar(DataTable DT, DataRow row, int alarmType, ref int alarmTotal, ref int alarmCumulant, int alarmDelay, ref int alramCount, ref bool CountAddAllow, ref bool firstTimeAllow, ref string firstTime, ref string alarmStatus)
        {
            // Rows at the first row's time add no duration or run length, but can still open an
            // event below.
            if ((DateTime)row["Time"] != (DateTime)DT.Rows[0]["Time"])
            {
                alarmTotal += 1;
                alarmCumulant += 1;
                // With Interval 60 and delay 300 the fifth counted row gives 5*60 = 300, so the
                // alarm fires there. firstTimeAllow is shared, so only the first level to fire
                // records a time and status here.
                if ((alarmCumulant * this.Interval >= alarmDelay) && (!firstTimeAllow))
                {
                    firstTime = ((DateTime)row["Time"]).ToString(Communal.datetype + " " + Communal.timetype);
                    alarmStatus = Language.LNG_Alarm;
                    firstTimeAllow = true;
                }
            }
            // The count rises on an excursion's first row whatever the delay, and the latch stops
            // further rows of the same excursion from adding to it.
            if (!CountAddAllow)
            {
                alramCount += 1;
                CountAddAllow = true;
            }
        }

        /// <summary>
        /// Turns a 5-bit zone code into offset text: 0-12 are east of UTC, so 8 gives "+08:00".
        /// </summary>
        private string UTC(int utc)
        {
            string str;
            // 12 is still read as +12:00; only codes above it are taken as west.
            if (utc <= 12)
            {
                str = Language.LNG_UTC + " +" + utc.ToString("00") + ":00";
            }
            else
            {
                // Codes above 12 give 24 minus the code, west of UTC: 19 gives "-05:00".
                str = Language.LNG_UTC + " -" + (24 - utc).ToString("00") + ":00";
            }
            return str;
        }

        /// <summary>
        /// Formats seconds as days, hours, minutes and seconds: 90061 gives "1D 1H 1M 1S".
        /// </summary>
        private string timeStr(int totaltime)
        {
            int UTimeTotal = 0;
            // Zero and negative input both give "0D 0H 0M 0S".
            if (totaltime > 0) UTimeTotal = totaltime;
            // Days are not capped, so long durations give large day counts.
            int timeDay = UTimeTotal / 3600 / 24;
            int timeHour = (UTimeTotal % (86400)) / 3600;
            int timeMin = (UTimeTotal % 3600) / 60;
            int timeSec = (UTimeTotal % 3600) % 60;
            string result = timeDay + "D " + timeHour + "H " + timeMin + "M " + timeSec + "S";
            return result;
        }
    }
}
