/*
 * Provides the program's translated interface strings. Nearly every field is a static readonly
 * string filled by Get with a key identical to the field's name. Get picks one of seven resource
 * classes from the prefix of the current culture's name and falls back to the English class for
 * any other culture. Static initialisers run once, when the class is first used, so these fields
 * keep the culture active at that moment. VariableStr instead formats a model-dependent string
 * anew on each call.
 */
using System;
using System.Globalization;
using RC.Properties;

namespace RC
{
    /// <summary>
    /// If a resource lookup throws while the fields are being initialised, the first access to any
    /// member fails with TypeInitializationException, and every later access fails the same way.
    /// </summary>
    public class Language
    {

        /// <summary>
        /// Initialisers run top to bottom, but none reads another field, so reordering the fields
        /// does not change any value.
        /// </summary>
        public static readonly string LNG_IDS_TrendGraph = Language.Get("LNG_IDS_TrendGraph");
        public static readonly string LNG_IDS_StartRecord = Language.Get( "LNG_IDS_StartRecord" );
        public static readonly string LNG_IDS_StopRecord = Language.Get( "LNG_IDS_StopRecord" );
        public static readonly string LNG_IDS_Tips = Language.Get( "LNG_IDS_Tips" );
        public static readonly string LNG_IDS_CreateReport = Language.Get("LNG_IDS_CreateReport");
        /// <summary>
        /// Note1 and Note2 are joined around a table name in ManualSave and ManualSave_2 to form
        /// one Yes/No question. If a key is absent from the chosen resource class the field is
        /// null, and string concatenation treats null as empty.
        /// </summary>
        public static readonly string LNG_DataCoverageNote1 = Language.Get("LNG_DataCoverageNote1");

        public static readonly string LNG_DataCoverageNote2 = Language.Get( "LNG_DataCoverageNote2" );
        /// <summary>
        /// Like every field filled through Get, the value is fixed for the life of the process.
        /// Changing CurrentCulture later affects only VariableStr and new calls to Get.
        /// </summary>
        public static readonly string LNG_OffLine = Language.Get("LNG_OffLine");
        public static readonly string LNG_FileSaveFailure = Language.Get( "LNG_FileSaveFailure" );
        public static readonly string LNG_Export = Language.Get( "LNG_Export" );
        public static readonly string LNG_PackagingMethod = Language.Get( "LNG_PackagingMethod" );
        public static readonly string LNG_MaxRecordNote = Language.Get( "LNG_MaxRecordNote" );
        public static readonly string LNG_CommunicationError = Language.Get( "LNG_CommunicationError" );
        public static readonly string LNG_ReadSucess = Language.Get( "LNG_ReadSucess" );
        public static readonly string LNG_ReadFiled = Language.Get( "LNG_ReadFiled" );


        public static readonly string LNG_HighAlarm = Language.Get( "LNG_HighAlarm" );
        public static readonly string LNG_Curve = Language.Get( "LNG_Curve" );
        public static readonly string LNG_LowAlarm = Language.Get( "LNG_LowAlarm" );

        /// <summary>
        /// Field and key names match character for character. ResourceManager lookups are
        /// case-sensitive by default, so each key needs this exact spelling in every resource class
        /// that should translate it.
        /// </summary>
        public static readonly string LNG_DataGridView_Batch = Language.Get("LNG_DataGridView_Batch");
        public static readonly string LNG_TransferFile = Language.Get( "LNG_TransferFile" );
        public static readonly string LNG_TransferFileNote = Language.Get( "LNG_TransferFileNote" );


        public static readonly string LNG_Ascending = Language.Get( "LNG_Ascending" );
        public static readonly string LNG_Descending = Language.Get( "LNG_Descending" );
        public static readonly string LNG_Query = Language.Get( "LNG_Query" );
        public static readonly string LNG_Print = Language.Get( "LNG_Print" );
        public static readonly string LNG_Delete = Language.Get( "LNG_Delete" );
        public static readonly string LNG_DeleteSucess = Language.Get( "LNG_DeleteSucess" );
        public static readonly string LNG_DeleteOne = Language.Get( "LNG_DeleteOne" );
        public static readonly string LNG_SelectData = Language.Get( "LNG_SelectData" );

  
        public static readonly string LNG_AutoNum = Language.Get( "LNG_AutoNum" );

