/*
 * Validates the alarm-limit text boxes, runs the USB HID exchanges that write and read the
 * logger's parameters, and handles the form's buttons, start-mode choice and numeric key
 * filtering. pic_Save_Click checks the inputs, calls parSet, resets the write counters and sends
 * packet 0 of ParList. Each device reply then reaches Parameter_DataReceived, which records the
 * reply's status byte and sends the next packet until setParCount replies have been counted. The
 * read exchange works the same way: each reply is placed by its header bytes into readParResult
 * and the next command of ReadParCommandList is sent, until 13 replies build CFFPar. The shared
 * field commandT, set before each write, decides which branch handles a reply; setParNow/setState
 * and readParNow/ReasParState carry the progress between replies.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RC
{
    public partial class FrmParamete : Form
    {
        /// <summary>
        /// 报警上下限合法性
        /// </summary>
        /// <param name="AlarmUp"></param>
        /// <param name="AlarmDown"></param>
        /// <param name="UpEnable"></param>
        /// <param name="DownEnable"></param>
        /// <returns></returns>
        private bool alarmTLegitimacySingle(TextBox AlarmUp, TextBox AlarmDown, bool UpEnable, bool DownEnable)
        {
            // Checks run in order and stop at the first failure, which shows a message and puts
            // focus or a selection on the offending box. Text that Convert.ToSingle cannot parse
            // throws, and the catch turns that into false with no message shown.
            try
            {
                // With only the upper limit enabled, only its ceiling against maxTemp is checked
                // and the lower box is never read.
                if (UpEnable)
                {
                    if (AlarmUp.Text == string.Empty)
                    {
                        MessageBox.Show(Language.LNG_AlarmUpperLimit);
                        AlarmUp.Focus();
                        return false;
                    }
                    else
                    {
                        // Example: with maxTemp 70, the text "75" gives 75 > 70 and fails; "70"
                        // passes, because the ceiling itself is allowed.
                        if (Convert.ToSingle(AlarmUp.Text) > maxTemp)
                        {
                            MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp + tempType);
                            AlarmUp.Select();
                            AlarmUp.SelectAll();
                            return false;
                        }
                    }
                }
                if (DownEnable)
                {
                    if (AlarmDown.Text == string.Empty)
                    {
                        MessageBox.Show(Language.LNG_AlarmLowerLimit);
                        AlarmDown.Focus();
                        return false;
                    }
                    else
                    {
                        // The floor is inclusive as well: with minTemp -30, "-30" passes and
                        // "-30.5" fails.
                        if (Convert.ToSingle(AlarmDown.Text) < minTemp)
                        {
                            MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp + tempType);
                            AlarmDown.Select();
                            AlarmDown.SelectAll();
                            return false;
                        }
                    }
                }
                // Ordering is checked only when both limits are on: the upper limit must exceed
                // the lower one, and the gap must be at least 1. Example: up 29 and down 30 gives
                // -1, which is a limit error; up 30 and down 29.5 gives 0.5, which is an interval
                // error.
                if (UpEnable && DownEnable)
                {
                    if (Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text) <= 0)
                    {
                        MessageBox.Show(Language.LNG_LimitError);
                        AlarmUp.Select();
                        AlarmUp.SelectAll();
                        return false;
                    }
                    else
                    {
                        // The difference is already known to be positive here, so Math.Abs leaves
                        // it unchanged, and any gap strictly between 0 and 1 fails.
                        if (Math.Abs(Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text)) < 1)
                        {
                            MessageBox.Show(Language.LNG_AlarmInterval);
                            AlarmUp.Select();
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 上下限湿度
        /// </summary>
        /// <returns></returns>
        private bool alarmTLegitimacyMultipleH(TextBox AlarmUp1H, TextBox AlarmDown1H)
        {
            // The humidity limits are validated only when chk_HH is checked. Otherwise both boxes
            // are ignored and the check passes.
            if (chk_HH.Checked)
            {
                // Either field left empty fails the check, before Convert.ToSingle could throw
                // on it.
                if (AlarmUp1H.Text.Trim() == "" || AlarmDown1H.Text.Trim() == "")
                {
                    MessageBox.Show(Language.LNG_HumSetError);
                    return false;
                }
                else if (Convert.ToSingle(AlarmUp1H.Text) <= Convert.ToSingle(AlarmDown1H.Text))
                {
                    // Reached when the upper value is not strictly above the lower one, so equal
                    // values such as 50 and 50 fail. This method has no try block, so text that
                    // cannot be parsed throws out to the caller instead of returning false.
                    MessageBox.Show(Language.LNG_HumSetError);
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 报警上下限合法性
        /// </summary>
        /// <returns></returns>
        private bool alarmTLegitimacyMultiple(TextBox AlarmUp3, TextBox AlarmUp2, TextBox AlarmUp1, TextBox AlarmDown1, TextBox AlarmDown2,
                                                            bool Up3Enable, bool Up2Enable, bool Down2Enable)
        {
            // Five thresholds are checked as a chain from the top: AlarmUp3 > AlarmUp2 > AlarmUp1
            // > AlarmDown1 > AlarmDown2. Up1 and Down1 are always required; the other three are
            // checked only when their flag is set. The order of checks is: empty and range checks
            // for the optional limits, empty checks for the required pair, ordering of neighbours,
            // range of the pair, then a spacing of at least 1.
            try
            {
                if (Up3Enable)
                {
                    if (AlarmUp3.Text == string.Empty)
                    {
                        MessageBox.Show(Language.LNG_AlarmUpperLimit);
                        AlarmUp3.Focus();
                        return false;
                    }
                    else
                    {
                        if (Convert.ToSingle(AlarmUp3.Text) > maxTemp)
                        {
                            MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
                            AlarmUp3.Select();
                            AlarmUp3.SelectAll();
                            return false;
                        }
                    }
                }

                if (Up2Enable)
                {
                    if (AlarmUp2.Text == string.Empty)
                    {
                        MessageBox.Show(Language.LNG_AlarmLowerLimit);
                        AlarmUp2.Focus();
                        return false;
                    }
                    else
                    {
                        if (Convert.ToSingle(AlarmUp2.Text) > maxTemp)
                        {
                            MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
                            AlarmUp2.Select();
                            AlarmUp2.SelectAll();
                            return false;
                        }
                    }
                }

                // Up1 and Down1 have no enable flag, so they must be filled whatever the flags
                // say.
                if (AlarmUp1.Text == string.Empty)
                {
                    MessageBox.Show(Language.LNG_AlarmUpperLimit);
                    AlarmUp1.Focus();
                    return false;
                }
                if (AlarmDown1.Text == string.Empty)
                {
                    MessageBox.Show(Language.LNG_AlarmLowerLimit);
                    AlarmDown1.Focus();
                    return false;
                }
                if (Down2Enable)
                {
                    if (AlarmDown2.Text == string.Empty)
                    {
                        MessageBox.Show(Language.LNG_AlarmLowerLimit);
                        AlarmDown2.Focus();
                        return false;
                    }
                    else
                    {
                        if (Convert.ToSingle(AlarmDown2.Text) < minTemp)
                        {
                            MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp);
                            AlarmDown2.Select();
                            AlarmDown2.SelectAll();
                            return false;
                        }
                    }
                }

                // Only neighbouring limits are compared; the full chain holds once every
                // comparison passes. Example: Up3 40, Up2 30, Up1 20, Down1 5, Down2 -10 passes,
                // while Down2 5 with Down1 5 gives 0 >= 0 and fails.
                if (Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text) <= 0)
                {
                    MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                    AlarmUp1.Select();
                    AlarmUp1.SelectAll();
                    return false;
                }
                else if (Down2Enable && (Convert.ToSingle(AlarmDown2.Text) - Convert.ToSingle(AlarmDown1.Text) >= 0))
                {
                    MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                    AlarmDown1.Select();
                    AlarmDown1.SelectAll();
                    return false;
                }
                else if (Up2Enable && (Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text) <= 0))
                {
                    MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                    AlarmUp2.Select();
                    AlarmUp2.SelectAll();
                    return false;
                }
                else if (Up3Enable && (Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text) <= 0))
                {
                    MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                    AlarmUp3.Select();
                    AlarmUp3.SelectAll();
                    return false;
                }

                // 上下限判断     
                if (Convert.ToSingle(AlarmUp1.Text) > maxTemp)
                {
                    // Up1 and Down1 are checked against maxTemp and minTemp only here, after the
                    // ordering checks. The optional limits were range-checked when they were first
                    // read.
                    MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
                    AlarmUp1.Select();
                    AlarmUp1.SelectAll();
                    return false;
                }
                else if (Convert.ToSingle(AlarmDown1.Text) < minTemp)
                {
                    MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp);
                    AlarmDown1.Select();
                    AlarmDown1.SelectAll();
                    return false;
                }
                // Each adjacent enabled pair must be at least 1 apart. Ordering has already
                // passed, so the differences are positive. Example: Up2 30.5 and Up1 30 give 0.5 <
                // 1, which fails.
                if (Up3Enable && Up2Enable)
                {
                    if (Math.Abs(Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text)) < 1)
                    {
                        MessageBox.Show(Language.LNG_AlarmInterval);
                        AlarmUp3.Select();
                        return false;
                    }
                }
                if (Up2Enable)
                {
                    if (Math.Abs(Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text)) < 1)
                    {
                        MessageBox.Show(Language.LNG_AlarmInterval);
                        AlarmUp2.Select();
                        return false;
                    }
                }
                if (Math.Abs(Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text)) < 1)
                {
                    MessageBox.Show(Language.LNG_AlarmInterval);
                    AlarmUp1.Select();
                    return false;
                }
                if (Down2Enable)
                {
                    if (Math.Abs(Convert.ToSingle(AlarmDown1.Text) - Convert.ToSingle(AlarmDown2.Text)) < 1)
                    {
                        MessageBox.Show(Language.LNG_AlarmInterval);
                        AlarmDown1.Select();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 接收数据处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parameter_DataReceived(object sender, EventArgs e)
        {
            // Handles each reply from the USB HID device. commandT was set just before the
            // matching write, and it picks the write branch or the read branch. Any exception,
            // such as a failed cast or a buffer index out of range, only resets the cursor.
            try
            {
                // Replies can arrive off the UI thread. Invoke re-enters this method on the form's
                // thread so that controls can be touched, and the caller waits until it finishes.
                if (InvokeRequired)
                {
                    Invoke(new EventHandler(Parameter_DataReceived), sender, e);
                }
                else
                {
                    // The EventArgs is cast to report; any other type throws InvalidCastException,
                    // which the catch below absorbs.
                    report eventReport = (report)e;
                    if (commandT == Language.LNG_SetParameter)
                    {
                        // Byte 11 of the reply is taken as the status of the packet just written,
                        // and 1 means accepted. The status is appended before setParNow
                        // increments, so setState[setParNow - 1] is always this reply's status.
                        setState.Add(eventReport.reportBuff[11]);    //保存命令状态
                        setParNow++;    //写参数下标+1
                        // Example with setParCount 6: replies 1 to 5 each send the next packet
                        // (indices 1 to 5). The sixth reply makes setParNow 6 and falls through to
                        // the final two branches.
                        if (setParNow < setParCount)
                        {
                            // 状态OK
                            if (setState[setParNow - 1] == 1)
                            {
                                report ePar;
                                // The packet at index 5 is not taken from ParList; timeCommandByte
                                // builds it at the moment it is sent.
                                if (setParNow == 5)
                                {
                                    ePar = new report(0, timeCommandByte());
                                }
                                else
                                {
                                    ePar = new report(0, ParList[setParNow]);
                                }
                                commandT = Language.LNG_SetParameter;
                                // Only one packet is outstanding at a time: the next write is
                                // issued from this handler only after the previous reply has
                                // arrived.
                                Comm.usbHid.Write(ePar, Language.LNG_SetParameter);
                            }
                            else
                            {
                                // A status other than 1 ends the sequence: nothing more is sent,
                                // and only Save is re-enabled.
                                MessageBox.Show(Language.LNG_CommError);
                                pic_Save.Enabled = true;
                            }
                        }
                        else if (setState[setParNow - 1] != 1)
                        {
                            // The last packet (the clock) was refused: no format, no success.
                            MessageBox.Show(Language.LNG_CommError);
                            pic_Save.Enabled = true;
                        }
                        else
                        {
                            // Reached only after setParCount replies have been counted and the
                            // last one accepted; timers are re-enabled here because the write
                            // sequence is over.
                            formatCommand();
                            // SetSuccessShow runs on its own thread so that its two-second wait
                            // does not block the UI thread.
                            Thread th = new Thread(SetSuccessShow);
                            th.Start();
                            Cursor = Cursors.Default;
                            Communal.Up_Timer_Enable = true;
                            tim_USB.Enabled = true;
                        }
                        // The return keeps a write reply from also being handled by the read
                        // branch below.
                        return;
                    }
                    if (commandT == Language.LNG_ReadParameter)
                    {
                        // Only replies whose byte 4 is 3 or 5 are processed. Any other reply is
                        // ignored, and no further read command is sent.
                        if (eventReport.reportBuff[4] == 3 | eventReport.reportBuff[4] == 5)
                        {
                            // Bytes 10 (high) and 9 (low) form a 16-bit value, and a value of
                            // exactly 1 makes the reply be ignored. Example: byte 9 = 1 and byte
                            // 10 = 0 gives 0 * 256 + 1 = 1.
                            if ((eventReport.reportBuff[10] * 256 + eventReport.reportBuff[9]) != 1)
                            {
                                if (eventReport.reportBuff[4] == 3)
                                {
                                    // Bytes 7 (high) and 8 (low) form an address. For byte-4 value
                                    // 3, six addresses map to positions 0 to 5; for example, bytes
                                    // 0x00 and 0x30 give 0x30, which maps to position 1. An
                                    // address that is not listed stores nothing and adds no state.
                                    switch (eventReport.reportBuff[7] * 256 + eventReport.reportBuff[8])
                                    {
                                        case 0x00:
                                            readParResult.Insert(0, eventReport.reportBuff);
                                            ReasParState.Insert(0, 1);
                                            break;
                                        case 0x30:
                                            readParResult.Insert(1, eventReport.reportBuff);
                                            ReasParState.Insert(1, 1);
                                            break;
                                        case 0x60:
                                            readParResult.Insert(2, eventReport.reportBuff);
                                            ReasParState.Insert(2, 1);
                                            break;
                                        case 0x70:
                                            readParResult.Insert(3, eventReport.reportBuff);
                                            ReasParState.Insert(3, 1);
                                            break;
                                        case 0x98:
                                            readParResult.Insert(4, eventReport.reportBuff);
                                            ReasParState.Insert(4, 1);
                                            break;
                                        case 0xcc:
                                            readParResult.Insert(5, eventReport.reportBuff);
                                            ReasParState.Insert(5, 1);
                                            break;
                                    }
                                }
                                else if (eventReport.reportBuff[4] == 5)
                                {
                                    // For byte-4 value 5, seven addresses map to positions 6 to
                                    // 12, so the read covers 13 positions in all.
                                    switch (eventReport.reportBuff[7] * 256 + eventReport.reportBuff[8])
                                    {
                                        case 0x00:
                                            readParResult.Insert(6, eventReport.reportBuff);
                                            ReasParState.Insert(6, 1);
                                            break;
                                        case 0x70:
                                            readParResult.Insert(7, eventReport.reportBuff);
                                            ReasParState.Insert(7, 1);
                                            break;
                                        case 0x80:
                                            readParResult.Insert(8, eventReport.reportBuff);
                                            ReasParState.Insert(8, 1);
                                            break;
                                        case 0xb0:
                                            readParResult.Insert(9, eventReport.reportBuff);
                                            ReasParState.Insert(9, 1);
                                            break;
                                        case 0xd0:
                                            readParResult.Insert(10, eventReport.reportBuff);
                                            ReasParState.Insert(10, 1);
                                            break;
                                        case 0x110:
                                            readParResult.Insert(11, eventReport.reportBuff);
                                            ReasParState.Insert(11, 1);
                                            break;
                                        case 0x140:
                                            readParResult.Insert(12, eventReport.reportBuff);
                                            ReasParState.Insert(12, 1);
                                            break;
                                    }
                                }
                                // readParNow advances on every reply that got this far, even one
                                // whose address matched no case. The next command is
                                // ReadParCommandList[readParNow], sent only if ReasParState at
                                // readParNow - 1 holds 1.
                                readParNow++;
                                if (readParNow < 13)
                                {
                                    if (ReasParState[readParNow - 1] == 1)
                                    {
                                        report r = new report(0, ReadParCommandList[readParNow]);
                                        commandT = Language.LNG_ReadParameter;
                                        Comm.usbHid.Write(r, Language.LNG_ReadParameter);
                                    }
                                    else
                                    {
                                        // A state other than 1 stops the read sequence with an
                                        // error message, and no further command is sent.
                                        MessageBox.Show(Language.LNG_CommError);
                                    }
                                }
                                else
                                {
                                    // After the thirteenth counted reply, all collected buffers
                                    // are passed to RCParameter to build CFFPar.
                                    CFFPar = new RCParameter(readParResult);
                                    if (CFFPar.StateText == Language.LNG_FactoryTest)
                                    {
                                        // A logger in the factory-test state is reported, and the
                                        // return leaves the parameter panel and Save as they were.
                                        MessageBox.Show(CFFPar.StateText + " " + Language.LNG_NotSetCFG);
                                        return;
                                    }

                                    //初次使用等待验证状态不可更改序列号
                                    txt_Serial.Enabled = CFFPar.StateText == Language.LNG_WaitVC;

                                    // The panel and Save are enabled only after a complete read
                                    // that is not in the factory-test state.
                                    pnl_Parameter.Enabled = true;
                                    pic_Save.Enabled = true;

                                    if (CFFPar != null)
                                    {
                                        assignmentControl();
                                    }
                                    else
                                    {
                                        initialTime = DateTime.Now.ToUniversalTime();
                                        cbo_IntervalH.SelectedIndex = 0;
                                        cbo_IntervalMin.SelectedIndex = 0;
                                        cbo_IntervalS.SelectedIndex = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 设置成功提示
        /// </summary>
        private void SetSuccessShow()
        {
            // Runs on the worker thread started by the write handler. It waits two seconds and
            // then shows the success message from that thread.
            Thread.Sleep(2000);
            MessageBox.Show(Language.LNG_SetParSuccess);
        }

        /// <summary>
        /// Unsubscribes from the device's DataReceived so that later replies no longer reach this
        /// form, and any error there is swallowed. The finally block then disposes the form and
        /// calls returnFrmData if it is set.
        /// </summary>
        private void FrmParamete_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                try
                {
                    if (Comm.usbHid != null)
                    {
                        Comm.usbHid.DataReceived -= Parameter_DataReceived;
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                Dispose();
                // returnFrmData runs after Dispose, so the callback sees this form already
                // disposed.
                if (returnFrmData != null) returnFrmData();
            }
        }

        /// <summary>
        /// 保存并设置参数
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件源参数列表</param>
        private void pic_Save_Click(object sender, EventArgs e)
        {
            // Checks run in this order, each returning early: cycle choice, stop mode for one
            // model's early firmware, already-configured state, password length, user
            // confirmation, serial format, FlagStopSet, battery, device password, then parSet.
            // Only after all of them is the first packet written. Any exception shows a failure
            // message and restores the buttons and the cursor.
            try
            {
                // When radioButton2 is checked, a cycle must be chosen in cboCycle.
                if (radioButton2.Checked && cboCycle.Text.Trim() == "")
                {
                    MessageBox.Show(Language.LNG_AssignCy);
                    return;
                }
                //兼容BUG
                if (CFFPar.Model == "RC-51" && (CFFPar.FirmVersion == "1.0" || CFFPar.FirmVersion == "0.0"))
                {
                    // This rule applies only to that one model with firmware "1.0" or "0.0", which
                    // must have a stop mode chosen.
                    if (cbo_StopMode.Text.Trim() == "")
                    {
                        MessageBox.Show(Language.LNG_xuanStop);
                        return;
                    }
                }
                //      RC18记录仪已配置
                if (CFFPar.Model == "RC-18" || CFFPar.Model == "LogEt 6")
                {
                    // For these two models, a logger whose state is recording, pause, stop, USB or
                    // factory test is refused.
                    if (CFFPar.StateText == Language.LNG_Recording || CFFPar.StateText == Language.LNG_Pause || CFFPar.StateText == Language.LNG_Stop ||
                            CFFPar.StateText == Language.LNG_USB || CFFPar.StateText == Language.LNG_FactoryTest)
                    {
                        MessageBox.Show(CFFPar.Model + " " + Language.LNG_AlreadyConfigured);
                        return;
                    }
                }

                // Password option index 1 needs exactly six characters after trimming; for
                // example, "12345" fails.
                if (cbo_Password.SelectedIndex == 1 && txt_Password.Text.Trim().Length != 6)
                {
                    MessageBox.Show(Language.LNG_Passwordlength);
                    txt_Password.Focus();
                    return;
                }
                // Answering No returns before any control has been changed.
                if (MessageBox.Show(Language.LNG_ClearDataLogger, Language.LNG_Prompts, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                        DialogResult.No)
                {
                    return;
                }
                pic_Save.Focus();
                Cursor = Cursors.WaitCursor;
                // Save and Back are disabled from this point on, so each early return below
                // re-enables them itself.
                pic_Save.Enabled = false;
                pic_Back.Enabled = false;
                if (txt_Serial.Text.Trim().Length != 12)
                {
                    MessageBox.Show(Language.LNG_SerialNumberWrong);
                    txt_Serial.Focus();
                    Cursor = Cursors.Default;
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;
                    return;
                }
                int h = 0;
                // The serial must be 12 characters after trimming, with positions 2 to 11 all
                // digits except position 5, which may be anything. Positions 0 and 1 are not
                // checked. Example: a letter at position 5 passes, while a letter at position 6
                // fails.
                for (int i = 2; i <= 11; i++)
                {
                    if (!int.TryParse(txt_Serial.Text.Trim().Substring(i, 1), out h))
                    {
                        if (i != 5)
                        {
                            MessageBox.Show(Language.LNG_SerialNumberWrong);
                            txt_Serial.Focus();
                            Cursor = Cursors.Default;
                            pic_Save.Enabled = true;
                            pic_Back.Enabled = true;
                            return;
                        }
                    }
                }

                //1、当记录时间＞记录容量时StopMode只能选择is full
                if (!FlagStopSet())
                {
                    MessageBox.Show(Language.LNG_BufferRingError);
                    Cursor = Cursors.Default;
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;
                    return;
                }
                //2、检查电量
                if (Communal.DicInformation.Count > 0)
                {
                    // The battery is checked only when Communal.DicInformation has entries. A
                    // warning or error state stops the save.
                    if (CFFPar.Battery == Language.LNG_Warring || CFFPar.Battery == Language.LNG_Error)
                    {
                        MessageBox.Show(Language.LNG_LackElectricity);
                        Cursor = Cursors.Default;
                        pic_Save.Enabled = true;
                        pic_Back.Enabled = true;
                        return;
                    }
                    else if (CFFPar.Battery == Language.LNG_Empty)
                    {
                        Cursor = Cursors.Default;
                        // The empty-battery state only shows a notice, and the save continues.
                        MessageBox.Show(Language.LNG_LowBattery);
                    }
                }
                //3、验证密码
                if (CFFPar.Model == "RC-18" || CFFPar.Model == "LogEt 6" || Communal.RCParUpLoad.Model == "RC-19" ||
                        Communal.RCParUpLoad.Model == "LogEt 8 Food" || Communal.RCParUpLoad.Model == "LogEt 8 Life Science")
                {
                    // The model test reads CFFPar for two models and Communal.RCParUpLoad for the
                    // other three. When CFFPar reports password protection, the text entered must
                    // equal CFFPar.Password.
                    if (CFFPar.PasswordAllowText == Language.LNG_Password)
                    {
                        string s = FrmPassword.Input(Language.LNG_InPutBoxPrompt, Language.LNG_PasswordPrompt, "Null").Trim();
                        // "Null" is the default passed to FrmPassword.Input, and getting it back
                        // returns without saving. Both password exits also re-enable Export and
                        // Insert.
                        if (s == "Null")
                        {
                            pic_Save.Enabled = true;
                            pic_Export.Enabled = true;
                            pic_Insert.Enabled = true;
                            pic_Back.Enabled = true;
                            Cursor = Cursors.Default;
                            return;
                        }
                        if (s != CFFPar.Password)
                        {
                            MessageBox.Show(Language.LNG_PasswordError);
                            pic_Save.Enabled = true;
                            pic_Export.Enabled = true;
                            pic_Insert.Enabled = true;
                            pic_Back.Enabled = true;
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
                //动态存储值
                if (!parSet())
                {
                    // When parSet returns false, the save stops here, and the cursor, Save and
                    // Back are restored.
                    Cursor = Cursors.Default;
                    // 使能按钮
                    pic_Save.Enabled = true;
                    pic_Back.Enabled = true;

                    return;
                }

                // 下位机设置
                if (Comm.usbHid.InsertedDevice())
                {
                    // Resets the write progress so replies are counted from packet 0. Packet 0 is
                    // sent here, and Parameter_DataReceived sends all the later ones.
                    setState.Clear();
                    setParNow = 0;

                    report r = new report(0, ParList[setParNow]);
                    commandT = Language.LNG_SetParameter;
                    // CheckDevicePresent may be called twice, and the write happens when either
                    // call returns 1 or 0.
                    if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
                    {
                        //"已插入设备"
                        Comm.usbHid.Write(r, Language.LNG_SetParameter);
                    }
                }
                else
                {
                    //"通讯错误"
                    MessageBox.Show(Language.LNG_CommunicationError);
                    pic_Save.Enabled = true;
                }
                // 使能按钮: Save stays off while the reply handler sends the other packets, so a
                // second click cannot restart the sequence; a refused packet or the read that
                // follows the last one turns it back on.
                pic_Back.Enabled = true;
            }
            catch (Exception)
            {
                MessageBox.Show(Language.LNG_Fail);

                // 使能按钮
                pic_Save.Enabled = true;
                pic_Back.Enabled = true;

                Cursor = Cursors.Default;

                return;
            }
        }


        private void pic_Back_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pic_Close_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void cbo_StartMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 means an immediate start: both panels are disabled and the delay is
                // reset to 0 hours 0 minutes.
                if (cbo_StartMode.SelectedIndex == 0) //立即
                {
                    pnl_Par1.Enabled = false;
                    pnl_Par2.Enabled = false;
                    cbo_StartDelayH.Text = "0";
                    cbo_StartDelayM.Text = "0";
                }
                else if (cbo_StartMode.SelectedIndex == 1)//延时
                {
                    // Index 1 means a delayed start: only the delay panel is enabled, and the
                    // delay values already shown are kept.
                    pnl_Par1.Enabled = true;
                    pnl_Par2.Enabled = false;
                }
                else//定时
                {
                    pnl_Par1.Enabled = false;
                    pnl_Par2.Enabled = true;
                    cbo_StartDelayH.Text = "0";
                    cbo_StartDelayM.Text = "0";
                    DateTime t;
                    // Any other index means a timed start. The start shown is the current time
                    // when CFFPar.TimingStart equals this fixed marker value, and otherwise the
                    // stored start time. If CFFPar is null, the exception is swallowed by the
                    // empty catch.
                    if (CFFPar.TimingStart == new DateTime(2012, 1, 1, 1, 1, 1))
                    {
                        t = DateTime.Now;
                    }
                    else
                    {
                        t = CFFPar.TimingStart;
                    }
                    // The six boxes receive plain numbers with no zero padding; for example, a
                    // start at 9:05:07 gives hour "9", minute "5" and second "7".
                    cbo_StartTimeY.Text = t.Year.ToString();
                    cbo_StartTimeM.Text = t.Month.ToString();
                    cbo_StartTimeD.Text = t.Day.ToString();
                    cbo_StartTimeH.Text = t.Hour.ToString();
                    cbo_StartTimeMin.Text = t.Minute.ToString();
                    cbo_StartTimeS.Text = t.Second.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A shared KeyPress filter for numeric boxes. Digits and backspace (8) pass. '-' is
        /// allowed only at caret 0 when the text has none, '.' only once, and a ',' shows a message
        /// and is blocked. Every other key is dropped.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = sender as TextBox;
            if ((((e.KeyChar < '0') | (e.KeyChar > '9')) & (e.KeyChar != 8)))
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    case '-':
                        // Example: at caret 0 in "12", '-' is accepted and gives "-12"; a second
                        // '-' is refused because the text already starts with one.
                        if (t.SelectionStart == 0 && (!t.Text.StartsWith("-")))
                        {
                            e.Handled = false;
                        }
                        break;
                    case '.':
                        // The '.' check looks at the whole text, not at the caret position.
                        // Example: the text "-" refuses '.', while "-3" accepts it and gives
                        // "-3.".
                        if ((!(t.Text == "" | t.Text == "-")) && (!t.Text.Contains(".")))
                        {
                            e.Handled = false;
                        }
                        break;
                    case ',':
                        MessageBox.Show(Language.LNG_decimalDivider);
                        e.Handled = true;
                        break;
                }
            }
            else
            {
                switch (e.KeyChar)
                {
                    case ('0'):
                        // Only another '0' is blocked when the text is "0" or "-0", so "00" cannot
                        // be typed. Other digits still go in; for example, "0" followed by '5' is
                        // accepted.
                        if (t.Text == "0" || t.Text == "-0")
                        {
                            e.Handled = true;
                        }
                        break;
                }
            }
        }
    }
}
