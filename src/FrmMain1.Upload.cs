/*
 * Reads a data logger over USB HID and shows its records. Each device reply arrives in
 * usb_DataReceived, which moves to the UI thread and moves on one of two request chains. The first
 * reads thirteen parameter blocks, requesting the next block after each reply. Then, if the logger
 * holds records, it requests packets of six records each until all are in. listToDataTable turns
 * the packets into a DataTable, and loadData lays out panels, curve buttons and the Curve drawing
 * for an upload, a history query or an insert. Shared state in Comm and Communal links the
 * handler, the progress window with its timer, and the curve redraw timer: the packet counters,
 * Comm.upstop and the DicInformation list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MarkControl;
using System.ComponentModel.Design;
using System.Drawing.Printing;


namespace RC
{
    public partial class FrmMain1 : Form
    {
        /// <summary>
        /// Handles every HID reply. Parameter replies are routed by their own type byte. Other
        /// replies are routed by RCParameter.commandType, the kind of request sent last.
        /// </summary>
        private void usb_DataReceived(object sender, EventArgs e)
      {
            try
            {
                // Replies that arrive after the device was closed are dropped before any cast or
                // UI work.
                if (hid.deviceOpened == false)
                    return;
                report re;

                // The event argument is the received report. In it, byte 4 is the reply type,
                // bytes 7 and 8 the block address (high byte first), bytes 9 and 10 a
                // low-byte-first value, and byte 6 the packet number of an upload reply.
                report revc = (report)e;

                // Off the UI thread, the handler calls itself again through Invoke and does
                // nothing else, so every state change below runs on the UI thread. Invoke blocks
                // the HID thread until that second call returns.
                if (this.InvokeRequired)
                {
                    EventHandler USB_comm = new EventHandler(usb_DataReceived);
                    this.Invoke(USB_comm, new object[] { sender, e });
                }
                else
                {
                    // The panel stays disabled while a chain runs and is turned back on where a
                    // chain ends, stops or fails.
                    pnl_LeftTool.Enabled = false;
                    // Types 0x03 and 0x05 are parameter replies. The single | evaluates both
                    // comparisons but gives the same result as ||.
                    if (revc.reportBuff[4] == 0x03 | revc.reportBuff[4] == 0x05)//参数数据
                    {
                        // A reply whose bytes 9 and 10 give 1 (byte 9 = 1, byte 10 = 0) fills no
                        // slot, does not advance readParNow and sends no next request.
                        if (revc.reportBuff[10] * 256 + revc.reportBuff[9] != 1) //判断是否为全部数据
                        {
                            if (revc.reportBuff[4] == 0x03)
                            {
                                // The block address picks the slot. Type 0x03 replies fill slots 0
                                // to 5. Example: byte 7 = 0x00 and byte 8 = 0x98 give 0x0098,
                                // which is slot 4. Insert puts the report at that index of
                                // readParResult and a 1 at the same index of ReasParState. An
                                // address that is not listed changes neither list.
                                switch (revc.reportBuff[7] * 256 + revc.reportBuff[8])
                                {
                                    case 0x0000:
                                        readParResult.Insert(0, revc.reportBuff);
                                        ReasParState.Insert(0, 1);
                                        break;
                                    case 0x0030:
                                        readParResult.Insert(1, revc.reportBuff);
                                        ReasParState.Insert(1, 1);
                                        break;
                                    case 0x0060:
                                        readParResult.Insert(2, revc.reportBuff);
                                        ReasParState.Insert(2, 1);
                                        break;
                                    case 0x0070:
                                        readParResult.Insert(3, revc.reportBuff);
                                        ReasParState.Insert(3, 1);
                                        break;
                                    case 0x0098:
                                        readParResult.Insert(4, revc.reportBuff);
                                        ReasParState.Insert(4, 1);
                                        break;
                                    case 0x00cc:
                                        readParResult.Insert(5, revc.reportBuff);
                                        ReasParState.Insert(5, 1);
                                        break;
                                }
                            }
                            else if (revc.reportBuff[4] == 0x05)
                            {
                                // Type 0x05 replies fill slots 6 to 12. Example: bytes 0x01 and
                                // 0x10 give 0x0110, which is slot 11.
                                switch (revc.reportBuff[7] * 256 + revc.reportBuff[8])
                                {

                                    case 0x0000:
                                        readParResult.Insert(6, revc.reportBuff);
                                        ReasParState.Insert(6, 1);
                                        break;
                                    case 0x0070:
                                        readParResult.Insert(7, revc.reportBuff);
                                        ReasParState.Insert(7, 1);
                                        break;
                                    case 0x0080:
                                        readParResult.Insert(8, revc.reportBuff);
                                        ReasParState.Insert(8, 1);
                                        break;
                                    case 0x00b0:
                                        readParResult.Insert(9, revc.reportBuff);
                                        ReasParState.Insert(9, 1);
                                        break;
                                    case 0x00d0:
                                        readParResult.Insert(10, revc.reportBuff);
                                        ReasParState.Insert(10, 1);
                                        break;
                                    case 0x0110:
                                        readParResult.Insert(11, revc.reportBuff);
                                        ReasParState.Insert(11, 1);
                                        break;
                                    case 0x0140:
                                        readParResult.Insert(12, revc.reportBuff);
                                        ReasParState.Insert(12, 1);
                                        break;


                                }
                            }
                            // readParNow counts the parameter replies handled. Example: after the
                            // reply for slot 4 it becomes 5, the flag at index 4 is tested, and
                            // ReadParCommandList[5] is sent. The thirteenth reply makes it 13 and
                            // ends the chain.
                            readParNow++;
                            if (readParNow < 13)
                            {
                                // The flag checked here belongs to the slot just filled. If no
                                // case matched the address, no request is sent and the chain stops
                                // with a communication error, releasing the tool panel.
                                if (ReasParState[readParNow - 1] == 1)
                                {
                                    // The next read request goes out with report ID 0x00.
                                    // commandType records that a parameter read is the last
                                    // request sent.
                                    re = new report(0x00, ReadParCommandList[readParNow]);
                                    RCParameter.commandType = Language.LNG_ReadParameter;//命令类型
                                    Comm.usbHid.Write(re, Language.LNG_ReadParameter);
                                }
                                else //发送失败
                                {
                                    System.Windows.Forms.MessageBox.Show(Language.LNG_CommError);
                                    pnl_LeftTool.Enabled = true;
                                }
                            }
                            else //读取所有参数完毕
                            {
                                // All 13 blocks are in, and RCParameter builds the logger settings
                                // from them. Its StateText decides what follows. In the
                                // factory-test state the code goes on with no message. In the
                                // waiting-for-VC state it shows a message and still goes on. In
                                // the no-parameters state it stops here.
                                Communal.RCParUpLoad = new RCParameter(readParResult);
                                if (Communal.RCParUpLoad.StateText == Language.LNG_FactoryTest)// "出厂调试中")
                                {
                                }
                                else if (Communal.RCParUpLoad.StateText == Language.LNG_WaitVC)//"等待VC指令")
                                {
                                    System.Windows.Forms.MessageBox.Show(Communal.RCParUpLoad.StateText);
                                    pnl_LeftTool.Enabled = true;
                                }
                                else if (Communal.RCParUpLoad.StateText == Language.LNG_NoParam)//"没有有效的设置参数")
                                {
                                    System.Windows.Forms.MessageBox.Show(Communal.RCParUpLoad.StateText);
                                    pnl_LeftTool.Enabled = true;
                                    return;
                                }
                                // Only these model names get a password prompt, and only when
                                // PasswordAllowText matches the password-set text.
                                if (Communal.RCParUpLoad.Model == "RC-18" ||
                                   Communal.RCParUpLoad.Model == "LogEt 6" ||
                                   Communal.RCParUpLoad.Model == "RC-19" ||
                                   Communal.RCParUpLoad.Model == "LogEt 8 Food" ||
                                   Communal.RCParUpLoad.Model == "LogEt 8 Life Science")
                                {
                                    if (Communal.RCParUpLoad.PasswordAllowText == Language.LNG_Password)
                                    {
                                        // The third argument "Null" is what the trimmed answer is
                                        // compared with below. An answer equal to it counts as a
                                        // cancel and ends the upload with the tools enabled again.
                                        string pass = FrmPassword.Input(Language.LNG_InPutBoxPrompt, Language.LNG_PasswordPrompt, "Null").Trim();
                                        if (pass == "Null")
                                        {
                                            pnl_LeftTool.Enabled = true;
                                            return;
                                        }
                                        // A wrong password ends the upload before any record is
                                        // requested.
                                        if (pass != Communal.RCParUpLoad.Password)
                                        {
                                            System.Windows.Forms.MessageBox.Show(Language.LNG_PasswordError);
                                            pnl_LeftTool.Enabled = true;
                                            return;
                                        }
                                    }
                                }
                                // The logger's temperature unit becomes the unit used across the
                                // app before any record is parsed.
                                Communal.TemUnit = Communal.RCParUpLoad.TemType;
                                if (Communal.RCParUpLoad.ActualNumber > 0) //判断是否有数据
                                {

                                    // Records come six per packet. Example: 20 records give 20 / 6
                                    // + 1 = 4 packets, with 20 % 6 = 2 records in the last. 18
                                    // records give exactly 3 packets of 6.
                                    if (Communal.RCParUpLoad.ActualNumber % 6 == 0) //计算数据包共几包；
                                    {
                                        Comm.dataPacketSum = Communal.RCParUpLoad.ActualNumber / 6;   //计算数据包共几包,6是每个数据包的数据量
                                        packetLenLast = 6; //最后一包的数据长度
                                    }
                                    else
                                    {
                                        Comm.dataPacketSum = Communal.RCParUpLoad.ActualNumber / 6 + 1;   //计算数据包共几包,6是每个数据包的数据量
                                        packetLenLast = Communal.RCParUpLoad.ActualNumber % 6; //最后一包的数据长度
                                    }
                                    // Data left from an earlier upload is cleared, so reply n of
                                    // this upload becomes RC12UpData[n].
                                    RC12UpData.Clear();//清除数据包
                                    receivedNumber.Clear();//清除序列号
                                    Comm.upstop = false;
                                    // The progress window is refreshed until Comm.upstop becomes
                                    // true. Comm.upstop is reset just above so that it starts.
                                    showProccess();//启动进度条

                                    // Packet 0 is requested here. Every later request is sent from
                                    // the upload branch after the previous reply. receivedNumber
                                    // starts with this 0, and each reply adds its byte 6.
                                    Comm.upPacketNow = 0;//当前包号
                                    receivedNumber.Add(Comm.upPacketNow);
                                    UpLoadCommand = Communal.UpLoadCommand(Comm.upPacketNow, packetLen);

                                    // commandType is set to upload before Write, so the replies go
                                    // to the upload branch below.
                                    re = new report(0x00, UpLoadCommand);//pc -> rc 数据上传
                                    RCParameter.commandType = Language.LNG_UpLoad;//命令类型

                                    Comm.usbHid.Write(re, Language.LNG_UpLoad);
                                }
                                else //没有数据，直接更新界面
                                {
                                    // No records: the parsed parameters alone become the single
                                    // DicInformation entry. They are shown in the single-logger
                                    // layout with the curve tools off, and loadData is not called.
                                    Communal.DicInformation.Clear();
                                    Communal.DicInformation.Add(0, Communal.RCParUpLoad);  //加入第一条
                                    DrawCurve = new Curve(picCurve, Communal.DicInformation, 1, Communal.datetype, Communal.timetype, curveXAsixStyle);
                                    controlAssignment(0);

                                    pnlSingle.Visible = true;
                                    pnlComplex.Visible = false;
                                    rbtnTime.Visible = false;
                                    rbtnID.Visible = false;
                                    pnl_LeftTool.Enabled = true;
                                    btn_SpecialEvent.Visible = false;
                                    pnl_CurveHead.Enabled = false;
                                    pnl_End.Enabled = false;

                                    dgvfresh = true;

                                }
                            }
                        }
                    }
                    else if (RCParameter.commandType == Language.LNG_UpLoad)//数据上传
                    {


                        // Byte 6 of the reply is kept as its packet number. The whole report is
                        // kept in arrival order for listToDataTable.
                        receivedNumber.Add(revc.reportBuff[6]);
                        RC12UpData.Add(revc);

                        Comm.upPacketNow++;//当前包号
                        // The replies keep the UI thread busy, so each one refreshes the progress
                        // window as well.
                        refreshFrmProControl();


                        // Example with 4 packets: replies one to three raise upPacketNow to 1, 2
                        // and 3, and each sends the next request. The fourth reply makes it 4 and
                        // takes the finishing path.
                        if (Comm.upPacketNow < Comm.dataPacketSum)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // Once Comm.upstop is set, for instance by closeDevice or the error
                            // handler, no further packet is requested. The tools come back, and
                            // the packets already received stay in RC12UpData.
                            if (Comm.upstop == false)
                            {
                                UpLoadCommand = Communal.UpLoadCommand(Comm.upPacketNow, packetLen);
                                re = new report(0x00, UpLoadCommand);//pc -> rc 数据上传	
                                RCParameter.commandType = Language.LNG_UpLoad;//命令类型

                                Comm.usbHid.Write(re, Language.LNG_UpLoad);
                            }
                            else
                            {
                                pnl_LeftTool.Enabled = true;
                                this.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            // All packets are in. They become the rows of a new table, which is
                            // attached to the upload and passed to ComputePar. The upload then
                            // becomes the only DicInformation entry, and loadData runs in upload
                            // mode.
                            DataTable DT = Comm.CreateTable();
                            listToDataTable(RC12UpData, ref DT, Communal.RCParUpLoad.ActualNumber);

                            //根据数据得出系列号等信息 并显示
                            Communal.RCParUpLoad.RecordDT = DT;
                            Communal.RCParUpLoad.ComputePar(DT);

                            //上传完成，画曲线，显示数据

                            Communal.nowWork = Language.LNG_UploadData;
                            Communal.DicInformation.Clear();
                            Communal.DicInformation.Add(0, Communal.RCParUpLoad);  //加入第一条

                            loadData();
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if (RCParameter.commandType == Language.LNG_StopRecording)//停止记录
                    {
                        //停止上传数据成功；
                        pnl_LeftTool.Enabled = true;
                        // A reply while the last request was a stop-recording command only
                        // confirms it.
                        System.Windows.Forms.MessageBox.Show(Language.LNG_StopSuccess);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the exchange releases the tool panel, ends the progress loop and
                // is shown while the window is still there; the chain is left where it stopped.
                pnl_LeftTool.Enabled = true;
                Comm.upstop = true;
                if (!this.IsDisposed) MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Attached to the hid object's de_CloseDevice event in thisShow, and only when that object
        /// is created there.
        /// </summary>
        private void closeDevice()
        {
            pnl_LeftTool.Enabled = true;
            // A logger removed during an upload sends no more packets, so the progress loop ends.
            Comm.upstop = true;
        }
        #region ========显示进度窗口========
        /// <summary>
        /// Shows the progress window on the UI thread; each upload reply refreshes it, and
        /// tim_Progress closes it once Comm.upstop is set.
        /// </summary>
        public void showProccess()
        {
            // Each call makes a new FrmProgress and adds its handler to processEvent, which
            // refreshFrmProControl raises.
            try
            {
                frmPro = new FrmProgress();
                processEvent += new delProcess(frmPro.frmProgress_MyEvent);
                frmPro.Show();
                // Shows the starting counts before the first packet reply arrives.
                refreshFrmProControl();

                // Polls every 50 ms until the download ends or is stopped.
                tim_Progress.Enabled = true;
            }
            catch (Exception ex)
            {
                   MessageBox.Show(ex.ToString());
            }
        }

        private void tim_Progress_Tick(object sender, EventArgs e)
        {
            // The timer is turned off before closeprocess, so the window is closed once for each
            // stop.
            if (Comm.upstop)
            {
                tim_Progress.Enabled = false;
                closeprocess();
            }
        }
        #endregion
        #region   listToDataTable 上传数据集合转DataTable
        /// <summary>
        /// Turns upload packets into rows of DT: six records per packet, except a shorter last one.
        /// Example with recordTotal 20: packets 0 to 2 give (i + 1) * 6 = 6, 12 and 18, all ≤ 20,
        /// so 6 each. Packet 3 gives 24 &gt; 20, so 20 % 6 = 2. When the total is a multiple of 6,
        /// every packet yields 6.
        /// </summary>
        private void listToDataTable(List<report> list, ref DataTable DT, int recordTotal)
        {
            List<Dictionary<string, Object>> records = new List<Dictionary<string, Object>>();
            for (int i = 0; i < list.Count; i++)
            {
                records.Clear();
                int pks;//解析出来的数量
                if ((i + 1) * 6 <= recordTotal)
                {
                    pks = 6;
                }
                else
                {
                    pks = recordTotal % 6;
                }
                // The record count tells analysisRecord how many records to read from the packet
                // bytes.
                records = Communal.analysisRecord(list[i].reportBuff, pks);

                for (int j = 0; j < records.Count; j++)
                {
                    DataRow dr = DT.NewRow();
                    // Id is taken from the rows already in the table. It runs 1, 2, 3 and on
                    // across all packets, without restarting per packet.
                    dr["Id"] = DT.Rows.Count + 1;
                    dr["Time"] = records[j]["Time"];
                    dr["Temp"] = records[j]["Temp"];
                    dr["Hum"] = records[j]["Hum"];
                    dr["Mark"] = records[j]["Mark"];
                    dr["Pause"] = records[j]["Pause"];
                    dr["Stop"] = records[j]["Stop"];

                    DT.Rows.Add(dr);
                    // Marked records are also added to the upload's parameter object, so
                    // Communal.RCParUpLoad must already hold it. usb_DataReceived sets it before
                    // the first packet is requested.
                    if ((bool)dr["Mark"])
                        Communal.RCParUpLoad.markRecordList.Add(records[j]);
                }
            }
        }
        #endregion
        #region   loadData 数据上传成功分析数据及画曲线

        /// <summary>
        ///数据上传成功分析数据及画曲线
        /// </summary>
        private void loadData()
        {
            // Runs when an upload finishes and when FrmQuery raises its selection event.
            // Communal.nowWork picks the layout, and the shared part at the end assigns the
            // controls and starts the curve timers.
            try
            {
                // Statistics left from an earlier data set are reset before the new one is shown.
                Communal.statistical_Y_MinVT = 0;
                Communal.statisticalAverageVT = 0;
                Communal.statisticalMaxTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMinTimeT = new DateTime(2001, 1, 1, 1, 1, 1);
                Communal.statisticalMaxSerialT = string.Empty;
                Communal.statisticalMinSerialT = string.Empty;

                // There are ten curve slots, one for each of btn_Log1 to btn_Log10. All are
                // switched off here, and each mode below turns on the ones to draw.
                for (int i = 0; i < 10; i++)
                {
                    Communal.curveState[i] = 0;
                }

                pic_XStretch.Enabled = true;
                pic_XCompress.Enabled = true;
                pic_Largen.Enabled = true;
                pic_Diminish.Enabled = true;
                pic_Restore.Enabled = true;
                btn_Log1.Enabled = true;
                btn_Log2.Enabled = true;
                btn_Log3.Enabled = true;
                btn_Log4.Enabled = true;
                btn_Log5.Enabled = true;
                btn_Log6.Enabled = true;
                btn_Log7.Enabled = true;
                btn_Log8.Enabled = true;
                btn_Log9.Enabled = true;
                btn_Log10.Enabled = true;
                pnl_CurveHead.Enabled = true;
                pnl_End.Enabled = true;

                // Mark mode is left and the mark panel emptied, so marks from the previous data
                // set do not remain.
                isMark = false;
                if (pnl_MarkFrom != null)
                {
                    pnl_MarkFrom.Visible = false;
                    pnl_MarkFrom.Controls.Clear();
                }
                picCurve.Image = null;   //上传前关掉，防止之前曲线已经显示

                // Upload mode shows one logger: only slot 0 is drawn, with special-event drawing
                // on.
                if (Communal.nowWork == Language.LNG_UploadData)  //进入数据上传状态
                {
                    FrmQuery.dtStart = null;
                    FrmQuery.dtEnd = null;

                    // If a query window still exists when an upload finishes, it is closed and the
                    // main form shown again.
                    if (frmquery != null)
                    {
                        frmquery.Close();
                        this.Show();
                    }

                    pnlSingle.Visible = true;
                    pnlComplex.Visible = false;

                    //控件清除
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false;
                    btn_Log4.Visible = false; btn_Log5.Visible = false; btn_Log6.Visible = false;
                    btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false;
                    btn_Log10.Visible = false;


                    Communal.curveState[0] = 1;
                    btn_SpecialEvent.Visible = false;
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;

                    // If no model is known, the data is not saved, and the remaining setup at the
                    // end of this method is skipped; the progress loop ends and the tools come back.
                    if (Communal.Model == null)
                    {
                        Comm.upstop = true;
                        pnl_LeftTool.Enabled = true;
                        MessageBox.Show(Language.LNG_UploadFaild);

                        return;

                    }
                    drawLog1 = true;
                    allowDrawCurve[0] = true;
                    // Stops the progress window before saving, so it is closed while the data is
                    // written.
                    Comm.upstop = true;
                    closeprocess();
                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;
                    // Saving runs after the progress window has closed. An exception here goes to
                    // the catch below, which enables the tools again.
                    Communal.savedatabase();//保存数据到数据库
                }
                else if (Communal.nowWork == Language.LNG_HistoricalRecord)  //进入历史记录查询状态
                {
                    // History mode: FrmQuery has filled DataTableSelect and DicInformation. The
                    // main form, hidden by picInquery_Click, is shown again.
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = RC.Properties.Resources.LOGO01;

                    pnl_Parameter.Visible = true;
                    this.Show();
                    // With no set selected, the method ends before the shared part at the end.
                    // picInquery_Click enables the tools again after the dialog closes.
                    if (Communal.DataTableSelect.Count == 0)
                    {
                        return;
                    }

                    #region  初始化dgv控件
                    // All columns but the first are removed. Then one column is added for each
                    // selected set after the first, named by its index. Example: 3 sets keep the
                    // first column and add ones named "0" and "1".
                    for (int i = dgv_ComplexPar.Columns.Count - 1; i > 0; i--)
                        dgv_ComplexPar.Columns.RemoveAt(i);
                    for (int i = 0; i < Communal.DataTableSelect.Count - 1; i++)
                        dgv_ComplexPar.Columns.Add(i.ToString(), i.ToString());

                    for (int i = 0; i < dgv_ComplexPar.Columns.Count; i++)
                    {
                        dgv_ComplexPar.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        dgv_ComplexPar.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }

                    #endregion



                    inquireTable(Communal.DataTableSelect);  //画表格
                    //清空数据
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false;
                    btn_Log4.Visible = false; btn_Log5.Visible = false; btn_Log6.Visible = false;
                    btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false;
                    btn_Log10.Visible = false;

                    for (int i = 0; i < allowDrawCurve.Length; i++)
                    {
                        allowDrawCurve[i] = false;
                    }

                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;

                    // One selected set uses the single layout, like an upload. Several sets use
                    // the compare layout, with one button per set.
                    if (Communal.DicInformation.Count == 1)
                    {
                        pnlComplex.Visible = false;
                        pnlSingle.Visible = true;
                        drawLog1 = true;
                        allowDrawCurve[0] = true;
                        Communal.curveState[0] = 1;
                        btn_SpecialEvent.Visible = false;    //历史记录查询时下面设置不显示
                        drawSpecialEvent = true;
                        btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                        btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                        rbtnID.Visible = false;
                        rbtnTime.Visible = false;            //历史记录时不显示

                    }
                    else
                    {
                        pnlSingle.Visible = false;
                        pnlComplex.Visible = true;
                        btn_SpecialEvent.Visible = false;    //历史记录查询时下面设置不显示
                        drawSpecialEvent = false;
                        rbtnID.Visible = true;
                        rbtnTime.Visible = true;
                        if (toolTip1 != null)
                            toolTip1.Dispose();

                        // A new ToolTip replaces the old one, so tips set on earlier buttons are
                        // dropped.
                        toolTip1 = new ToolTip();
                        // Entry i − 1 gets button i, its curve colour and curve slot i − 1. Only
                        // the first ten entries get a button, since the switch has cases 1 to 10.
                        // Each tooltip is the serial number and travel number joined by an
                        // underscore.
                        for (int i = 1; i <= Communal.DicInformation.Count; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                    drawLog1 = true;
                                    btn_Log1.Visible = true;
                                    btn_Log1.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log1.BackColor = Communal.Curve1_color;
                                    btn_Log1.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[0] = 1;
                                    toolTip1.SetToolTip(btn_Log1, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 2:
                                    drawLog2 = true;
                                    btn_Log2.Visible = true;
                                    btn_Log2.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log2.BackColor = Communal.Curve2_color;
                                    btn_Log2.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[1] = 1;
                                    toolTip1.SetToolTip(btn_Log2, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 3:
                                    drawLog3 = true;
                                    btn_Log3.Visible = true;
                                    btn_Log3.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log3.BackColor = Communal.Curve3_color;
                                    btn_Log3.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[2] = 1;
                                    toolTip1.SetToolTip(btn_Log3, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 4:
                                    drawLog4 = true;
                                    btn_Log4.Visible = true;
                                    btn_Log4.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log4.BackColor = Communal.Curve4_color;
                                    btn_Log4.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[3] = 1;
                                    toolTip1.SetToolTip(btn_Log4, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 5:
                                    drawLog5 = true;
                                    btn_Log5.Visible = true;
                                    btn_Log5.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log5.BackColor = Communal.Curve5_color;
                                    btn_Log5.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[4] = 1;
                                    toolTip1.SetToolTip(btn_Log5, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 6:
                                    drawLog6 = true;
                                    btn_Log6.Visible = true;
                                    btn_Log6.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log6.BackColor = Communal.Curve6_color;
                                    btn_Log6.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[5] = 1;
                                    toolTip1.SetToolTip(btn_Log6, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 7:
                                    drawLog7 = true;
                                    btn_Log7.Visible = true;
                                    btn_Log7.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log7.BackColor = Communal.Curve7_color;
                                    btn_Log7.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[6] = 1;
                                    toolTip1.SetToolTip(btn_Log7, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 8:
                                    drawLog8 = true;
                                    btn_Log8.Visible = true;
                                    btn_Log8.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log8.BackColor = Communal.Curve8_color;
                                    btn_Log8.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[7] = 1;
                                    toolTip1.SetToolTip(btn_Log8, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 9:
                                    drawLog9 = true;
                                    btn_Log9.Visible = true;
                                    btn_Log9.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log9.BackColor = Communal.Curve9_color;
                                    btn_Log9.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[8] = 1;
                                    toolTip1.SetToolTip(btn_Log9, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                                case 10:
                                    drawLog10 = true;
                                    btn_Log10.Visible = true;
                                    btn_Log10.Text = Communal.DicInformation[i - 1].SerialNum + "...";
                                    btn_Log10.BackColor = Communal.Curve10_color;
                                    btn_Log10.ForeColor = Color.Black;
                                    allowDrawCurve[i - 1] = true;
                                    Communal.curveState[9] = 1;
                                    toolTip1.SetToolTip(btn_Log10, Communal.DicInformation[i - 1].SerialNum + "_" + Communal.DicInformation[i - 1].TravelNum);
                                    break;
                            }
                        }
                    }
                }
                else if (Communal.nowWork == Language.LNG_Insert)  //进入数据插入状态
                {
                    // Insert mode shows one data set in the single layout, parameter page first,
                    // with the query dates cleared.
                    FrmQuery.dtStart = null;
                    FrmQuery.dtEnd = null;

                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pic_Belsavia.Image = RC.Properties.Resources.LOGO01;
                    pnl_Parameter.Visible = true;

                    //控件清除
                    btn_Log1.Visible = false; btn_Log2.Visible = false; btn_Log3.Visible = false;
                    btn_Log4.Visible = false; btn_Log5.Visible = false; btn_Log6.Visible = false;
                    btn_Log7.Visible = false; btn_Log8.Visible = false; btn_Log9.Visible = false;
                    btn_Log10.Visible = false;

                    //画曲线初始赋值
                    for (int i = 0; i < allowDrawCurve.Length; i++)
                    {
                        allowDrawCurve[i] = false;
                    }
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
                    pnlComplex.Visible = false;
                    pnlSingle.Visible = true;
                    drawLog1 = true;
                    allowDrawCurve[0] = true;
                    Communal.curveState[0] = 1;
                    btn_SpecialEvent.Visible = false;
                    drawSpecialEvent = true;
                    btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                    btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                    rbtnID.Visible = false;
                    rbtnTime.Visible = false;

                }
                // Shared part for every mode that did not return. Each entry's values go to the
                // controls, and Comm.upstop is set so the progress loop ends if it is still
                // running.
                for (int i = 0; i < Communal.DicInformation.Count; i++)  //将数据给各个空间
                {
                    controlAssignment(i);
                }
                dgv_ComplexPar.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                Comm.upstop = true;
                frmdataload = true;
                // The Curve mode argument is 0 only for a single RC-51H or MSL-51H. That case also
                // shows all three T/RH options, with T-and-RH checked. Otherwise the argument is 1
                // and only-T is checked, and several sets also show the only-RH option.
                if (Communal.DicInformation.Count == 1)
                {
                    if (Communal.DicInformation[0].Model == "RC-51H" || Communal.DicInformation[0].Model == "MSL-51H")
                    {
                        rbt_TAndRH.Visible = true;
                        rbt_TAndRH.Checked = true;
                        rbt_OnlyT.Visible = true;
                        rbt_OnlyRH.Visible = true;
                        DrawCurve = new Curve(this.picCurve, Communal.DicInformation, 0, Communal.datetype, Communal.timetype, curveXAsixStyle);
                    }
                    else
                    {
                        rbt_TAndRH.Visible = false;
                        rbt_OnlyT.Visible = true;
                        rbt_OnlyT.Checked = true;
                        rbt_OnlyRH.Visible = false;
                        DrawCurve = new Curve(this.picCurve, Communal.DicInformation, 1, Communal.datetype, Communal.timetype, curveXAsixStyle);
                    }

                }
                else
                {
                    rbt_TAndRH.Visible = false;
                    rbt_OnlyT.Visible = true;
                    rbt_OnlyT.Checked = true;
                    rbt_OnlyRH.Visible = true;
                    DrawCurve = new Curve(this.picCurve, Communal.DicInformation, 1, Communal.datetype, Communal.timetype, curveXAsixStyle);
                }

                // frmdataload, set just above, lets the redraw timer draw the cursor.
                // tim_CurveRefresh starts 50 ms after tim_Cruve, and the Sleep blocks the UI
                // thread for that time.
                dgvfresh = true;
                tim_Cruve.Enabled = true;
                Thread.Sleep(50);
                tim_CurveRefresh.Enabled = true;
                pnl_LeftTool.Enabled = true;
            }
            catch (Exception ex)
            {
                pnl_LeftTool.Enabled = true;
                Comm.upstop = true;
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion


        /// <summary>
        /// Called when the progress window is shown and for each upload reply. Errors are ignored,
        /// so the upload goes on after the window has been closed or disposed.
        /// </summary>
        public void refreshFrmProControl()
        {
            //刷新进度窗口
            try
            {
                // Passes the packets done, the packet total and Comm.dataSum to every handler
                // attached to processEvent.
                if (frmPro != null && !frmPro.IsDisposed)
                {
                    processEvent(Comm.upPacketNow, Comm.dataPacketSum, Comm.dataSum);
                }
            }
            catch (Exception)
            {

            }
        }

        #region ==============关闭进度窗口=============
        /// <summary>
        ///关闭进度窗口
        /// </summary>
        private void closeprocess()
        {
            try
            {
                // A call from another thread is passed to the progress window's thread, and Close
                // runs only once the window has a handle. Every exception is dropped, including
                // the one raised when frmPro is null.
                if (frmPro.InvokeRequired)
                {
                    delClosePro delclospro = closeprocess;
                    frmPro.Invoke(delclospro);
                }
                else
                {
                    if (frmPro.IsHandleCreated)
                    {
                        frmPro.Close();
                    }
                }
            }
            catch (Exception)
            {

            } 
        }
        #endregion

        #region ==============显示主界面=============
        /// <summary>
        ///显示主界面
        /// </summary>
        private void thisShow()
        {
            try
            {
                // The hid object is created once, and its DataReceived and de_CloseDevice events
                // feed usb_DataReceived and closeDevice. When the object already exists, only
                // DataReceived is attached here, and each such call adds one more handler.
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                    Comm.usbHid.de_CloseDevice += new CloseDevice(closeDevice);
                }
                else
                {
                    Comm.usbHid.DataReceived += new EventHandler<report>(usb_DataReceived);
                }
                tim_UsbComm.Enabled = true;
                this.Show();
            }
            catch (Exception)
            {

            }
        } 
        #endregion

        /// <summary>
        /// Opens the query dialog with the main form hidden. Choosing data raises eventSelectOK,
        /// which runs loadData, and eventReturn shows this form again. ShowDialog blocks until the
        /// dialog closes; then the dialog is disposed and the tools enabled again.
        /// </summary>
        private void picInquery_Click(object sender, EventArgs e)
        {
            isMark = true;
            pnl_LeftTool.Enabled = false;
            // DoEvents lets the disabled panel repaint before the dialog is built.
            Application.DoEvents();
            frmquery = new FrmQuery();
            frmquery.eventSelectOK += new DelSelectOK(loadData);//显示选择的数据集
            frmquery.eventReturn += new DelDSReturn(DataSelectReturn);

            frmquery.StartPosition = FormStartPosition.CenterScreen;
            this.Hide();
            frmquery.ShowDialog();
            frmquery.Dispose();
            pnl_LeftTool.Enabled = true;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // On OK, writes "0" through writeTxt and kills the process at once, so no form-closing
            // handlers or other cleanup run.
            if (MessageBox.Show(Language.LNG_ExitSaveWarm, Language.LNG_Prompts, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                Communal.writeTxt("0");
                Process.GetCurrentProcess().Kill();
            }
        }

        private void picMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void DataSelectReturn()
        {
            this.Show();
        }
        /// <summary>
        /// Both MouseDown handlers store the press point in client coordinates. pnl_Title_MouseMove
        /// moves the form by the offset from that point. Example: pressed at (10, 5) with the
        /// pointer now at (30, 8), the form moves 20 right and 3 down.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }

        private void pnl_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Moving the form keeps the pressed point under the pointer, so each move applies
                // only the newest offset.
                this.Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }
        private void pnl_Title_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }

        #region=============curve重画定时器  用来做光标和标记位置画图================
        /// <summary>
        /// Each tick paints the frame bitmap straight onto picCurve. Then it draws the silver
        /// cursor line at cur_x, from 10 % to 90 % of the height plus 5 pixels at each end; a
        /// height of 400 gives 35 to 365. The value text is drawn at immediateX, immediateY.
        /// </summary>
        private void tim_CurveRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (frmdataload && Pic_Load)
                {
                    if (Communal.DicInformation.Count > 0)
                    {
                        // Nothing is drawn while the SizeAll cursor is shown on picCurve.
                        if (picCurve.Cursor != Cursors.SizeAll)
                        {
                            // The previous Graphics is disposed before a new one is made, so only
                            // one is held.
                            if (graph_pic != null) graph_pic.Dispose();
                            graph_pic = picCurve.CreateGraphics();
                            graph_pic.DrawImage(bmp_Frame, 0, 0);//先把底框显示出来

                            if (pic_line && Communal.DicInformation[0].RecordDT != null)
                            {
                                graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);

                                if (DrawCurve.ImmediateTem != string.Empty && DrawTem)
                                {
                                    DrawCurve.immediateData(cur_x);
                                    drawImmediatelyValue = DrawCurve.ImmediateNum + System.Environment.NewLine + DrawCurve.ImmediateTem +
                                        System.Environment.NewLine + DrawCurve.ImmediateTime;
                                    PointF pointF = new PointF(immediateX, immediateY);
                                    using (Font font = new Font("Arial", 8))
                                        graph_pic.DrawString(drawImmediatelyValue, font, Brushes.Red, pointF);
                                }
                            }
                        }
                    }
                }

                // Picks the data set whose record count is published. No sets give 0, and one set
                // gives entry 0.
                if (Communal.DicInformation.Count == 0)
                {
                    Communal.int_recordnumber = 0;
                }
                else if (Communal.DicInformation.Count == 1)//单个曲线
                {
                    Communal.frmDataSelectdDgv = 0;
                    Communal.int_recordnumber = Communal.DicInformation[0].DT_DataCount;
                }
                else if (Communal.DicInformation.Count > 1)//多个曲线
                {
                    int index = 0;
                    int tmp = Communal.curveState[0] + Communal.curveState[1] + Communal.curveState[2] + Communal.curveState[3] + Communal.curveState[4] + Communal.curveState[5] + Communal.curveState[6]
                        + Communal.curveState[7] + Communal.curveState[8] + Communal.curveState[9];
                    // With several sets and flags of 0 or 1, a set is picked only when exactly one
                    // curve is on, and the weighted sum gives its 1-based position. Example: only
                    // curveState[3] = 1 gives a sum of 1, a weight of 4 and index 3. No curve on
                    // or several on gives entry 0.
                    if (tmp == 0 || tmp > 1)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = Communal.curveState[0] + Communal.curveState[1] * 2 + Communal.curveState[2] * 3 + Communal.curveState[3] * 4 + Communal.curveState[4] * 5
                        + Communal.curveState[5] * 6 + Communal.curveState[6] * 7 + Communal.curveState[7] * 8 + Communal.curveState[8] * 9 + Communal.curveState[9] * 10;
                        index--;
                    }
                    Communal.frmDataSelectdDgv = index;
                    Communal.int_recordnumber = Communal.DicInformation[index].DT_DataCount;
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        /// <summary>
        /// Shows the parameter page and hides the curve and data pages, as pic_ParFrm3_Click does.
        /// </summary>
        private void pic_ParFrm1_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }

        private void pic_ParFrm3_Click(object sender, EventArgs e)
        {
            pnl_Parameter.Visible = true;
            pnl_Curve.Visible = false;
            pnl_DataDetail.Visible = false;
        }      
    }
}