        public static readonly string LNG_StartRecord = Language.Get( "LNG_StartRecord" );

        public static readonly string LNG_DeviceMissing = Language.Get( "LNG_DeviceMissing" );

        /// <summary>
        /// Shown in Communal when a save fails, either alone or followed by the full exception
        /// text.
        /// </summary>
        public static readonly string LNG_SaveError = Language.Get( "LNG_SaveError" );
        



        /// <summary>
        /// The three import notes are separate keys. One missing from a resource class is null only
        /// for cultures that use that class.
        /// </summary>
        public static readonly string LNG_FrmImport_Note1 = Language.Get( "LNG_FrmImport_Note1" );
        public static readonly string LNG_FrmImport_Note2 = Language.Get( "LNG_FrmImport_Note2" );
        public static readonly string LNG_FrmImport_Note3 = Language.Get( "LNG_FrmImport_Note3" );

        public static readonly string LNG_Recorder = Language.Get( "LNG_Recorder" );
        public static readonly string LNG_HistorialData = Language.Get( "LNG_HistorialData" );
        public static readonly string LNG_RecorderData = Language.Get( "LNG_RecorderData" );
        public static readonly string LNG_FileDoesNotExist = Language.Get( "LNG_FileDoesNotExist" );
        public static readonly string LNG_CountdownError = Language.Get( "LNG_CountdownError" );
        public static readonly string LNG_ComputerTime = Language.Get("LNG_ComputerTime");

        public static readonly string LNG_DataCoverage = Language.Get( "LNG_DataCoverage" );
        public static readonly string LNG_DataCoverageNote = Language.Get( "LNG_DataCoverageNote" );

        public static readonly string LNG_DataTableSelect = Language.Get("LNG_DataTableSelect");

        

        public static readonly string LNG_lblReport = Language.Get( "LNG_lblReport" );

        public static readonly string LNG_label7Temperature = Language.Get("LNG_label7Temperature");
        public static readonly string LNG_label8Temperature = Language.Get("LNG_label8Temperature");

    
        public static readonly string LNG_label10Humidity = Language.Get("LNG_label10Humidity");
        public static readonly string LNG_label13Humidity = Language.Get("LNG_label13Humidity");



        public static readonly string LNG_btn_cancle = Language.Get( "LNG_btn_cancle" );


        public static readonly string LNG_Down = Language.Get( "LNG_Down" );
        public static readonly string LNG_UpDown = Language.Get( "LNG_UpDown" );
        public static readonly string LNG_UpAndDown = Language.Get( "LNG_UpAndDown" );
        public static readonly string LNG_Stop = Language.Get( "LNG_Stop" );
        public static readonly string LNG_Run = Language.Get( "LNG_Run" );
        public static readonly string LNG_Set = Language.Get( "LNG_Set" );
        public static readonly string LNG_Pause = Language.Get( "LNG_Pause" );
        public static readonly string LNG_Later = Language.Get( "LNG_Later" );
        public static readonly string LNG_SystemTime = Language.Get( "LNG_SystemTime" );
        public static readonly string LNG_Test = Language.Get( "LNG_Test" );

        public static readonly string LNG_FrmShowConfig_Note4 = Language.Get( "LNG_FrmShowConfig_Note4" );
        public static readonly string LNG_FrmShowConfig_Note5 = Language.Get( "LNG_FrmShowConfig_Note5" );
        public static readonly string LNG_FrmShowConfig_Note6 = Language.Get( "LNG_FrmShowConfig_Note6" );

        public static readonly string LNG_ReportHead = Language.Get( "LNG_ReportHead" );
        public static readonly string LNG_ReportTime = Language.Get( "LNG_ReportTime" );
        public static readonly string LNG_SerialNum = Language.Get( "LNG_SerialNum" );
        public static readonly string LNG_PCSN = Language.Get( "LNG_PCSN" );
        public static readonly string LNG_PackTime = Language.Get( "LNG_PackTime" );


        public static readonly string LNG_MaxTemp = Language.Get("LNG_MaxTemp");
        public static readonly string LNG_MinTemp = Language.Get("LNG_MinTemp");
        public static readonly string LNG_MaxHumidity = Language.Get("LNG_MaxHumidity");
        public static readonly string LNG_MinHumidity = Language.Get("LNG_MinHumidity");




        public static readonly string LNG_CYCLE = Language.Get( "LNG_CYCLE" );

