/*
 * Writes one data set's full parameter record into the Parameter table of a SQL Server CE
 * database, as an INSERT or as an UPDATE keyed on DataName. The record's fields come from an
 * RCParameter object and are bound as named command parameters on a command from CEConn. Some
 * fields are flattened into strings before binding: the stop-mode entries and the mark list. A few
 * null string fields are replaced with "N/A" on the caller's object itself. Any exception is shown
 * in a message box and reported to the caller only as a false result.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;//引用SQL Server CE的命名空间
using System.Data.SqlClient;
using System.IO;//引入命名空间
using System.Windows.Forms;
using NPOI;
using NPOI.HSSF.Model;
using NPOI.HSSF.Record;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace RC
{
    public partial class Communal
    {
        /// <summary>
        /// 按commName插入或更新DataName对应的参数记录
        /// </summary>
        public static bool writeParameterDT( string tableName, RCParameter parameter,string commName)
        {
            // Everything, from building the SQL to executing it, sits in one try block. A null
            // property, a short array or a database error ends in the catch below, so callers must
            // check the returned bool rather than expect an exception.
            try
            {
                // The SQL text is assembled piece by piece in a StringBuilder. Fragments such as "
                // ,upLimitH" and " Where" start with a space so that joined pieces do not run
                // together.
                StringBuilder strSQL = new StringBuilder();
                // The command comes from the shared CEConn, so it runs on whatever connection
                // state CEConn holds at call time.
                SqlCeCommand SQLCom = CEConn.CreateCommand();
                // Only the exact, case-sensitive string "Insert" selects the INSERT branch. Any
                // other value, including null, "insert" or "Update", builds the UPDATE statement
                // instead.
                if (commName == "Insert")
                {
                    // The column list and the values list below must stay in the same order and
                    // have the same count, because INSERT pairs them by position rather than by
                    // name. Adding a column means editing both lists, the parameter declarations
                    // and the value assignments.
                    strSQL.Append("INSERT INTO Parameter (");
                    strSQL.Append("DataName,Model,ProductCode,SerialNumber,TravelId,TravelDSC,StartMode,StopMode,StopModeActual,ContinuousWork,PauseAllow,PasswordAllow,ProbeModeT,TemType,");
                    strSQL.Append("AlarmModeT,AlarmTypeUpT1,AlarmTypeUpT2,AlarmTypeUpT3,AlarmTypeDownT1,AlarmTypeDownT2,UpLimitT1,UpLimitT2,UpLimitT3,");
                    strSQL.Append("DownLimitT1,DownLimitT2,UpDelayAlarmT1,UpDelayAlarmT2,UpDelayAlarmT3,DownDelayAlarmT1,DownDelayAlarmT2,TimeZone,State,DelayTime,TimingStart,TimingStop,");
                    strSQL.Append("Interval,Cycle,TotalRecord,ActualNumber,RecordBeginTime,RecordEndTime,AlarmEventUp1 ,AlarmEventUp2 ,AlarmEventUp3 ,AlarmEventDown1 ,");
                    strSQL.Append("AlarmEventDown2 ,TotalTimeUP1 ,TotalTimeUP2 ,TotalTimeUP3 ,TotalTimeDown1 ,TotalTimeDown2 ,ReasonableTime,FirstTiggeredUp1 ,");
                    strSQL.Append("FirstTiggeredUp2 ,FirstTiggeredUp3 ,FirstTiggeredDown1 ,FirstTiggeredDown2 ,AlarmStatusUp1 ,AlarmStatusUp2 ,");
                    strSQL.Append("AlarmStatusUp3 , AlarmStatusDown1 ,AlarmStatusDown2 ,MaxT,MinT,AverageT,MaxVTime,MinVTime,MTK,TemporaryPdf,ElapsedTime,MarkString,ChannelType,BufferRing");
                    strSQL.Append(" ,upLimitH,downLimitH,delayAlarmUpH,delayAlarmDownH,alarmUpTypeH,alarmDownTypeH,AlarmStatusUpH,AlarmStatusDownH,TotalTimeUpH,TotalTimeDownH,AlarmEventUpH,AlarmEventDownH,record_maxH,record_minH,record_averageH,reasonableTimeH,firstTiggeredUpH,firstTiggeredDownH)");
                    // Each placeholder here must match a parameter added to the command further
                    // down. The placeholder names are case-insensitive matches for the column
                    // names, so @UpLimitH fills upLimitH.
                    strSQL.Append("values (@DataName,@Model,@ProductCode,@SerialNumber,@TravelId,@TravelDSC,@StartMode,@StopMode,@StopModeActual,@ContinuousWork,@PauseAllow,@PasswordAllow,@ProbeModeT,@TemType,");
                    strSQL.Append("@AlarmModeT,@AlarmTypeUpT1,@AlarmTypeUpT2,@AlarmTypeUpT3,@AlarmTypeDownT1,@AlarmTypeDownT2,@UpLimitT1,@UpLimitT2,@UpLimitT3,");
                    strSQL.Append("@DownLimitT1,@DownLimitT2,@UpDelayAlarmT1,@UpDelayAlarmT2,@UpDelayAlarmT3,@DownDelayAlarmT1,@DownDelayAlarmT2,@TimeZone,@State,@DelayTime,@TimingStart,@TimingStop,");
                    strSQL.Append("@Interval,@Cycle,@TotalRecord,@ActualNumber,@RecordBeginTime,@RecordEndTime ,@AlarmEventUp1 ,@AlarmEventUp2 ,@AlarmEventUp3 ,@AlarmEventDown1 ,");
                    strSQL.Append("@AlarmEventDown2 ,@TotalTimeUP1 ,@TotalTimeUP2 ,@TotalTimeUP3 ,@TotalTimeDown1 ,@TotalTimeDown2 ,@ReasonableTime,@FirstTiggeredUp1 ,");
                    strSQL.Append("@FirstTiggeredUp2 ,@FirstTiggeredUp3 ,@FirstTiggeredDown1 ,@FirstTiggeredDown2 ,@AlarmStatusUp1 ,@AlarmStatusUp2 ,@AlarmStatusUp3 ,@AlarmStatusDown1 ,");
                    strSQL.Append("@AlarmStatusDown2 ,@MaxT ,@MinT ,@AverageT ,@MaxVTime ,@MinVTime ,@MTK,@TemporaryPdf,@ElapsedTime,@MarkString,@ChannelType,@BufferRing");
                    strSQL.Append(" ,@UpLimitH,@DownLimitH,@DelayAlarmUpH,@DelayAlarmDownH,@AlarmUpTypeH,@AlarmDownTypeH,@AlarmStatusUpH,@AlarmStatusDownH,@TotalTimeUpH,@TotalTimeDownH,@AlarmEventUpH,@AlarmEventDownH,@Record_maxH,@Record_minH,@Record_averageH,@ReasonableTimeH,@FirstTiggeredUpH,@FirstTiggeredDownH)");
                }
                else
                {
                    // The UPDATE sets every column except DataName, which is used only as the row
                    // key in the WHERE clause. A record's DataName therefore cannot be changed
                    // through this path.
                    strSQL.Append("UPDATE Parameter SET ");
                    strSQL.Append("Model=@Model,ProductCode=@ProductCode,SerialNumber=@SerialNumber,TravelId=@TravelId,TravelDSC=@TravelDSC,StartMode=@StartMode,");
                    strSQL.Append("StopMode=@StopMode,StopModeActual=@StopModeActual,ContinuousWork=@ContinuousWork,PauseAllow=@PauseAllow,PasswordAllow=@PasswordAllow,ProbeModeT=@ProbeModeT,TemType=@TemType,");
                    strSQL.Append("AlarmModeT=@AlarmModeT,AlarmTypeUpT1=@AlarmTypeUpT1,AlarmTypeUpT2=@AlarmTypeUpT2,AlarmTypeUpT3=@AlarmTypeUpT3,AlarmTypeDownT1=@AlarmTypeDownT1,");
                    strSQL.Append("AlarmTypeDownT2=@AlarmTypeDownT2,UpLimitT1=@UpLimitT1,UpLimitT2=@UpLimitT2,UpLimitT3=@UpLimitT3,DownLimitT1=@DownLimitT1 ,DownLimitT2=@DownLimitT2 ,UpDelayAlarmT1=@UpDelayAlarmT1 ,");
                    strSQL.Append("UpDelayAlarmT2=@UpDelayAlarmT2,UpDelayAlarmT3=@UpDelayAlarmT3 ,DownDelayAlarmT1=@DownDelayAlarmT1 ,DownDelayAlarmT2=@DownDelayAlarmT2 ,TimeZone=@TimeZone ,State=@State ,DelayTime=@DelayTime ,");
                    strSQL.Append("TimingStart=@TimingStart ,TimingStop=@TimingStop ,Interval=@Interval ,Cycle=@Cycle ,TotalRecord=@TotalRecord ,ActualNumber=@ActualNumber ,RecordBeginTime=@RecordBeginTime,RecordEndTime=@RecordEndTime ,");
                    strSQL.Append("AlarmEventUp1=@AlarmEventUp1 ,AlarmEventUp2=@AlarmEventUp2 ,AlarmEventUp3=@AlarmEventUp3 ,AlarmEventDown1=@AlarmEventDown1 ,AlarmEventDown2=@AlarmEventDown2 ,");
                    strSQL.Append("TotalTimeUP1=@TotalTimeUP1 ,TotalTimeUP2=@TotalTimeUP2 ,TotalTimeUP3=@TotalTimeUP3 ,TotalTimeDown1=@TotalTimeDown1 ,TotalTimeDown2=@TotalTimeDown2 ,ReasonableTime=@ReasonableTime ,FirstTiggeredUp1=@FirstTiggeredUp1 ,");
                    strSQL.Append("FirstTiggeredUp2=@FirstTiggeredUp2 ,FirstTiggeredUp3=@FirstTiggeredUp3 ,FirstTiggeredDown1=@FirstTiggeredDown1 ,FirstTiggeredDown2=@FirstTiggeredDown2 ,AlarmStatusUp1=@AlarmStatusUp1 ,AlarmStatusUp2=@AlarmStatusUp2,");
                    strSQL.Append("AlarmStatusUp3=@AlarmStatusUp3 , AlarmStatusDown1=@AlarmStatusDown1 ,AlarmStatusDown2=@AlarmStatusDown2 ,MaxT=@MaxT,MinT=@MinT,AverageT=@AverageT,MaxVTime=@MaxVTime,MinVTime=@MinVTime,MTK=@MTK,TemporaryPdf=@TemporaryPdf,ElapsedTime=@ElapsedTime,MarkString=@MarkString,ChannelType=@ChannelType,BufferRing=@BufferRing");
                    strSQL.Append(" ,UpLimitH=@UpLimitH,DownLimitH=@DownLimitH,DelayAlarmUpH=@DelayAlarmUpH,DelayAlarmDownH=@DelayAlarmDownH,AlarmUpTypeH=@AlarmUpTypeH,AlarmDownTypeH=@AlarmDownTypeH,AlarmStatusUpH=@AlarmStatusUpH,");
                    strSQL.Append("AlarmStatusDownH=@AlarmStatusDownH,TotalTimeUpH=@TotalTimeUpH,TotalTimeDownH=@TotalTimeDownH,AlarmEventUpH=@AlarmEventUpH,AlarmEventDownH=@AlarmEventDownH,Record_maxH=@Record_maxH,Record_minH=@Record_minH,Record_averageH=@Record_averageH,ReasonableTimeH=@ReasonableTimeH,FirstTiggeredUpH=@FirstTiggeredUpH,FirstTiggeredDownH=@FirstTiggeredDownH");
                    // If no row has this DataName, the UPDATE changes nothing. The method still
                    // returns true, because the affected-row count from ExecuteNonQuery is not
                    // checked.
                    strSQL.Append(" Where DataName=@DataName");
                }
                // The text is fixed before any parameters are added. Both branches use the same
                // parameter set, so the declarations below serve either statement.
                SQLCom.CommandText = strSQL.ToString();
                // One variable is reused for each new parameter object. Every declaration is added
                // to the command immediately, so each object lives on in the collection after the
                // variable moves on.
                SqlCeParameter para = null;
                // DataName is declared as fixed-length text of 100 characters. Text parameters
                // carry an explicit size and numeric or date ones do not.
                para = new SqlCeParameter("@DataName", System.Data.SqlDbType.NChar, 100);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@Model", System.Data.SqlDbType.NChar, 10);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ProductCode", System.Data.SqlDbType.NChar, 10);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@SerialNumber", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TravelId", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TravelDSC", System.Data.SqlDbType.NChar, 100);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@StartMode", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                // StopMode is variable-length text of at most 4 characters. It receives the
                // three-character string built from StopModeSet further down.
                para = new SqlCeParameter("@StopMode", System.Data.SqlDbType.NVarChar, 4);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@StopModeActual", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ContinuousWork", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@PauseAllow", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@PasswordAllow", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ProbeModeT", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TemType", System.Data.SqlDbType.NChar, 4);
                SQLCom.Parameters.Add(para);
                // The alarm mode and alarm type fields are bound as 20-character text, even though
                // the sources for the type fields are array elements.
                para = new SqlCeParameter("@AlarmModeT", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmTypeUpT1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmTypeUpT2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmTypeUpT3", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmTypeDownT1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmTypeDownT2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                // Limit values use Real, the single-precision float type. MTK is the one numeric
                // field declared as Float.
                para = new SqlCeParameter("@UpLimitT1", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@UpLimitT2", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@UpLimitT3", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DownLimitT1", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DownLimitT2", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@UpDelayAlarmT1", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@UpDelayAlarmT2", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@UpDelayAlarmT3", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DownDelayAlarmT1", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DownDelayAlarmT2", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TimeZone", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@State", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DelayTime", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                // The timing-start and timing-stop values are bound as DateTime, as are the record
                // begin and end times and the max and min value times.
                para = new SqlCeParameter("@TimingStart", System.Data.SqlDbType.DateTime);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TimingStop", System.Data.SqlDbType.DateTime);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@Interval", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@Cycle", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalRecord", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ActualNumber", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@RecordBeginTime", System.Data.SqlDbType.DateTime);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@RecordEndTime", System.Data.SqlDbType.DateTime);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventUp1", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventUp2", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventUp3", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventDown1", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventDown2", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                // The total-time, reasonable-time, first-triggered and alarm-status fields all
                // travel as 20-character text rather than as numbers or dates.
                para = new SqlCeParameter("@TotalTimeUP1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalTimeUP2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalTimeUP3", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalTimeDown1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalTimeDown2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ReasonableTime", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredUp1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredUp2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredUp3", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredDown1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredDown2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusUp1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusUp2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusUp3", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusDown1", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusDown2", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@MaxT", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@MinT", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AverageT", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@MaxVTime", System.Data.SqlDbType.DateTime);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@MinVTime", System.Data.SqlDbType.DateTime);
                SQLCom.Parameters.Add(para);
                // MTK uses SqlDbType.Float, which is double precision, while the max, min and
                // average temperatures above use Real.
                para = new SqlCeParameter("@MTK",System.Data.SqlDbType.Float);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TemporaryPdf", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ElapsedTime", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                // MarkString has the largest declared size, 310, since it carries the whole joined
                // mark list built at the end of the method.
                para = new SqlCeParameter("@MarkString", System.Data.SqlDbType.NChar, 310);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ChannelType", System.Data.SqlDbType.NChar, 10);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@BufferRing", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                // The H group mirrors the T group, but it holds a single up limit and a single
                // down limit, plus its own delays, alarm types, statuses, totals and statistics.
                para = new SqlCeParameter("@UpLimitH", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DownLimitH", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DelayAlarmUpH", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@DelayAlarmDownH", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmUpTypeH", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmDownTypeH", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusUpH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmStatusDownH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalTimeUpH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@TotalTimeDownH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventUpH", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@AlarmEventDownH", System.Data.SqlDbType.Int);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@Record_maxH", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@Record_minH", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@Record_averageH", System.Data.SqlDbType.Real);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@ReasonableTimeH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredUpH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                para = new SqlCeParameter("@FirstTiggeredDownH", System.Data.SqlDbType.NChar, 20);
                SQLCom.Parameters.Add(para);
                // Values are assigned by looking each parameter up by name, so every name used
                // here must already have been added above. The tableName argument is the value for
                // the DataName key; the target table is always Parameter.
                SQLCom.Parameters["DataName"].Value = tableName;
                // Trim() is called on Model, TravelDSC and ChannelType. If any of these is null,
                // it throws a NullReferenceException, which goes to the catch block.
                SQLCom.Parameters["Model"].Value = parameter.Model.Trim();
                // ProductCode is always stored as the four-character text "null", not as a
                // database NULL. The RCParameter object supplies no value for it.
                SQLCom.Parameters["ProductCode"].Value = "null";
                SQLCom.Parameters["SerialNumber"].Value = parameter.SerialNum;
                SQLCom.Parameters["TravelId"].Value = parameter.TravelNum;
                // Only some text fields are trimmed. SerialNum and TravelNum are bound exactly as
                // given.
                SQLCom.Parameters["TravelDSC"].Value = parameter.TravelDSC.Trim();                
                SQLCom.Parameters["StartMode"].Value = parameter.StartModeValue;
                // The stop mode is stored as the concatenated string form of the first three
                // StopModeSet entries. For example, entries that print as 1, 0 and 1 give "101".
                // StopModeSet needs at least three entries, or indexing throws into the catch.
                String stopMode = "";
                stopMode += parameter.StopModeSet[0].ToString();
                stopMode += parameter.StopModeSet[1].ToString();
                stopMode += parameter.StopModeSet[2].ToString();
                // The built string fits the 4-character StopMode parameter only while each entry
                // prints as a single character.
                SQLCom.Parameters["StopMode"].Value = stopMode;
                SQLCom.Parameters["StopModeActual"].Value = parameter.StopModeActualValue;
                SQLCom.Parameters["ContinuousWork"].Value = parameter.ContinuousWorkValue;
                SQLCom.Parameters["PauseAllow"].Value = parameter.PauseAllowValue;
                SQLCom.Parameters["PasswordAllow"].Value = parameter.PasswordAllowValue;
                SQLCom.Parameters["ProbeModeT"].Value = parameter.ProbeModeTValue;
                SQLCom.Parameters["TemType"].Value = parameter.TemType;
                SQLCom.Parameters["AlarmModeT"].Value = parameter.AlarmModeTValue;
                // The T alarm arrays are read by fixed index. The up-side arrays need at least
                // three elements and the down-side arrays at least two. The same holds for the
                // limits, delays, events, totals, first-triggered times and statuses below.
                SQLCom.Parameters["AlarmTypeUpT1"].Value = parameter.AlarmTypeUpTValue[0];
                SQLCom.Parameters["AlarmTypeUpT2"].Value = parameter.AlarmTypeUpTValue[1];
                SQLCom.Parameters["AlarmTypeUpT3"].Value = parameter.AlarmTypeUpTValue[2];
                SQLCom.Parameters["AlarmTypeDownT1"].Value = parameter.AlarmTypeDownTValue[0];
                SQLCom.Parameters["AlarmTypeDownT2"].Value = parameter.AlarmTypeDownTValue[1];
                // The limit arrays map element by element onto numbered columns. Index 0 fills the
                // column ending in 1, so UpLimitT[2] fills UpLimitT3.
                SQLCom.Parameters["UpLimitT1"].Value = parameter.UpLimitT[0];
                SQLCom.Parameters["UpLimitT2"].Value = parameter.UpLimitT[1];
                SQLCom.Parameters["UpLimitT3"].Value = parameter.UpLimitT[2];
                SQLCom.Parameters["DownLimitT1"].Value = parameter.DownLimitT[0];
                SQLCom.Parameters["DownLimitT2"].Value = parameter.DownLimitT[1];
                // The delay values are bound to Int parameters, so each array element has to be
                // convertible to an integer when the command executes.
                SQLCom.Parameters["UpDelayAlarmT1"].Value = parameter.UpDelayAlarmT[0];
                SQLCom.Parameters["UpDelayAlarmT2"].Value = parameter.UpDelayAlarmT[1];
                SQLCom.Parameters["UpDelayAlarmT3"].Value = parameter.UpDelayAlarmT[2];
                SQLCom.Parameters["DownDelayAlarmT1"].Value = parameter.DownDelayAlarmT[0];
                SQLCom.Parameters["DownDelayAlarmT2"].Value = parameter.DownDelayAlarmT[1];
                SQLCom.Parameters["TimeZone"].Value = parameter.TimeZone;
                SQLCom.Parameters["State"].Value = parameter.StateValue;
                SQLCom.Parameters["DelayTime"].Value = parameter.DelayTime;
                // TimingStart, TimingStop, RecordBeginTime and RecordEndTime are passed as they
                // are to DateTime parameters. Their values must be valid for a SQL Server CE
                // datetime column, or execution fails into the catch.
                SQLCom.Parameters["TimingStart"].Value = parameter.TimingStart;
                SQLCom.Parameters["TimingStop"].Value = parameter.TimingStop;
                SQLCom.Parameters["Interval"].Value = parameter.Interval;
                SQLCom.Parameters["Cycle"].Value = parameter.Cycle;
                SQLCom.Parameters["TotalRecord"].Value = parameter.TotalRecord;
                SQLCom.Parameters["ActualNumber"].Value = parameter.ActualNumber;
                SQLCom.Parameters["RecordBeginTime"].Value = parameter.RecordBeginTime;
                SQLCom.Parameters["RecordEndTime"].Value = parameter.RecordEndTime;
                // The alarm event counts follow the same three-up, two-down layout as the alarm
                // types, so the array lengths must match that layout.
                SQLCom.Parameters["AlarmEventUp1"].Value = parameter.AlarmEventUp[0];
                SQLCom.Parameters["AlarmEventUp2"].Value = parameter.AlarmEventUp[1];
                SQLCom.Parameters["AlarmEventUp3"].Value = parameter.AlarmEventUp[2];
                SQLCom.Parameters["AlarmEventDown1"].Value = parameter.AlarmEventDown[0];
                SQLCom.Parameters["AlarmEventDown2"].Value = parameter.AlarmEventDown[1];
                // The total-time values go into 20-character text parameters, in whatever form the
                // RCParameter arrays hold them.
                SQLCom.Parameters["TotalTimeUP1"].Value = parameter.TotalTimeUp[0];
                SQLCom.Parameters["TotalTimeUP2"].Value = parameter.TotalTimeUp[1];
                SQLCom.Parameters["TotalTimeUP3"].Value = parameter.TotalTimeUp[2];
                SQLCom.Parameters["TotalTimeDown1"].Value = parameter.TotalTimeDown[0];
                SQLCom.Parameters["TotalTimeDown2"].Value = parameter.TotalTimeDown[1];
                SQLCom.Parameters["ReasonableTime"].Value = parameter.ReasonableTime;
                SQLCom.Parameters["FirstTiggeredUp1"].Value = parameter.FirstTiggeredUp[0];
                SQLCom.Parameters["FirstTiggeredUp2"].Value = parameter.FirstTiggeredUp[1];
                SQLCom.Parameters["FirstTiggeredUp3"].Value = parameter.FirstTiggeredUp[2];
                SQLCom.Parameters["FirstTiggeredDown1"].Value = parameter.FirstTiggeredDown[0];
                SQLCom.Parameters["FirstTiggeredDown2"].Value = parameter.FirstTiggeredDown[1];
                SQLCom.Parameters["AlarmStatusUp1"].Value = parameter.AlarmStatusUp[0];
                SQLCom.Parameters["AlarmStatusUp2"].Value = parameter.AlarmStatusUp[1];
                SQLCom.Parameters["AlarmStatusUp3"].Value = parameter.AlarmStatusUp[2];
                SQLCom.Parameters["AlarmStatusDown1"].Value = parameter.AlarmStatusDown[0];
                SQLCom.Parameters["AlarmStatusDown2"].Value = parameter.AlarmStatusDown[1];
                // The temperature statistics come from the Record_ properties, and their times
                // come from the DT_ properties.
                SQLCom.Parameters["MaxT"].Value = parameter.Record_MaxT;
                SQLCom.Parameters["MinT"].Value = parameter.Record_MinT;
                SQLCom.Parameters["AverageT"].Value = parameter.Record_averageT;
                SQLCom.Parameters["MaxVTime"].Value = parameter.DT_MaxVTime;
                SQLCom.Parameters["MinVTime"].Value = parameter.DT_MinVTime;
                // The MTK column is filled from the property named MKT.
                SQLCom.Parameters["MTK"].Value = parameter.MKT;
                SQLCom.Parameters["TemporaryPdf"].Value = parameter.TemporaryPdfValue;
                SQLCom.Parameters["ElapsedTime"].Value = parameter.ElapsedTime;
                // ChannelType is trimmed before binding, like Model and TravelDSC.
                SQLCom.Parameters["ChannelType"].Value = parameter.ChannelType.Trim();
                SQLCom.Parameters["BufferRing"].Value = parameter.BufferRing;
                // Only element 0 of UpLimitH and DownLimitH is stored. Any further elements are
                // not written.
                SQLCom.Parameters["UpLimitH"].Value = parameter.UpLimitH[0];
                SQLCom.Parameters["DownLimitH"].Value = parameter.DownLimitH[0];
                SQLCom.Parameters["DelayAlarmUpH"].Value = parameter.DelayAlarmUpH;
                SQLCom.Parameters["DelayAlarmDownH"].Value = parameter.DelayAlarmDownH;
                SQLCom.Parameters["AlarmUpTypeH"].Value = parameter.AlarmUpTypeH;
                SQLCom.Parameters["AlarmDownTypeH"].Value = parameter.AlarmDownTypeH;
                // A null H alarm status is replaced with "N/A" on the caller's RCParameter object,
                // not just in the query. After the call, the object reads "N/A" where it held
                // null. AlarmStatusDownH and ReasonableTimeH get the same treatment.
                if (parameter.AlarmStatusUpH == null) parameter.AlarmStatusUpH = "N/A";
                SQLCom.Parameters["AlarmStatusUpH"].Value = parameter.AlarmStatusUpH;
                if (parameter.AlarmStatusDownH == null) parameter.AlarmStatusDownH = "N/A";
                SQLCom.Parameters["AlarmStatusDownH"].Value = parameter.AlarmStatusDownH;
                SQLCom.Parameters["TotalTimeUpH"].Value = parameter.TotalTimeUpH;
                SQLCom.Parameters["TotalTimeDownH"].Value = parameter.TotalTimeDownH;
                SQLCom.Parameters["AlarmEventUpH"].Value = parameter.AlarmEventUpH;
                SQLCom.Parameters["AlarmEventDownH"].Value = parameter.AlarmEventDownH;
                SQLCom.Parameters["Record_maxH"].Value = parameter.Record_maxH;
                SQLCom.Parameters["Record_minH"].Value = parameter.Record_minH;
                SQLCom.Parameters["Record_averageH"].Value = parameter.Record_averageH;
                // Only these three H string fields get a null fallback. The T-side strings and the
                // H total times are bound as given.
                if (parameter.ReasonableTimeH == null) parameter.ReasonableTimeH = "N/A";
                SQLCom.Parameters["ReasonableTimeH"].Value = parameter.ReasonableTimeH;
                // ToString() is called on FirstTiggeredUpH and FirstTiggeredDownH, so neither may
                // be null. Unlike the fields above, they have no "N/A" fallback.
                SQLCom.Parameters["FirstTiggeredUpH"].Value = parameter.FirstTiggeredUpH.ToString();
                SQLCom.Parameters["FirstTiggeredDownH"].Value = parameter.FirstTiggeredDownH.ToString();
                // The marks are flattened into one string. Every entry except the last is followed
                // by "%", and the last entry is followed by "&" and MarkCount. For example, marks
                // "a", "b" and "c" with MarkCount 3 give "a%b%c&3".
                StringBuilder sbMark = new StringBuilder();
                // If MarkRecord is empty, the loop never runs and MarkString is stored as an empty
                // string, so MarkCount is not recorded at all.
                for (int i = 0; i < parameter.MarkRecord.Count;i++ )
                {
                    // Comparing with Count - 1 finds the last element, which is the only one that
                    // gets the "&" and count suffix instead of a "%" separator.
                    if (i < parameter.MarkRecord.Count - 1)
                    {
                        sbMark.Append(parameter.MarkRecord[i] + "%");
                    }
                    else
                    {
                        // For a single mark "x" with MarkCount 1, this branch alone runs and the
                        // result is "x&1".
                        sbMark.Append(parameter.MarkRecord[i] + "&" + parameter.MarkCount);
                    }
                }
                // MarkString is assigned last because its value has to be built first. The
                // parameter itself was added with the others, so its position in the SQL is
                // unaffected.
                SQLCom.Parameters["MarkString"].Value = sbMark.ToString();
                // Prepare is called after all parameters have types, sizes and values, so the
                // provider sees the complete parameter set before execution.
                SQLCom.Prepare();
                // The statement runs on the command's connection. Its affected-row count is
                // discarded, so an INSERT that adds a row and an UPDATE that matches nothing both
                // lead to true.
                SQLCom.ExecuteNonQuery();
                // True means only that execution raised no exception.
                return true;
            }
            catch (Exception ex)
            {
                // Every failure is reported to the user in a message box carrying the
                // "WriteDt2Error" tag and the full exception text. The exception is not rethrown.
                MessageBox.Show("WriteDt2Error\n" + ex.ToString());
                return false;
            }
        }
    }
}
