/*
 * Shared static state and helpers for a WinForms app backed by a SQL Server Compact file: it
 * opens, creates, reads, writes and backs up the database through the single connection CEConn,
 * converts temperatures and their limits between °C and °F, sends email with optional attachments,
 * and saves an Excel stream to disk. ConnDataBase is the entry point that opens CEConn, and the
 * read, write and update helpers afterwards run their SQL on that connection without opening it.
 * Email goes out in two steps: sendEmail builds the message in the static mailMessage field and
 * starts SendAsync, and sendCompletedCallback later disposes it, clears the sending flag and
 * reports the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
using System.Drawing;
using System.Net;
using System.IO;
using System.Net.Mail;
using System.ComponentModel;

namespace RC
{
    public partial class Communal
    {
        public static string ModelFrmData; //返回数字记录
        public static int Interval; //记录间隔
        public static string str_Interval; //返回字符记录间隔 s m h
        public static int int_recordnumber;//手持数据库现存的记录数

        public static int frmDataSelectdDgv;
        public static string nowWork;//是否在工作

        public static string strs;    //接收到串口字符

        #region 邮件相关
        /// <summary>
        /// Shared by sendEmail and sendCompletedCallback: the callback disposes whatever this field
        /// holds when it runs, so the pairing relies on only one send being in flight at a time.
        /// </summary>
        private static MailMessage mailMessage;
        public static object[,] dgArray;//100个需发送的邮箱地址
        /// <summary>
        /// Filled by ReadDT_DR with selector 2 and used by sendEmail for the server, the
        /// credentials, the subject and the attachment switches.
        /// </summary>
        public static EmailParameter EP;
        /// <summary>
        /// Scratch value for ReadDT_DR selector 3: each row's address and check flag are written
        /// into it and it is then added to EAlist.
        /// </summary>
        public static EmailAdd EA;
        /// <summary>
        /// Scratch value for ReadDT_DR selector 4: each row's A, R, G and B bytes are written into
        /// it before it is added to CruveColor_list.
        /// </summary>
        public static CruveColor cruveColor_struct;
        #endregion


        #region 参数设置转换 

        #region 回写参数
        public static RCParameter RCParUpLoad;//回写参数定义
        #endregion


        //计算坐标轴DataVisualization.Charting.Axis的最大值和最小值
        public static float statistical_Y_MaxVT;
        public static float statistical_Y_MinVT;
        #endregion

        #region  定义全局变量
        public static string savePath;
        #endregion

        #region 打开数据库

        /// <summary>
        /// 数据库连接函数
        /// </summary>
        public static void connectionDB()
        {
            // Unlike DisConnectDB, there is no state check here, so the caller must know that the
            // connection is closed.
            CEConn.Open();
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        /// <returns>成功则返回true,否则返回false</returns>
        public static bool DisConnectDB()
        {
            try
            {
                // A connection that is already closed is left alone and still counts as success.
                if (CEConn.State == ConnectionState.Open)
                    CEConn.Close();
                return true;
            }
            catch (Exception)
            {
                // Any failure while closing is reported only as false, and the exception is
                // dropped.
                return false;
            }
        }

        #endregion

        #region 读取并转换
        /// <summary>
        /// 延时时间转换   V=要转换的数值 
        /// H=转换后显示的高位
        /// M=转换后显示的低位
        /// </summary>
        public static string DelayValue(Byte V)
        {
            // Inputs above 96 (0x60) are out of range and give "0.0", so the largest text this
            // returns is "6.0".
            if (V > 96)
                return "0.0";
            // The upper hex digit becomes the whole part and the lower one the half step; for
            // example 0x25 (37) gives "2" and "5", so the result is "2.5".
            string num = V.ToString("X2");
            string H, M;
            if (num.Length == 1)
            {
                H = "0";
                M = num.Substring(0, 1);
            }
            else
            {
                H = num.Substring(0, 1);
                M = num.Substring(1, 1);
            }
            // Any nonzero lower digit is shown as .5; for example 0x12 (18) gives "1.5" and 0x30
            // (48) gives "3.0".
            if (M == "0")
                M = "0";
            else
                M = "5";
            return H + "." + M;
        }



        #region 换算
        /// <summary>
        /// 摄氏度到华氏度的转换 
        /// C为摄氏度温度值，
        /// T为具体对应的摄氏或者华氏单位
        /// </summary>
        public static float CtoF(float C, string T)
        {
            // Only the second character of the unit is tested, so "°F" selects Fahrenheit; a unit
            // shorter than two characters throws here, outside the try.
            if (T.Substring(1, 1) == "F")
            {
                try
                {
                    // For example, C = 25 gives 32 + 45 = 77.0, and C = -40 gives -40.0, the point
                    // where both scales meet.
                    float F = (float)Math.Round(32 + C * 1.8, 1);
                    return F;
                }
                catch
                {
                    return (float)Math.Round(C, 1);
                }
            }
            else
                return C;
        }

        /// <summary>
        ///  华氏度到摄氏度的转换
        /// </summary>
        public static float FtoC(float F, string T)
        {
            // Same unit test as CtoF: the value is converted only when the second character of T
            // is "F", and otherwise it is returned unchanged.
            if (T.Substring(1, 1) == "F")
            {
                try
                {
                    // For example, F = 77 gives 45 × 5 / 9 = 25.0, and F = 98.6 gives 37.0 after
                    // rounding to one decimal.
                    float C = (float)Math.Round((F - 32) * 5 / 9, 1);
                    return C;
                }
                catch
                {
                    return 666;
                }
            }
            else
                return F;
        }
        #endregion
        /// <summary>
        /// 设置温度最大值和最小值
        /// </summary>
        public static float MaxT
        {
            get
            {
                // Any unit other than exactly "°C" takes the Fahrenheit branch; the internal probe
                // has the lower ceiling of 70 °C / 158 °F, and otherwise the ceiling is 85 °C /
                // 185 °F, which are the same limits in each scale.
                if (TemUnit == "°C")
                {
                    if (probeM == Language.LNG_Internal)
                    {
                        maxT = 70;
                    }
                    else
                    {
                        maxT = 85;
                    }
                }
                else
                {
                    if (probeM == Language.LNG_Internal)
                    {
                        maxT = 158;
                    }
                    else
                    {
                        maxT = 185;
                    }
                }
                // The getter also writes the result into maxT, which overwrites any value SetTempV
                // stored there.
                return maxT;
            }
        } 

        public static float MinT
        {
            get
            {
                // The internal probe floor is -30 °C, the same as -22 °F; otherwise the floor is
                // -40, which reads the same in both scales.
                if (TemUnit == "°C")
                {
                    if (probeM == Language.LNG_Internal)
                    {
                        minT = -30;
                    }
                    else
                    {
                        minT = -40;
                    }
                }
                else
                {
                    if (probeM == Language.LNG_Internal)
                    {
                        minT = -22;
                    }
                    else
                    {
                        minT = -40;
                    }
                }
                // As with MaxT, reading this property overwrites the minT field.
                return minT;
            }
        }

        /// <summary>
        /// 设置温度上下线值 SetTempV("°C") 摄氏度 SetTempV("°F") 华氏度
        /// </summary>
        public static void SetTempV(string temp)
        {
            // Sets the same ceilings as MaxT for the internal probe, but a floor of -40 in both
            // units whatever the probe; any other string leaves maxT and minT unchanged.
            switch (temp)
            {
                case ("°C"):
                    maxT = 70;
                    minT = -40;
                    break;
                case ("°F"):
                    maxT = 158;
                    minT = -40;
                    break;
            }

        }
        

        #endregion

        #region 数据库连接与操作

        /// <summary>
        /// 连接和创建数据库
        /// </summary>
        public static int ConnDataBase()
        {
            #region 数据表定义
            // Newest rows come first, because num is the identity key that grows with each insert.
            string DataTable = "select * from Parameter order by num desc";
            // Schema of the parameter table: num is an auto-increment primary key starting at 1,
            // and Interval defaults to 1 when an insert omits it.
            string CreateTableST = @"CREATE TABLE Parameter (num INTEGER IDENTITY(1,1) NOT NULL PRIMARY KEY ,DataName Nchar(40) ,Model Nchar(10) ,ProductCode Nchar(10)
                            ,SerialNumber Nchar(20),TravelId Nchar(20),TravelDSC Nchar(100),StartMode Int,StopMode Nchar(4),StopModeActual Int,ContinuousWork Int,PauseAllow Int,PasswordAllow Int,ProbeModeT Int,TemType Nchar(4) 
                            ,AlarmModeT Int,AlarmTypeUpT1 Int,AlarmTypeUpT2 Int ,AlarmTypeUpT3 Int ,AlarmTypeDownT1 Int,AlarmTypeDownT2 Int
                            ,UpLimitT1 Real,UpLimitT2 Real,UpLimitT3 Real ,DownLimitT1 Real,DownLimitT2 Real ,UpDelayAlarmT1 Int,UpDelayAlarmT2 Int,UpDelayAlarmT3 Int,DownDelayAlarmT1 Int,DownDelayAlarmT2 Int
                            ,TimeZone Nchar(20) ,State Int, DelayTime Int, TimingStart DateTime,TimingStop DateTime
                            ,Interval Int DEFAULT 1 ,Cycle Int ,TotalRecord Int ,ActualNumber Int ,RecordBeginTime DateTime ,RecordEndTime DateTime 
                            ,AlarmEventUp1 Int ,AlarmEventUp2 Int ,AlarmEventUp3 Int ,AlarmEventDown1 Int ,AlarmEventDown2 Int ,TotalTimeUP1 Nchar(20) ,TotalTimeUP2 Nchar(20) ,TotalTimeUP3 Nchar(20) 
                            ,TotalTimeDown1 Nchar(20) ,TotalTimeDown2 Nchar(20) ,ReasonableTime Nchar(20) ,FirstTiggeredUp1 Nchar(20) ,FirstTiggeredUp2 Nchar(20) ,FirstTiggeredUp3 Nchar(20) ,FirstTiggeredDown1 Nchar(20) ,FirstTiggeredDown2 Nchar(20) 
                            ,AlarmStatusUp1 Nchar(20),AlarmStatusUp2 Nchar(20),AlarmStatusUp3 Nchar(20), AlarmStatusDown1 Nchar(20) ,AlarmStatusDown2 Nchar(20) ,MaxT Real ,MinT Real ,AverageT Real ,MaxVTime DateTime ,MinVTime DateTime 
                            ,MTK Real,TemporaryPdf Int,ElapsedTime Nchar(20),MarkString Nchar(310),ChannelType NChar(10),BufferRing Int
                            ,UpLimitH Real,DownLimitH Real,DelayAlarmUpH Int,DelayAlarmDownH Int,AlarmUpTypeH Int,AlarmDownTypeH Int,AlarmStatusUpH Nchar(20),AlarmStatusDownH Nchar(20)
                            ,TotalTimeUpH Nchar(20),TotalTimeDownH Nchar(20),AlarmEventUpH Int,AlarmEventDownH Int,Record_maxH Real,Record_minH Real, Record_averageH Real,ReasonableTimeH Nchar(20),FirstTiggeredUpH Nchar(20),FirstTiggeredDownH Nchar(20))";
            #endregion
            // Return codes: 0 means the table was loaded into parameterDT, 2 means an existing
            // file could not be opened or read, and 1 means creating the file or the table failed,
            // or the later read failed.
            if (File.Exists(DBName))
            {
                try
                {
                    CEConn.Open();
                    // Fill appends to parameterDT, so calling this again without clearing the
                    // table duplicates rows.
                    ReadDT_ADP(DataTable, parameterDT);
                    return 0;
                }


                catch (Exception)
                {
                    return 2;
                }
            }
            else
            {
                try
                {
                    if (!CreateDB())
                    {
                        return 1;
                    }
                    // The new file must be opened before CreateTable runs, because that command
                    // executes on CEConn.
                    CEConn.Open();

                    if (!CreateTable(CreateTableST))
                    {
                        return 1;
                    }

                    ReadDT_ADP(DataTable, parameterDT);
                    return 0;
                }


                catch (Exception)
                {
                    return 1;
                }
            }
        }
        /// <summary>
        /// 读取数据记录
        /// strsql 是读取数据的SQL语言
        /// number=1,读取温度数据曲线设置，邮件自动发送设置EmailParameterT ；number=2，读取邮件设置EmailParameter；number=3，读取邮件收件箱Receive；number=4，读取曲线颜色CurveColor
        /// </summary>
        public static bool ReadDT_DR(string strsql, int number)
        {
            // Declared outside the try so that the catch can close a reader that was already
            // opened.
            SqlCeDataReader CEDataReader = null;
            SqlCeCommand CECmd = new SqlCeCommand(strsql, CEConn);
            try
            {
                CEDataReader = CECmd.ExecuteReader();
                // Every branch reads from ordinal 1 onward and never uses ordinal 0; the column
                // layout therefore has to match the selector the caller passes.
                if (number == 1)
                {
                    // With several rows, each pass overwrites the same fields, so the last row
                    // wins.
                    while (CEDataReader.Read())
                    {

                        synchronous = CEDataReader.GetBoolean(1);
                        autoupload = CEDataReader.GetBoolean(2);
                        datetype = CEDataReader.GetString(3).Trim();
                        timetype = CEDataReader.GetString(4).Trim();
                    }
                }
                else if (number == 2)
                { //邮件服务器设置
                    while (CEDataReader.Read())
                    {
                        EP.smtp = CEDataReader.GetString(1).Trim();
                        EP.sende = CEDataReader.GetString(2).Trim();
                        EP.pwd = CEDataReader.GetString(3).Trim();
                        EP.topic = CEDataReader.GetString(4).Trim();
                        EP.chk1 = CEDataReader.GetBoolean(5);
                        EP.chk2 = CEDataReader.GetBoolean(6);
                        EP.chk3 = CEDataReader.GetBoolean(7);
                        EP.chk4 = CEDataReader.GetBoolean(8);
                        EP.chk5 = CEDataReader.GetBoolean(9);
                        EP.chk6 = CEDataReader.GetBoolean(10);
                    }
                }
                else if (number == 3)//邮件收件箱设置
                {
                    // The row count is taken from ReceiveT whatever strsql selects, and an empty
                    // table skips the read loop.
                    SqlCeCommand cmd = new SqlCeCommand("SELECT count(*) FROM ReceiveT", CEConn);
                    object result = cmd.ExecuteScalar();
                    if ((int)result != 0)
                        while (CEDataReader.Read())
                        {
                            EA.email = CEDataReader.GetString(1).Trim();
                            EA.chk = CEDataReader.GetBoolean(2);
                            // EAlist is never cleared here, so reading again appends the same
                            // addresses a second time.
                            EAlist.Add(EA);
                        }
                }
                else if (number == 4)
                {
                    // As with selector 3, the count comes from CurveColor and not from strsql, and
                    // the colours are appended to CruveColor_list without clearing it first.
                    SqlCeCommand cmd = new SqlCeCommand("SELECT count(*) FROM CurveColor", CEConn);
                    object result = cmd.ExecuteScalar();
                    if ((int)result != 0)
                    {
                        while (CEDataReader.Read())
                        {

                            cruveColor_struct.A = CEDataReader.GetByte(1);
                            cruveColor_struct.R = CEDataReader.GetByte(2);
                            cruveColor_struct.G = CEDataReader.GetByte(3);
                            cruveColor_struct.B = CEDataReader.GetByte(4);
                            CruveColor_list.Add(cruveColor_struct);
                        }
                    }
                }
                // Selectors other than 1 to 4 only open and close the reader, and still return
                // true.
                CEDataReader.Close();
                return true;
            }
            catch (Exception)
            {
                if (CEDataReader != null)
                    CEDataReader.Close();
                return false;
            }
        }



        /// <summary>
        /// 读取数据到DataTable
        /// </summary>
        public static void ReadDT_ADP(string sqlstr, DataTable DT)
        {

            // There is no try here: failures reach the caller, and ConnDataBase turns them into
            // its return codes.
            SqlCeCommand sqlcmd = new SqlCeCommand(sqlstr, CEConn);
            SqlCeDataAdapter sqlda = new SqlCeDataAdapter(sqlcmd);
            sqlda.Fill(DT);

        }


        /// <summary>
        /// 创建数据库
        /// </summary>
        public static bool CreateDB()
        {
            try
            {
                // Creates the file named by constr; when that file already exists, or creation
                // fails in any other way, the result is false.
                SqlCeEngine eg = new SqlCeEngine(constr);
                eg.CreateDatabase();
                eg.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 创建表
        /// </summary>
        public static bool CreateTable(string sqlstr)
        {
            //执行CreateTableST表创建语句 


            SqlCeCommand sqlcecd = new SqlCeCommand(sqlstr, CEConn);
            try
            {
                // DDL statements report -1 affected rows, so any other count is treated as
                // failure; the close and reopen leaves CEConn open for the read that follows in
                // ConnDataBase.
                if (sqlcecd.ExecuteNonQuery() == -1)
                {
                    CEConn.Close();
                    CEConn.Open();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 写数据库
        /// </summary>
        public static bool WriteDT(string sqlstr)
        {
            try
            {
             
                // Runs any statement on CEConn, which must already be open; on failure the full
                // exception text is shown to the user and false is returned.
                SqlCeCommand cmd = new SqlCeCommand(sqlstr, CEConn);

                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("WriteDateTable" + ex.ToString());
                return false;
            }
        }
      

        /// <summary>
        /// 邮件曲线画出颜色
        /// </summary>
        public static bool WriteCruveColorDT(Color color)
        {
            try
            {
                // Each channel is inserted as a quoted string; for example, Color.Red gives VALUES
                // ('255','255','0','0').
                string sqlstr = "INSERT INTO CurveColor(Alpha,Red,Green,Blue) VALUES ('" + color.A + "','" + color.R + "','" + color.G + "','" + color.B + "')";

                // WriteDT shows its own message box on failure, so this catch only covers errors
                // raised while building the string.
                return WriteDT(sqlstr);
            }
            catch (Exception ex)
            {
                MessageBox.Show("WriteDateTable" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 数据库备份
        /// </summary>
        public static bool DeleteDB()
        {
            try
            {
                // The connection is closed before the file is copied and deleted, and it stays
                // closed afterwards; a later ConnDataBase call finds no file and creates a fresh
                // database.
                if (Communal.CEConn.State == ConnectionState.Open)
                {
                    Communal.CEConn.Close();
                }
                if (File.Exists(DBName))
                {
                    // The backup keeps the database name and adds the 14-digit local time in
                    // yyyyMMddHHmmss form; if a file with that name already exists, the copy
                    // throws and the method returns false.
                    File.Copy(DBName,DBName + DateTime.Now.ToString("yyyyMMddHHmmss"));
                    FileInfo fileInfo = new FileInfo(DBName);

                    // Setting the attributes to Normal clears the read-only flag so that Delete
                    // can succeed; it also drops any other attributes the file had.
                    if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") != -1)//判断是否为只读属性，如果是只读权限，设置其权限，然后才能删除

                        fileInfo.Attributes = FileAttributes.Normal;

                    File.Delete(DBName);//删除文件
                }
                // Also returns true when there was no database file to back up.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region 手持更新数据库
        /// <summary>
        /// 更新手持参数 设置页面发送到CS数据库
        /// </summary>
        public static bool UpDateCS(string sqlstr)
        {
            try
            {
                // Assumes CEConn is already open; with no database file it returns false without
                // running the statement, and an SQL error shows a message box and returns false.
                if (File.Exists(DBName))
                {
                    SqlCeCommand sqlcecd = new SqlCeCommand(sqlstr, CEConn);
                    sqlcecd.ExecuteNonQuery();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpdataCS" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 邮件曲线画出颜色
        /// </summary>
        public static bool UpDateCruveColor(string sqlstr)
        {
            try
            {
                if (File.Exists(DBName))
                {
                    // Same pattern as UpDateCS, applied to the curve-colour statement.
                    SqlCeCommand sqlcecd = new SqlCeCommand(sqlstr, CEConn);
                    sqlcecd.ExecuteNonQuery();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpDateCruveColor" + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 邮箱发送数据

        /// <summary>
        /// 发送邮件   input: 收件人数组，邮件参数，收件人列表，测试/发送；istest=true:发送测试邮件 istest=false：一般的发送
        /// </summary>
        public static void sendEmail(string[] emailArray, EmailParameter ep, List<EmailAdd> aList, bool istest)
        {
            Attachment attachment;
            SmtpClient smtpcl = new SmtpClient();
            // The message is stored in the static field so that sendCompletedCallback can dispose
            // it once the asynchronous send ends.
            mailMessage = new MailMessage();
            // Mono's SmtpClient fails on a message whose body is null.
            mailMessage.Body = string.Empty;

            try
            {
                // In test mode the settings come from emailArray, holding the host, then the
                // sender and login, then the password, and ep is ignored; addresses are not
                // trimmed on this path.
                if (istest)
                {
                    smtpcl.Host = emailArray[0];
                    smtpcl.UseDefaultCredentials = false;
                    smtpcl.Credentials = new NetworkCredential(emailArray[1], emailArray[2]);
                    smtpcl.DeliveryMethod = SmtpDeliveryMethod.Network;
                    mailMessage.From = new MailAddress(emailArray[1]);
                    // Only recipients whose chk flag is set are added, in both modes.
                    foreach (EmailAdd recipient in aList)
                    {
                        if (recipient.chk)
                            // 注意： emailArray[1]指的是发件人 ， 而 recipient.email这个是收件人   ！注意注意
                            mailMessage.To.Add(recipient.email);
                    }
                    mailMessage.Subject = "TestEmail";
                    mailMessage.SubjectEncoding = Encoding.UTF8;
                }
                else
                {
                    // If the server, sender or password is blank, the sending flag is cleared, the
                    // user is warned and nothing is sent.
                    if (ep.smtp == string.Empty || ep.sende == string.Empty || ep.pwd == string.Empty)
                    {
                        // Clearing sending on each early return, failure and completion keeps the
                        // flag from staying set after an aborted send.
                        sending = false;
                        MessageBox.Show(Language.LNG_EmailSetError);
                        return;
                    }
                    smtpcl.Host = ep.smtp.Trim();
                    smtpcl.UseDefaultCredentials = false;
                    smtpcl.Credentials = new NetworkCredential(ep.sende.Trim(), ep.pwd.Trim());
                    smtpcl.DeliveryMethod = SmtpDeliveryMethod.Network;
                    mailMessage.From = new MailAddress(ep.sende.Trim());
                    foreach (EmailAdd recipient in aList)
                    {
                        if (recipient.chk)
                            mailMessage.To.Add(recipient.email.Trim());
                    }
                    // An empty recipient list is reported to the user and nothing is sent.
                    if (mailMessage.To.Count == 0)
                    {
                        MessageBox.Show(Language.LNG_NoRecipient);
                        sending = false;
                        return;
                    }
                    // The parts are joined with no separator; for example, the topic "Report" with
                    // chk1 set becomes "Report" followed directly by the current date and time
                    // text, and chk2 then appends userIfm.
                    string subjectTopic = ep.topic.Trim();

                    if (ep.chk1)
                    {
                        subjectTopic = subjectTopic + DateTime.Now.ToString().Trim();
                    }
                    if (ep.chk2)
                        subjectTopic = subjectTopic + userIfm.Trim();
                    mailMessage.Subject = subjectTopic;
                    #region 语言是繁体的时候的，需设置如下（英语不需设置）
                    mailMessage.SubjectEncoding = Encoding.UTF8;
                    #endregion
                    // chk3 to chk6 each attach one file with a fixed name from the startup folder;
                    // the Attachment constructor opens the file, so a missing file throws and is
                    // handled by the catch below.
                    if (ep.chk3)
                    {
                        attachment = new Attachment(Application.StartupPath + "\\Word1.doc");
                        mailMessage.Attachments.Add(attachment);
                    }
                    if (ep.chk4)
                    {
                        attachment = new Attachment(Application.StartupPath + "\\Excel1.xls");
                        mailMessage.Attachments.Add(attachment);
                    }
                    if (ep.chk5)
                    {
                        attachment = new Attachment(Application.StartupPath + "\\Pdf1.pdf");
                        mailMessage.Attachments.Add(attachment);
                    }
                    if (ep.chk6)
                    {
                        attachment = new Attachment(Application.StartupPath + "\\Text1.txt");
                        mailMessage.Attachments.Add(attachment);
                    }
                }
                // The handler is attached before SendAsync so that completion is never missed; it
                // receives this SmtpClient as sender and disposes it.
                smtpcl.SendCompleted += new SendCompletedEventHandler(Communal.sendCompletedCallback);
                string userState = "message1";
                // SendAsync returns at once, so the catch below only handles synchronous failures,
                // and the outcome of the send is reported by sendCompletedCallback.
                smtpcl.SendAsync(mailMessage, userState);
            }
            catch (Exception)
            {
                // On any synchronous failure, the sending flag is cleared, the progress form is
                // closed and the message and the client are disposed.
                sending = false;
                // The progress form is closed only when it exists and has not already been
                // disposed; the callback uses the same check.
                if (FrmMessage.FrmMessageShow != null && !FrmMessage.FrmMessageShow.IsDisposed)
                {
                    FrmMessage.close();
                }
                MessageBox.Show(Language.LNG_EmailFailed);
                if (mailMessage != null)
                {
                    mailMessage.Dispose();
                }
                smtpcl.Dispose();
            }
        }

        /// <summary>
        /// 发送后回调函数
        /// </summary>
        public static void sendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            // The success path and the failure path both clear sending and close the progress
            // form; they differ only in the message shown and in the forced collection.
            string userState = e.UserState.ToString();
            // The message and the client are disposed whether the send succeeded or failed,
            // which releases the attachment files and closes the server connection.
            if (mailMessage != null)
            {
                mailMessage.Dispose();
            }
            ((SmtpClient)sender).Dispose();
            if (e.Error != null)  // 异常时
            {
                sending = false;
                if (FrmMessage.FrmMessageShow != null && !FrmMessage.FrmMessageShow.IsDisposed)
                {
                    FrmMessage.close();
                }
                MessageBox.Show(Language.LNG_EmailFailed);
            }
            else
            {
                sending = false;
                if (FrmMessage.FrmMessageShow != null && !FrmMessage.FrmMessageShow.IsDisposed)
                {
                    FrmMessage.close();
                }
                MessageBox.Show(Language.LNG_EmailSuccess);
                GC.Collect(); //强制垃圾回收
            }
        }
        #endregion

        #region excel

        #region 保存excel
        /// <summary>
        /// 记录数据导出到Excel中 
        /// </summary>
        /// <param name="RcPar">记录参数</param>
        /// <param name="strFileName">保存位置</param>    
        /// <param name="time">时间</param> 
        /// <param name="picPath">图片路径</param> 
        public static void DataGridViewToExcel(RCParameter RcPar, string strFileName, string time, string picPath)
        {
            // DataTableToExcel builds the whole workbook in memory, and ToArray copies the full
            // buffer whatever the stream position is.
            using (MemoryStream ms = DataTableToExcel(RcPar, time, picPath))
            {
                // FileMode.Create overwrites an existing file at strFileName, and both using
                // blocks dispose their stream even when writing throws.
                using (FileStream fs = new System.IO.FileStream(strFileName, FileMode.Create, FileAccess.Write))
                {
                    byte[] data = ms.ToArray();
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                }
            }
        }
        #endregion

        #endregion


    }

}