        public static readonly string LNG_FrmProgress_Note1 = Language.Get( "LNG_FrmProgress_Note1" );


        /// <summary>
        /// Shown by savedatabase and savedatabase_2 when RecordDT is null or has no rows.
        /// </summary>
        public static readonly string LNG_NullData = Language.Get( "LNG_NullData" );






        public static readonly string LNG_NotFindDevice = Language.Get( "LNG_NotFindDevice" );
        public static readonly string LNG_SelectDeviceNote = Language.Get( "LNG_SelectDeviceNote" );
        public static readonly string LNG_FrmReport_Note05 = Language.Get("LNG_FrmReport_Note05");
        public static readonly string LNG_ReportHeadText = Language.Get( "LNG_ReportHeadText" );
        public static readonly string LNG_EquipmentInspectionReport = Language.Get( "LNG_EquipmentInspectionReport" );
        public static readonly string LNG_InspectionOnThe = Language.Get( "LNG_InspectionOnThe" );
        public static readonly string LNG_UnderThe = Language.Get( "LNG_UnderThe" );
        public static readonly string LNG_TheDescription = Language.Get( "LNG_TheDescription" );

        public static readonly string LNG_Date = Language.Get( "LNG_Date" );
        public static readonly string LNG_BeginTime = Language.Get( "LNG_BeginTime" );
        public static readonly string LNG_EndTime = Language.Get( "LNG_EndTime" );
        public static readonly string LNG_StatisticsInfo = Language.Get( "LNG_StatisticsInfo" );
        public static readonly string LNG_AlarmRecord = Language.Get( "LNG_AlarmRecord" );

        public static readonly string LNG_Start = Language.Get( "LNG_Start" );
        /// <summary>
        /// LNG_Stop1 is a key of its own, separate from LNG_Stop above, as LNG_Duration1 and
        /// LNG_Date1 further down are from LNG_Duration and LNG_Date, so each pair can be
        /// translated differently.
        /// </summary>
        public static readonly string LNG_Stop1 = Language.Get( "LNG_Stop1" );
        public static readonly string LNG_Duration = Language.Get( "LNG_Duration" );

        public static readonly string LNG_SoftVersion = Language.Get( "LNG_SoftVersion" );
        public static readonly string LNG_FirmwareVersion = Language.Get( "LNG_FirmwareVersion" );
        public static readonly string LNG_BatteryPower = Language.Get( "LNG_BatteryPower" );

        public static readonly string LNG_StartDelayTime = Language.Get( "LNG_StartDelayTime" );



        public static readonly string LNG_DataRe = Language.Get( "LNG_DataRe" );


        public static readonly string LNG_SaveDataDetailsFile = Language.Get( "LNG_SaveDataDetailsFile" );
        public static readonly string LNG_PackagedFile = Language.Get( "LNG_PackagedFile" );


        public static readonly string LNG_StatisticsTemp = Language.Get("LNG_StatisticsTemp");
        public static readonly string LNG_StatisticsHum = Language.Get( "LNG_StatisticsHum" );
        public static readonly string LNG_HumDP = Language.Get( "LNG_HumDP" );
        public static readonly string LNG_pc = Language.Get( "LNG_pc" );



        public static readonly string LNG_golablCmn_TimeZone = Language.Get( "LNG_golablCmn_TimeZone" );
 




        public static readonly string LNG_MedianTemp = Language.Get( "LNG_MedianTemp" );
        public static readonly string LNG_MedianHum = Language.Get( "LNG_MedianHum" );


        public static readonly string LNG_EventRecord = Language.Get( "LNG_EventRecord" );
        public static readonly string LNG_ReportTitle1 = Language.Get( "LNG_ReportTitle1" );
        public static readonly string LNG_Date1 = Language.Get( "LNG_Date1" );
        public static readonly string LNG_StartRecording = Language.Get( "LNG_StartRecording" );
        public static readonly string LNG_SpecialMark = Language.Get( "LNG_SpecialMark" );
        public static readonly string LNG_AlarmTemperatureRecord = Language.Get( "LNG_AlarmTemperatureRecord" );


        public static readonly string LNG_AlarmHumidityRecord = Language.Get( "LNG_AlarmHumidityRecord" );
        public static readonly string LNG_HumHighAlarm = Language.Get( "LNG_HumHighAlarm" );
        public static readonly string LNG_HumLowAlarm = Language.Get( "LNG_HumLowAlarm" );

        public static readonly string LNG_TrendGraph = Language.Get( "LNG_TrendGraph" );


        public static readonly string LNG_TempAlarmTip = Language.Get( "LNG_TempAlarmTip" );
        public static readonly string LNG_HumAlarmTip = Language.Get( "LNG_HumAlarmTip" );
        public static readonly string LNG_AlarmTemper = Language.Get( "LNG_AlarmTemper" );
        public static readonly string LNG_AlarmHum = Language.Get( "LNG_AlarmHum" );

        

        public static readonly string LNG_FrmRe_Note4 = Language.Get( "LNG_FrmRe_Note4" );

        public static readonly string LNG_Parameter = Language.Get( "LNG_Parameter" );

        public static readonly string LNG_FrmPara_Note0 = Language.Get( "LNG_FrmPara_Note0" );
     
        public static readonly string LNG_Temp = Language.Get( "LNG_Temp" );
        public static readonly string LNG_Humidity = Language.Get( "LNG_Humidity" );





        public static readonly string LNG_Sensor = Language.Get( "LNG_Sensor" );


        public static readonly string LNG_CountdownIf = Language.Get( "LNG_CountdownIf" );
        public static readonly string LNG_CountdownTip = Language.Get( "LNG_CountdownTip" );
        public static readonly string LNG_seconds = Language.Get( "LNG_seconds" );
        



        public static readonly string LNG_Delay1 = Language.Get( "LNG_Delay1" );
        public static readonly string LNG_Delay2 = Language.Get( "LNG_Delay2" );
        public static readonly string LNG_RecordTime = Language.Get( "LNG_RecordTime" );

        public static readonly string LNG_Stripping = Language.Get( "LNG_Stripping" );
        public static readonly string LNG_Stripped = Language.Get( "LNG_Stripped" );
        public static readonly string LNG_Unstripped = Language.Get( "LNG_Unstripped" );

        public static readonly string LNG_FrmRe_Note15 = Language.Get( "LNG_FrmRe_Note15" );
        public static readonly string LNG_FrmRe_Note16 = Language.Get( "LNG_FrmRe_Note16" );

        public static readonly string LNG_IFStarAlarm = Language.Get( "LNG_IFStarAlarm" );
        public static readonly string LNG_IfHumAlarm = Language.Get("LNG_IfHumAlarm");
        public static readonly string LNG_IfTemAlarm = Language.Get("LNG_IfTemAlarm");
        public static readonly string LNG_rangeAlarm = Language.Get("LNG_rangeAlarm");
        

        public static readonly string LNG_Parameter_ShowPassword = Language.Get( "LNG_Parameter_ShowPassword" );
        public static readonly string LNG_Parameter_ProhibitButtons = Language.Get( "LNG_Parameter_ProhibitButtons" );
        public static readonly string LNG_FrmRe_Note29 = Language.Get( "LNG_FrmRe_Note29" );

        public static readonly string LNG_Setting = Language.Get( "LNG_Setting" );
        public static readonly string LNG_SystemSetting = Language.Get( "LNG_SystemSetting" );
        public static readonly string LNG_CreateReport = Language.Get( "LNG_CreateReport" );
        public static readonly string LNG_SetCyclelimit = Language.Get( "LNG_SetCyclelimit" );
        public static readonly string LNG_ShowPassword = Language.Get( "LNG_ShowPassword" );
        public static readonly string LNG_ProhibitButtons = Language.Get( "LNG_ProhibitButtons" );





        public static readonly string LNG_FrmSettingAdmin_basic2 = Language.Get( "LNG_FrmSettingAdmin_basic2" );
        public static readonly string LNG_FrmSettingAdmin_basic3 = Language.Get( "LNG_FrmSettingAdmin_basic3" );

        public static readonly string LNG_AlarmHumidityHigh = Language.Get( "LNG_AlarmHumidityHigh" );
        public static readonly string LNG_AlarmHumidityLow = Language.Get( "LNG_AlarmHumidityLow" );
        public static readonly string LNG_SamplingInterval = Language.Get( "LNG_SamplingInterval" );









        public static readonly string LNG_AskSatetyAndIKonw = Language.Get( "LNG_AskSatetyAndIKonw" );

        public static readonly string LNG_Datamanagement = Language.Get( "LNG_Datamanagement" );
        public static readonly string LNG_Curveset = Language.Get( "LNG_Curveset" );
        public static readonly string LNG_Selectfiles = Language.Get( "LNG_Selectfiles" );
        public static readonly string LNG_RealTime = Language.Get( "LNG_RealTime" );
        public static readonly string LNG_Realdata = Language.Get( "LNG_Realdata" );

        public static readonly string LNG_Temperatureoffset = Language.Get( "LNG_Temperatureoffset" );

        public static readonly string LNG_HumidityTempOffset = Language.Get("LNG_HumidityTempOffset");



        public static readonly string LNG_HumidityOffset = Language.Get( "LNG_HumidityOffset" );









        public static readonly string LNG_Saveindex = Language.Get( "LNG_Saveindex" );
        public static readonly string LNG_ChartTitle = Language.Get( "LNG_ChartTitle" );
        public static readonly string LNG_XAxis = Language.Get( "LNG_XAxis" );
        public static readonly string LNG_YAxis = Language.Get( "LNG_YAxis" );

        public static readonly string LNG_Monitored = Language.Get( "LNG_Monitored" );
        public static readonly string LNG_Begun = Language.Get( "LNG_Begun" );
        public static readonly string LNG_Ended = Language.Get( "LNG_Ended" );
        public static readonly string LNG_Duration1 = Language.Get( "LNG_Duration1" );

        public static readonly string LNG_Unfinished = Language.Get( "LNG_Unfinished" );
        public static readonly string LNG_Described = Language.Get( "LNG_Described" );
        public static readonly string LNG_Date_month_year = Language.Get( "LNG_Date_month_year" );
        public static readonly string LNG_Date_year_month = Language.Get( "LNG_Date_year_month" );


        public static readonly string LNG_timesequence = Language.Get( "LNG_timesequence" );  //自动编号的时间表示方式
        public static readonly string LNG_ComputerRecordUpload = Language.Get( "LNG_ComputerRecordUpload" );  //配置上传提示

        public static readonly string LNG_queryDate = Language.Get( "LNG_queryDate" ); //查询日期界面的标题




        public static readonly string LNG_FrmShowBelsaviaHelp_Note1 = Language.Get( "LNG_FrmShowBelsaviaHelp_Note1" );
        public static readonly string LNG_FrmShowBelsaviaHelp_Last = Language.Get( "LNG_FrmShowBelsaviaHelp_Last" );
        public static readonly string LNG_FrmShowBelsaviaHelp_Next = Language.Get( "LNG_FrmShowBelsaviaHelp_Next" );


        public static readonly string LNG_FrmShowBelsaviaHelp_Note3 = Language.Get( "LNG_FrmShowBelsaviaHelp_Note3" );

    
        public static readonly string LNG_CurveChoice = Language.Get( "LNG_CurveChoice" );  //选择曲线
        public static readonly string LNG_CruveColor = Language.Get( "LNG_CruveColor" );  //选择曲线颜色

        public static readonly string LNG_SelectedRecordDetails = Language.Get( "LNG_SelectedRecordDetails" ); //下载的文件详细保存路径

        public static readonly string LNG_BrowseEventDB = Language.Get( "LNG_BrowseEventDB" ); //查看事件的数据库提示
        public static readonly string LNG_BrowseEventDB_Title = Language.Get( "LNG_BrowseEventDB_Title" ); //查看事件的数据库提示表头

 

        public static readonly string LNG_RegulationSetting = Language.Get( "LNG_RegulationSetting" );  //调整倒计时设置框的标题
        public static readonly string LNG_ErrorMessage = Language.Get( "LNG_ErrorMessage" ); //出错时提示
        public static readonly string LNG_ErrorMessage_DB = Language.Get( "LNG_ErrorMessage_DB" ); //出错时提示 

        public static readonly string LNG_NoRealTimeTipImfo = Language.Get( "LNG_NoRealTimeTipImfo" );  //没有可查看实时数据提示


        /// <summary>
        /// These four are literal text, the same in every culture, and do not go through Get. The
        /// unit here is the single degree-Celsius character, not the degree sign followed by C that
        /// Communal.TemUnit holds.
        /// </summary>
        public static readonly string LNG_Alarm1 = "Alarm1 (℃)";
        public static readonly string LNG_Alarm1_Unit = "℃";
        public static readonly string LNG_Alarm2 = "Alarm2 (%RH)";
        public static readonly string LNG_Alarm2_Unit = "%RH";

        /// <summary>
        /// Unlike the literals just above, this unit text is looked up per culture.
        /// </summary>
        public static readonly string LNG_Alarm_Unit = Language.Get( "LNG_Alarm_Unit" );

  

        public static readonly string LNG_Alm_InUp = Language.Get( "LNG_Alm_InUp" );

        public static readonly string LNG_Alm_InDown = Language.Get( "LNG_Alm_InDown" );
        public static readonly string LNG_Alm_InStayUp = Language.Get( "LNG_Alm_InStayUp" );
        public static readonly string LNG_Alm_LmtUp = Language.Get( "LNG_Alm_LmtUp" );
        public static readonly string LNG_Alm_LmtDown = Language.Get( "LNG_Alm_LmtDown" );
        public static readonly string LNG_Alm_Minute = Language.Get( "LNG_Alm_Minute" );


        public static readonly string LNG_ShowHelpFile = Language.Get( "LNG_ShowHelpFile" );   

        public static readonly string LNG_BrowseEquipment = Language.Get( "LNG_BrowseEquipment" );  //查看数据库的标识


        public static readonly string LNG_select = Language.Get( "LNG_select" ); //全选
        public static readonly string LNG_Statistics = Language.Get( "LNG_Statistics" ); //查看统计信息

        public static readonly string LNG_TipsWord = Language.Get( "LNG_TipsWord" );  //25秒后可运行


        public static readonly string LNG_FrmPara_Note1 = Language.Get( "LNG_FrmPara_Note1" ); //实时记录提示框

        public static readonly string LNG_FrmPara_Note2 = Language.Get( "LNG_FrmPara_Note2" ); //没有实时记录提示框
 
        public static readonly string LNG_FrmPara_Back = Language.Get( "LNG_FrmPara_Back" ); //返回

        public static readonly string LNG_FrmPara_ChekDT = Language.Get( "LNG_FrmPara_ChekDT" );  //查看数据

        public static readonly string LNG_NoRecordChangeText = Language.Get( "LNG_NoRecordChangeText" ); //下面没有记录是否更改


        public static readonly string LNG_DTHandleError = Language.Get( "LNG_DTHandleError" ); //出错提示
        public static readonly string LNG_FrmExport_export = Language.Get( "LNG_FrmExport_export" );  // 导出数据按钮
        public static readonly string LNG_FrmExport_Return = Language.Get( "LNG_FrmExport_Return" ); //  返回按钮

        public static readonly string LNG_PCTime = Language.Get( "LNG_PCTime" ); //  验证时间


        public static readonly string LNG_Poorly = Language.Get( "LNG_Poorly" ); //  信号不佳


        public static readonly string LNG_ShowData = Language.Get( "LNG_ShowData" );  //是否查看数据
        public static readonly string LNG_ShowParameter = Language.Get( "LNG_ShowParameter" );  //是否设置参数


        public static readonly string LNG_ResTempTitle = Language.Get( "LNG_ResTempTitle" );  //查看曲线

        public static readonly string LNG_FrmCurveChart_Note1 = Language.Get( "LNG_FrmCurveChart_Note1" ); //提示信息




        public static readonly string LNG_ReportHeadText1 = Language.Get( "LNG_ReportHeadText1" );  //1号文档的头部

        public static readonly string LNG_SamplingMod = Language.Get( "LNG_SamplingMod" );  //采样模式
        public static readonly string LNG_TempRegister = Language.Get( "LNG_TempRegister" );  //采样结果1
        public static readonly string LNG_FHumRegister = Language.Get( "LNG_FHumRegister" );  //采样结果2
        public static readonly string LNG_ShowThermometricUnits = Language.Get( "LNG_ShowThermometricUnits" );  // 显示温度单位
        public static readonly string LNG_TMM = Language.Get( "LNG_TMM" ); //  天小时分钟
        public static readonly string LNG_First = Language.Get( "LNG_First" );//  启动方式
        public static readonly string LNG_SegmentTemp = Language.Get( "LNG_SegmentTemp" ); //  分段采集温度结果
        public static readonly string LNG_DeviceStats = Language.Get( "LNG_DeviceStats" ); //  设备状态

        public static readonly string LNG_StopRecordTips = Language.Get( "LNG_StopRecordTips" ); // 独立模式停止录制

   

        public static readonly string LNG_Export_Example = Language.Get( "LNG_Export_Example" );  //数据到出对话框文件名称实例

        public static readonly string LNG_Symbol = Language.Get( "LNG_Symbol" );  // *




        public static readonly string LNG_Alarm_Tips = Language.Get( "LNG_Alarm_Tips" ); //   超高



        public static readonly string LNG_AmOrPm = Language.Get( "LNG_AmOrPm" );
        public static readonly string LNG_FrmSettingAdmin_basicAlarmHum = Language.Get( "LNG_FrmSettingAdmin_basicAlarmHum" );

        public static readonly string LNG_k3Mesege = Language.Get( "LNG_k3Mesege" );


        public static readonly string LNG_startTimeText = Language.Get( "LNG_startTimeText" ); // 最大值与最小值出现的时间
        public static readonly string LNG_statisticLegend = Language.Get( "LNG_statisticLegend" ); // 统计图例

        public static readonly string LNG_DetailsFileSave = Language.Get( "LNG_DetailsFileSave" ); // 数据保存路径

        public static readonly string LNG_NoloadData = Language.Get( "LNG_NoloadData" );

        /// <summary>
        /// The type initialiser finishes after this line, so code outside the class never sees any
        /// of these fields unassigned.
        /// </summary>
        public static readonly string LNG_Abnormal = Language.Get( "LNG_Abnormal" );

        #region 获取指定key的语言翻译
        /// <summary>
        /// 获取指定key的语言翻译
        /// </summary>
        /// <param name="key"></param>
        public static string Get(string key )
        {
            // The resource class is chosen from CurrentCulture, the regional format setting, not
            // from CurrentUICulture. Only the two-letter prefix is tested, so zh-CN and zh-TW both
            // use the Chinese class. pt-BR, or the invariant culture with its empty name, falls
            // through to the English class.
            if( CultureInfo.CurrentCulture.Name.StartsWith( "zh" ) )        //中文模式
            {
                // GetString(key) then resolves inside the chosen class using CurrentUICulture, and
                // returns null when the key is absent.
                return LngResource_CHN.ResourceManager.GetString( key );
            }
            else if( CultureInfo.CurrentCulture.Name.StartsWith( "ja" ) )   //日文模式
            {
                return LngResource_JPN.ResourceManager.GetString( key );
            }
            else if( CultureInfo.CurrentCulture.Name.StartsWith( "fr" ) )   //法语模式
            {
                return LngResource_FRA.ResourceManager.GetString( key );
            }
            else if( CultureInfo.CurrentCulture.Name.StartsWith( "de" ) )   //德文模式
            {
                return LngResource_GER.ResourceManager.GetString( key );
            }
            else if( CultureInfo.CurrentCulture.Name.StartsWith( "tr" ) )   //土耳其模式
            {
                return LngResource_TUR.ResourceManager.GetString( key );
            }
            else if( CultureInfo.CurrentCulture.Name.StartsWith( "es" ) )   //西班牙模式
            {
                return LngResource_SPN.ResourceManager.GetString( key );
            }
            else                                                                //已不支持的语言默认显示英文
            {
                // Every culture not tested above, English included, lands here. A key present only
                // in a non-English class is null under this fallback.
                return LngResource_ENG.ResourceManager.GetString( key );
            }
        }
        #endregion

        #region 变量字符转换
        /// <summary>
        /// 变量字符转换
        /// </summary>
        /// <param name="counts"></param>
        /// <returns></returns>
        public static string VariableStr( string[] counts )
        {
            // Get runs on every call, so unlike the fields this follows the culture current at
            // call time. For the two listed models the model name itself replaces the format text,
            // and counts is then ignored.
            string ent = Language.Get( "LNG_Equipment" );
            // Model is shared static state, compared here as exact, case-sensitive strings.
            switch( Communal.Model )
            {
                case "RCS-7Pro":
                    ent = "RCS-7Pro";
                    break;
                case "U110-7Pro":
                    ent = "U110-7Pro";
                    break;
                default:
                    break;
            }
            // counts is passed as the whole argument array, so {0} takes counts[0]: text Device
            // {0} of {1} with counts A and B gives Device A of B. A null format from a missing
            // key, a null counts, or a placeholder index at or beyond counts.Length throws.
            return string.Format( ent, counts );
        }
        #endregion

    }
}
