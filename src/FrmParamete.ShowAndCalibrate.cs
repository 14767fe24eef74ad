/*
 * Fills the parameter form from the device settings in CFFPar, keeps the alarm, unit and time-zone
 * controls consistent while the user edits, and drives the USB link and the calibration dialog.
 * assignmentControl copies CFFPar into the controls, and the allowRefreshStartTime flag stops the
 * time-zone handler from overwriting the loaded start time while it does so. tim_USB_Tick creates
 * the shared Comm.usbHid when needed, routes its DataReceived to Parameter_DataReceived, and drops
 * it when the device goes away. pic_Regulate_Click detaches that handler and stops the timer while
 * the calibration dialog is open, and regulateReturned re-attaches the handler and restarts the
 * timer afterwards. Click and Leave handlers share flags so that a box's text is selected only on
 * the first click after it gains focus.
 */
namespace RC
{
    using RC.Properties;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmParamete : Form
    {
        /// <summary>
        /// Copies the settings held in CFFPar into the form's controls and shows, hides or disables
        /// controls by model and firmware. Setting the alarm checkboxes here raises
        /// chk_CheckedChanged, so the enabled state of the alarm fields follows from the values
        /// loaded.
        /// </summary>
        private void assignmentControl()
        {
            this.radioButton1.Checked = true;
            this.radioButton2.Checked = false;
            this.cboCycle.SelectedIndex = -1;
            // For the two models tested here, the PDF and password controls are shown and the
            // continuous-work and buffer-ring controls are greyed out. One of the two also loses
            // the level 3 and level 4 alarm checkboxes.
            if ((this.CFFPar.Model == "RC-18") || (this.CFFPar.Model == "RC-19"))
            {
                this.lb_TemporaryPDF.Visible = true;
                this.cbo_PDF.Visible = true;
                this.lb_Password.Visible = true;
                this.cbo_Password.Visible = true;
                this.lb_PasswordT.Visible = true;
                this.txt_Password.Visible = true;
                this.lbl_msg6.Visible = true;
                this.cbo_ContionousWork.Enabled = false;
                this.cboBufferRing.Enabled = false;
                this.lb_ContinuousWork.Enabled = false;
                this.lblBufferRing.Enabled = false;
                if (this.CFFPar.Model == "RC-18")
                {
                    this.chk_H4.Enabled = false;
                    this.chk_H3.Enabled = false;
                    this.chk_L3.Enabled = false;
                }
            }
            // Only one model with firmware "1.0" or "0.0" uses the stop-mode combo in place of the
            // buffer-ring controls. Any other model or firmware gets the buffer-ring controls and
            // no stop-mode combo.
            if ((this.CFFPar.Model == "RC-51") && ((this.CFFPar.FirmVersion == "1.0") || (this.CFFPar.FirmVersion == "0.0")))
            {
                this.cbo_StopMode.Visible = true;
                this.lblBufferRing.Visible = false;
                this.cboBufferRing.Visible = false;
            }
            else
            {
                cbo_StopMode.Visible = false;
                this.lblBufferRing.Visible = true;
                this.cboBufferRing.Visible = true;
            }
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Text = this.CFFPar.Password;
            this.lb_HumUnit1.Text = this.CFFPar.HumType;
            this.lb_HumUnit2.Text = this.CFFPar.HumType;
            this.tempType = this.CFFPar.TemType;
            this.ChangeTemp(this.tempType);
            this.txt_Serial.Text = this.CFFPar.SerialNum;
            this.txt_trvalIDV.Text = this.CFFPar.TravelNum;
            this.txt_lb_travelDSCV.Text = this.CFFPar.TravelDSC;
            // Interval is stored in seconds and split into hours, minutes and seconds. For
            // example, 5430 s gives 1 h, 30 min and 30 s.
            this.cbo_IntervalH.Text = Convert.ToString(this.CFFPar.Interval / 3600);
            this.cbo_IntervalMin.Text = Convert.ToString((this.CFFPar.Interval % 3600) / 60);
            this.cbo_IntervalS.Text = Convert.ToString((this.CFFPar.Interval % 3600) % 60);
            this.Num_RegulateT.Value = (decimal)this.CFFPar.RegulateT;
            this.cbo_temType.Text = this.tempType;
            this.cbo_StartMode.Text = this.CFFPar.StartModeText;
            // allowRefreshStartTime is cleared around the time-zone assignment. If that assignment
            // raises cbo_TimeZone_SelectedIndexChanged, the handler then does not overwrite the
            // start-time boxes and initialTime with the current clock.
            this.allowRefreshStartTime = false;
            this.cbo_TimeZone.Text = this.CFFPar.TimeZone;
            this.allowRefreshStartTime = true;
            if (this.cbo_StartMode.Text == Language.LNG_Manual)
            {
                // The manual start delay keeps only hours and minutes, and seconds are dropped.
                // For example, 3725 s shows as 1 h and 2 min.
                this.cbo_StartDelayH.Text = Convert.ToString(this.CFFPar.DelayTime / 3600);
                this.cbo_StartDelayM.Text = Convert.ToString((this.CFFPar.DelayTime % 3600) / 60);
                this.initialTime = DateTime.Now.ToUniversalTime();
            }
            else if (this.cbo_StartMode.Text == Language.LNG_Timing)
            {
                this.cbo_StartTimeY.Text = Convert.ToString(this.CFFPar.TimingStart.Year);
                this.cbo_StartTimeM.Text = Convert.ToString(this.CFFPar.TimingStart.Month);
                this.cbo_StartTimeD.Text = Convert.ToString(this.CFFPar.TimingStart.Day);
                this.cbo_StartTimeH.Text = Convert.ToString(this.CFFPar.TimingStart.Hour);
                this.cbo_StartTimeMin.Text = Convert.ToString(this.CFFPar.TimingStart.Minute);
                this.cbo_StartTimeS.Text = Convert.ToString(this.CFFPar.TimingStart.Second);
                // initialTime is kept in UTC in each branch. It holds the stored timing start, or
                // the current time for manual and other start modes.
                this.initialTime = this.CFFPar.TimingStart.ToUniversalTime();
            }
            else
            {
                this.initialTime = DateTime.Now.ToUniversalTime();
            }
            this.cbo_ContionousWork.Text = this.CFFPar.ContinuousWorkText;
            this.cbo_ProbeMode.Text = this.CFFPar.ProbeModeTText;
            this.cbo_PauseAllow.SelectedIndex = 0;
            // Software stop is always shown checked. The manual and timing boxes follow the first
            // and third StopModeSet flags.
            this.chkManual.Checked = this.CFFPar.StopModeSet[0] == 1;
            this.chkSoftware.Checked = true;
            this.chkTiming.Checked = this.CFFPar.StopModeSet[2] == 1;
            // StopModeSet is mapped to the combo for only three patterns: all zero gives index 0,
            // only the first flag gives 1, and only the second gives 2. Any other combination
            // leaves the combo's index as it was.
            if ((this.CFFPar.StopModeSet[0] == 0) && (this.CFFPar.StopModeSet[1] == 0) && (this.CFFPar.StopModeSet[2] == 0))
            {
                this.cbo_StopMode.SelectedIndex = 0;
            }
            else if ((this.CFFPar.StopModeSet[0] == 1) && (this.CFFPar.StopModeSet[1] == 0) && (this.CFFPar.StopModeSet[2] == 0))
            {
                this.cbo_StopMode.SelectedIndex = 1;
            }
            else if ((this.CFFPar.StopModeSet[0] == 0) && (this.CFFPar.StopModeSet[1] == 1) && (this.CFFPar.StopModeSet[2] == 0))
            {
                this.cbo_StopMode.SelectedIndex = 2;
            }
            // BufferRing and PdfLanguage are used directly as item indexes. A value outside the
            // combo's item range makes the SelectedIndex assignment throw.
            this.cboBufferRing.SelectedIndex = this.CFFPar.BufferRing;
            this.cbo_Password.Text = this.CFFPar.PasswordAllowText;
            this.cbo_PDF.Text = this.CFFPar.TemporaryPdfText;
            this.cbo_DisplayTime.Text = this.CFFPar.DisplayTime;
            this.cbo_Language.SelectedIndex = this.CFFPar.PdfLanguage;
            if (this.CFFPar.AlarmModeTText == Language.LNG_MultipleAlarm)
            {
                this.rb_MultipleAlarm.Checked = true;
                // A limit of 300, or -300 for lower limits, marks an unused alarm level: its text
                // is blanked and its checkbox cleared, which disables that level's fields through
                // chk_CheckedChanged. Level 4 is handled before level 3, and clearing chk_H3 also
                // clears chk_H4.
                if (this.CFFPar.UpLimitT[2] == 300f)
                {
                    this.txt_AlarmUp4.Text = string.Empty;
                    this.chk_H4.Checked = false;
                }
                else
                {
                    this.txt_AlarmUp4.Text = Convert.ToString(this.CFFPar.UpLimitT[2]);
                }
                if (this.CFFPar.UpLimitT[1] == 300f)
                {
                    this.txt_AlarmUp3.Text = string.Empty;
                    this.chk_H3.Checked = false;
                }
                else
                {
                    this.txt_AlarmUp3.Text = Convert.ToString(this.CFFPar.UpLimitT[1]);
                }
                // Level 2 limits have no unused marker and are always shown.
                this.txt_AlarmUp2.Text = Convert.ToString(this.CFFPar.UpLimitT[0]);
                this.txt_AlarmDown2.Text = Convert.ToString(this.CFFPar.DownLimitT[0]);
                if (this.CFFPar.DownLimitT[1] == -300f)
                {
                    this.txt_AlarmDown3.Text = string.Empty;
                    this.chk_L3.Checked = false;
                }
                else
                {
                    this.txt_AlarmDown3.Text = Convert.ToString(this.CFFPar.DownLimitT[1]);
                }
                // The per-level arrays are indexed 0, 1 and 2 for alarm levels 2, 3 and 4.
                this.cbo_AlarmTypeUp4.Text = this.CFFPar.AlarmTypeUpTText[2];
                this.cbo_AlarmTypeUp3.Text = this.CFFPar.AlarmTypeUpTText[1];
                this.cbo_AlarmTypeUp2.Text = this.CFFPar.AlarmTypeUpTText[0];
                this.cbo_AlarmTypeDown2.Text = this.CFFPar.AlarmTypeDownTText[0];
                this.cbo_AlarmTypeDown3.Text = this.CFFPar.AlarmTypeDownTText[1];
                // Each alarm delay in seconds is split into hours, minutes and seconds in the same
                // way as the interval.
                this.cbo_AlarmDelayUpH2.Text = Convert.ToString(this.CFFPar.UpDelayAlarmT[0] / 3600);
                this.cbo_AlarmDelayUpM2.Text = Convert.ToString((this.CFFPar.UpDelayAlarmT[0] % 3600) / 60);
                this.cbo_AlarmDelayUpS2.Text = Convert.ToString((this.CFFPar.UpDelayAlarmT[0] % 3600) % 60);
                this.cbo_AlarmDelayUpH3.Text = Convert.ToString(this.CFFPar.UpDelayAlarmT[1] / 3600);
                this.cbo_AlarmDelayUpM3.Text = Convert.ToString((this.CFFPar.UpDelayAlarmT[1] % 3600) / 60);
                this.cbo_AlarmDelayUpS3.Text = Convert.ToString((this.CFFPar.UpDelayAlarmT[1] % 3600) % 60);
                this.cbo_AlarmDelayUpH4.Text = Convert.ToString(this.CFFPar.UpDelayAlarmT[2] / 3600);
                this.cbo_AlarmDelayUpM4.Text = Convert.ToString((this.CFFPar.UpDelayAlarmT[2] % 3600) / 60);
                this.cbo_AlarmDelayUpS4.Text = Convert.ToString((this.CFFPar.UpDelayAlarmT[2] % 3600) % 60);
                this.cbo_AlarmDelayDownH2.Text = Convert.ToString(this.CFFPar.DownDelayAlarmT[0] / 3600);
                this.cbo_AlarmDelayDownM2.Text = Convert.ToString((this.CFFPar.DownDelayAlarmT[0] % 3600) / 60);
                this.cbo_AlarmDelayDownS2.Text = Convert.ToString((this.CFFPar.DownDelayAlarmT[0] % 3600) % 60);
                this.cbo_AlarmDelayDownH3.Text = Convert.ToString(this.CFFPar.DownDelayAlarmT[1] / 3600);
                this.cbo_AlarmDelayDownM3.Text = Convert.ToString((this.CFFPar.DownDelayAlarmT[1] % 3600) / 60);
                this.cbo_AlarmDelayDownS3.Text = Convert.ToString((this.CFFPar.DownDelayAlarmT[1] % 3600) % 60);
                // Only the two humidity models fill the humidity alarm controls. Other models have
                // both humidity checkboxes cleared and disabled, so they cannot be switched on.
                if ((this.CFFPar.Model == "RC-51H") || (this.CFFPar.Model == "MSL-51H"))
                {
                    if (this.CFFPar.UpLimitH[0] == 300f)
                    {
                        this.txt_AlarmUp1H.Text = string.Empty;
                        this.chk_HH.Checked = false;
                    }
                    else
                    {
                        this.txt_AlarmUp1H.Text = Convert.ToString(this.CFFPar.UpLimitH[0]);
                    }
                    if (this.CFFPar.DownLimitH[0] == -300f)
                    {
                        this.txt_AlarmDown1H.Text = string.Empty;
                        this.chk_LH.Checked = false;
                    }
                    else
                    {
                        this.txt_AlarmDown1H.Text = Convert.ToString(this.CFFPar.DownLimitH[0]);
                    }
                    // A humidity alarm type of 0 shows as single, and any other value shows as
                    // cumulative.
                    this.cbo_AlarmTypeUp1H.Text = (this.CFFPar.AlarmUpTypeH == 0) ? Language.LNG_Single : Language.LNG_Cumulative;
                    this.cbo_AlarmTypeDown1H.Text = (this.CFFPar.AlarmDownTypeH == 0) ? Language.LNG_Single : Language.LNG_Cumulative;
                    this.cbo_AlarmDelayUpH1H.Text = Convert.ToString(this.CFFPar.DelayAlarmUpH / 3600);
                    this.cbo_AlarmDelayUpM1H.Text = Convert.ToString((this.CFFPar.DelayAlarmUpH % 3600) / 60);
                    this.cbo_AlarmDelayUpS1H.Text = Convert.ToString((this.CFFPar.DelayAlarmUpH % 3600) % 60);
                    this.cbo_AlarmDelayDownH1H.Text = Convert.ToString(this.CFFPar.DelayAlarmDownH / 3600);
                    this.cbo_AlarmDelayDownM1H.Text = Convert.ToString((this.CFFPar.DelayAlarmDownH % 3600) / 60);
                    this.cbo_AlarmDelayDownS1H.Text = Convert.ToString((this.CFFPar.DelayAlarmDownH % 3600) % 60);
                }
                else
                {
                    this.chk_HH.Checked = false;
                    this.chk_LH.Checked = false;
                    this.chk_HH.Enabled = false;
                    this.chk_LH.Enabled = false;
                }
            }
            else
            {
                // With no alarm mode, the limit boxes keep whatever they held. Only non-humidity
                // models have their humidity checkboxes cleared and disabled.
                this.rb_NoAlarm.Checked = true;
                if ((this.CFFPar.Model == "RC-51H") || (this.CFFPar.Model == "MSL-51H"))
                {
                }
                else
                {
                    this.chk_HH.Checked = false;
                    this.chk_LH.Checked = false;
                    this.chk_HH.Enabled = false;
                    this.chk_LH.Enabled = false;
                }
            }
            // The battery bar is txt_batteryForce drawn over txt_batteryBack. Full or unrecognised
            // text gives a full-width blue bar. Empty and warning both give a red bar a quarter as
            // wide, for example 20 pixels on an 80-pixel back.
            if (this.CFFPar.Battery == Language.LNG_Full)
            {
                this.txt_batteryForce.BackColor = Color.DodgerBlue;
                this.txt_batteryForce.Width = this.txt_batteryBack.Width;
                this.lb_BatteryV.ForeColor = Color.FromArgb(0xff, 0xff, 0x59, 0);
                this.lb_BatteryV.Text = this.CFFPar.Battery;
            }
            else if (this.CFFPar.Battery == Language.LNG_Empty)
            {
                this.txt_batteryForce.BackColor = Color.Red;
                this.txt_batteryForce.Width = this.txt_batteryBack.Width / 4;
                this.lb_BatteryV.ForeColor = Color.DodgerBlue;
                this.lb_BatteryV.Text = this.CFFPar.Battery;
            }
            else if (this.CFFPar.Battery == Language.LNG_Warring)
            {
                this.txt_batteryForce.BackColor = Color.Red;
                this.txt_batteryForce.Width = this.txt_batteryBack.Width / 4;
                this.lb_BatteryV.ForeColor = Color.DodgerBlue;
                this.lb_BatteryV.Text = this.CFFPar.Battery;
            }
            else
            {
                this.txt_batteryForce.BackColor = Color.DodgerBlue;
                this.txt_batteryForce.Width = this.txt_batteryBack.Width;
                this.lb_BatteryV.ForeColor = Color.DodgerBlue;
                this.lb_BatteryV.Text = this.CFFPar.Battery;
            }
            this.cbo_Language.Text = this.CFFPar.KeySpeed;
            // Focus goes to the serial box last, so the form opens ready to edit it.
            this.txt_Serial.Focus();
        }

        private void txt_Serial_Click(object sender, EventArgs e)
        {
            // Text is selected on the first click only. Later clicks place the caret until the box
            // loses focus and the flag is reset by txt_Password_Leave, its Leave handler too.
            if (!this.serialPasswordSelected)
            {
                this.serialPasswordSelected = true;
                this.txt_Serial.SelectAll();
            }
        }

        /// <summary>
        /// Lets through only ASCII letters, digits and backspace. Any other key is swallowed by
        /// setting Handled, so it never reaches the text box.
        /// </summary>
        private void txt_Serial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar < 'a') || (e.KeyChar > 'z')) && ((e.KeyChar < 'A') || (e.KeyChar > 'Z'))) && ((e.KeyChar < '0') || (e.KeyChar > '9'))) && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Uses the same filter as the serial box: ASCII letters, digits and backspace only.
        /// </summary>
        private void txt_trvalIDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((((e.KeyChar < 'a') || (e.KeyChar > 'z')) && ((e.KeyChar < 'A') || (e.KeyChar > 'Z'))) && ((e.KeyChar < '0') || (e.KeyChar > '9'))) && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Keeps the description within 100 bytes in the code page 0 encoding by turning the byte
        /// budget back into a character limit. With 10 characters that encode to 14 bytes,
        /// MaxLength becomes 100 - 14 + 10 = 96, which leaves room for 86 more single-byte
        /// characters. MaxLength limits typing, not text set from code.
        /// </summary>
        private void txt_lb_travelDSCV_TextChanged(object sender, EventArgs e)
        {
            byte[] bytes = Encoding.GetEncoding(0).GetBytes(this.txt_lb_travelDSCV.Text);
            this.txt_lb_travelDSCV.MaxLength = (100 - bytes.Length) + this.txt_lb_travelDSCV.Text.Length;
        }

        /// <summary>
        /// Selects the whole description on the first click after the box gains focus.
        /// txt_lb_travelDSCV_Leave clears the flag.
        /// </summary>
        private void txt_lb_travelDSCV_Click(object sender, EventArgs e)
        {
            if (!this.travelDscSelected)
            {
                this.travelDscSelected = true;
                this.txt_lb_travelDSCV.SelectAll();
            }
        }

        private void txt_lb_travelDSCV_Leave(object sender, EventArgs e)
        {
            this.travelDscSelected = false;
        }

        private void pic_Min_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Records where the mouse went down in client coordinates. FrmParamete_MouseMove uses this
        /// point as the grab offset when dragging the borderless form.
        /// </summary>
        private void FrmParamete_MouseDown(object sender, MouseEventArgs e)
        {
            this.downPoint.X = e.X;
            this.downPoint.Y = e.Y;
        }

        /// <summary>
        /// While the left button is held, the form moves by how far the pointer has travelled from
        /// the grab point. Pressed at (10, 10) and now at (15, 12), the form shifts 5 right and 2
        /// down, which keeps the grab point under the pointer.
        /// </summary>
        private void FrmParamete_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point point = new Point {
                    X = (base.Location.X + e.X) - this.downPoint.X,
                    Y = (base.Location.Y + e.Y) - this.downPoint.Y
                };
                base.Location = point;
            }
        }

        /// <summary>
        /// Uses the same first-click selection as the description box, reset by txt_trvalIDV_Leave.
        /// </summary>
        private void txt_trvalIDV_Click(object sender, EventArgs e)
        {
            if (!this.travelIdSelected)
            {
                this.travelIdSelected = true;
                this.txt_trvalIDV.SelectAll();
            }
        }

        private void txt_trvalIDV_Leave(object sender, EventArgs e)
        {
            this.travelIdSelected = false;
        }

        /// <summary>
        /// Refills the start-time boxes with the current time in the chosen zone and resets
        /// initialTime to the current UTC time. Indexes 0 to 12 add that many hours, and 13 to 23
        /// subtract 24 minus the index. For example, index 5 gives UTC+5 and index 20 gives UTC-4.
        /// </summary>
        private void cbo_TimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowRefreshStartTime)
            {
                DateTime time;
                this.initialTime = DateTime.UtcNow;
                if (this.cbo_TimeZone.SelectedIndex < 13)
                {
                    time = this.initialTime.AddHours(this.cbo_TimeZone.SelectedIndex);
                }
                else
                {
                    time = this.initialTime.Subtract(new TimeSpan((24 - this.cbo_TimeZone.SelectedIndex), 0, 0));
                }
                this.cbo_StartTimeY.Text = Convert.ToString(time.Year);
                this.cbo_StartTimeM.Text = Convert.ToString(time.Month);
                this.cbo_StartTimeD.Text = Convert.ToString(time.Day);
                this.cbo_StartTimeH.Text = Convert.ToString(time.Hour);
                this.cbo_StartTimeMin.Text = Convert.ToString(time.Minute);
                this.cbo_StartTimeS.Text = Convert.ToString(time.Second);
            }
        }

        /// <summary>
        /// Reapplies the current temperature unit whenever the probe mode changes.
        /// </summary>
        private void cbo_ProbeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChangeTemp(this.tempType);
        }

        /// <summary>
        /// Swapping between the pressed and released images gives the picture box a button-like
        /// press effect. The Back and Regulate pictures below work the same way.
        /// </summary>
        private void pic_Save_MouseDown(object sender, MouseEventArgs e)
        {
            this.pic_Save.Image = this.picSaveSource2;
        }

        private void pic_Save_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Save.Image = this.picSaveSource1;
        }

        private void pic_Back_MouseDown(object sender, MouseEventArgs e)
        {
            this.pic_Back.Image = this.picBackSource2;
        }

        private void pic_Back_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Back.Image = this.picBackSource1;
        }

        /// <summary>
        /// Builds a 64-byte report with a fixed 12-byte header, a checksum byte and zero padding,
        /// then writes it to the device. Any exception, including one from a null Comm.usbHid, is
        /// swallowed, so a failed write goes unreported.
        /// </summary>
        private void formatCommand()
        {
            try
            {
                byte[] writeBuffer = new byte[64];
                short check = 0;
                writeBuffer[0] = 0x33;
                writeBuffer[1] = 0xcc;
                writeBuffer[2] = 0;
                writeBuffer[3] = 13;
                writeBuffer[4] = 0xc0;
                writeBuffer[5] = 2;
                writeBuffer[6] = 0;
                writeBuffer[7] = 0;
                writeBuffer[8] = 0;
                writeBuffer[9] = 0;
                writeBuffer[10] = 1;
                writeBuffer[11] = 0;
                for (int i = 0; i < 12; i++)
                {
                    // The checksum is the sum of bytes 0 to 11 kept to its low 8 bits, because
                    // each partial sum is cast to byte. For example, bytes adding up to 300 give
                    // 44.
                    check = (byte)(check + writeBuffer[i]);
                }
                writeBuffer[12] = (byte)check;
                // A new byte array is already zeroed, so this loop only restates that bytes 13 to
                // 63 are zero.
                for (int j = 13; j < 64; j++)
                {
                    writeBuffer[j] = 0;
                }
                report report = new report(0, writeBuffer);
                // commandT names the command being written and is set before the write starts.
                this.commandT = "Format";
                Comm.usbHid.Write(report, "Format");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls the USB link. It creates the shared device object when there is none and
        /// subscribes Parameter_DataReceived once per creation. It connects when the search returns
        /// 1 or Communal.Up_Timer_Enable is set, and disposes the object when the search returns -1
        /// so that the next tick starts fresh. Exceptions are swallowed, so a failing tick leaves
        /// the timer running.
        /// </summary>
        private void tim_USB_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += new EventHandler<report>(this.Parameter_DataReceived);
                }
                int searchResult = Comm.usbHid.searchDevice();
                // The bitwise | evaluates both operands. The flag is cleared straight away, so a
                // set flag triggers only one connection attempt.
                if ((searchResult == 1) | Communal.Up_Timer_Enable)
                {
                    Communal.Up_Timer_Enable = false;
                    if (Comm.usbHid.CheckDevicePresent() == 1)
                    {
                        this.connectionDevice();
                    }
                    else if (Comm.usbHid.CheckDevicePresent() == 0)
                    {
                    }
                }
                else if (searchResult == -1)
                {
                    // Losing the device also withdraws RegulateAllow. Setting usbHid to null makes
                    // the next tick, and the null check in pic_Regulate_Click, treat the device as
                    // absent.
                    this.RegulateAllow = false;
                    Comm.usbHid.Dispose();
                    Comm.usbHid = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A shared CheckedChanged handler for the alarm-level checkboxes, chosen by control name;
        /// a name not listed does nothing. Turning a level on enables its limit, type and delay
        /// controls, and turning it off disables them.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box.Name != null)
            {
                switch (box.Name)
                {
                    case "chk_H3":
                        if (box.Checked)
                        {
                            this.txt_AlarmUp3.Enabled = true;
                            this.cbo_AlarmTypeUp3.Enabled = true;
                            this.cbo_AlarmDelayUpH3.Enabled = true;
                            this.cbo_AlarmDelayUpM3.Enabled = true;
                            this.cbo_AlarmDelayUpS3.Enabled = true;
                            // Level 4 can only be switched on while level 3 is on.
                            this.chk_H4.Enabled = true;
                        }
                        else
                        {
                            this.txt_AlarmUp3.Enabled = false;
                            this.cbo_AlarmTypeUp3.Enabled = false;
                            this.cbo_AlarmDelayUpH3.Enabled = false;
                            this.cbo_AlarmDelayUpM3.Enabled = false;
                            this.cbo_AlarmDelayUpS3.Enabled = false;
                            // Clearing chk_H4 raises this handler again for chk_H4, which disables
                            // the level 4 fields before the checkbox itself is disabled.
                            this.chk_H4.Checked = false;
                            this.chk_H4.Enabled = false;
                        }
                        return;

                    case "chk_L3":
                        if (box.Checked)
                        {
                            this.txt_AlarmDown3.Enabled = true;
                            this.cbo_AlarmTypeDown3.Enabled = true;
                            this.cbo_AlarmDelayDownH3.Enabled = true;
                            this.cbo_AlarmDelayDownM3.Enabled = true;
                            this.cbo_AlarmDelayDownS3.Enabled = true;
                        }
                        else
                        {
                            this.txt_AlarmDown3.Enabled = false;
                            this.cbo_AlarmTypeDown3.Enabled = false;
                            this.cbo_AlarmDelayDownH3.Enabled = false;
                            this.cbo_AlarmDelayDownM3.Enabled = false;
                            this.cbo_AlarmDelayDownS3.Enabled = false;
                        }
                        return;

                    case "chk_H4":
                        if (box.Checked)
                        {
                            this.txt_AlarmUp4.Enabled = true;
                            this.cbo_AlarmTypeUp4.Enabled = true;
                            this.cbo_AlarmDelayUpH4.Enabled = true;
                            this.cbo_AlarmDelayUpM4.Enabled = true;
                            this.cbo_AlarmDelayUpS4.Enabled = true;
                        }
                        else
                        {
                            this.txt_AlarmUp4.Enabled = false;
                            this.cbo_AlarmTypeUp4.Enabled = false;
                            this.cbo_AlarmDelayUpH4.Enabled = false;
                            this.cbo_AlarmDelayUpM4.Enabled = false;
                            this.cbo_AlarmDelayUpS4.Enabled = false;
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// Callback from the calibration dialog. It re-attaches the receive handler removed in
        /// pic_Regulate_Click, shows the returned offset and restarts USB polling. Assigning
        /// Num_RegulateT.Value throws if the offset lies outside the control's current Minimum and
        /// Maximum, in which case the timer is not restarted.
        /// </summary>
        private void regulateReturned(float returnRegulate)
        {
            Comm.usbHid.DataReceived += new EventHandler<report>(this.Parameter_DataReceived);
            Num_RegulateT.Value = (decimal)returnRegulate;
            tim_USB.Enabled = true;
        }
        private void pic_Regulate_MouseDown(object sender, MouseEventArgs e)
        {
            this.pic_Regulate.Image = Resources.Regulate2;
        }

        private void pic_Regulate_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Regulate.Image = Resources.Regulate1;
        }

        /// <summary>
        /// Switches the displayed unit and converts the calibration offset when the chosen unit
        /// differs from the device's TemType. When the units match, the stored CFFPar.RegulateT is
        /// restored instead. A converted value beyond the unit's range, ±5 for °C and ±10 for °F,
        /// is set to 0 rather than clamped.
        /// </summary>
        private void cbo_temType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception, such as a value outside Num_RegulateT's range, is swallowed and
            // leaves the control as it was.
            try
            {
                double offset;
                double converted;
                if (this.cbo_temType.SelectedIndex == 0)
                {
                    this.tempType = "°C";
                    this.ChangeTemp(this.tempType);
                    if (this.CFFPar.TemType == "°F")
                    {
                        offset = (double)this.Num_RegulateT.Value;
                        if (offset < 0.0)
                        {
                            converted = Math.Round(offset - 25.6, 1);
                            if (((decimal)converted) < -5M)
                            {
                                this.Num_RegulateT.Value = 0M;
                            }
                            else
                            {
                                this.Num_RegulateT.Value = (decimal)converted;
                            }
                        }
                        else
                        {
                            converted = Math.Round(offset, 1);
                            if (((decimal)converted) > 5M)
                            {
                                this.Num_RegulateT.Value = 0M;
                            }
                            else
                            {
                                this.Num_RegulateT.Value = (decimal)converted;
                            }
                        }
                        return;
                    }
                    this.Num_RegulateT.Value = (decimal)this.CFFPar.RegulateT;
                    return;
                }
                this.tempType = "°F";
                this.ChangeTemp(this.tempType);
                if (this.CFFPar.TemType == "°C")
                {
                    offset = (double)this.Num_RegulateT.Value;
                    if ((double)this.Num_RegulateT.Value < 0.0)
                    {
                        converted = Math.Round((offset - 25.6) / 0.5, 1);
                        if (((decimal)converted) < -10M)
                        {
                            this.Num_RegulateT.Value = 0M;
                        }
                        else
                        {
                            this.Num_RegulateT.Value = (decimal)converted;
                        }
                    }
                    else
                    {
                        // Going from °C to °F doubles a non-negative offset. For example, 2.5
                        // becomes 5.0, while 6 becomes 12, which is past 10 and so resets to 0.
                        converted = Math.Round(offset / 0.5, 1);
                        if (((decimal)converted) > 10M)
                        {
                            this.Num_RegulateT.Value = 0M;
                        }
                        else
                        {
                            this.Num_RegulateT.Value = (decimal)converted;
                        }
                    }
                }
                else
                {
                    this.Num_RegulateT.Value = (decimal)this.CFFPar.RegulateT;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the calibration dialog for the connected logger. It first checks the link and, for
        /// two models, that the device is not already recording, paused, stopped, in USB mode or in
        /// factory test.
        /// </summary>
        private void pic_Regulate_Click(object sender, EventArgs e)
        {
            Communal.RegulatPar par;
            Thread.Sleep(500);
            // No device object (tim_USB drops it while the logger is unplugged) or any presence
            // code other than 1 or 0 is treated as a communication error.
            if ((Comm.usbHid == null) || ((Comm.usbHid.CheckDevicePresent() != 1) && (Comm.usbHid.CheckDevicePresent() != 0)))
            {
                MessageBox.Show(Language.LNG_CommunicationError);
                return;
            }
            if (this.CFFPar != null)
            {
                if ((this.CFFPar.Model == "RC-18") || (this.CFFPar.Model == "LogEt 6"))
                {
                    if ((((this.CFFPar.StateText == Language.LNG_Recording) || (this.CFFPar.StateText == Language.LNG_Pause)) || (this.CFFPar.StateText == Language.LNG_Stop)) || ((this.CFFPar.StateText == Language.LNG_USB) || (this.CFFPar.StateText == Language.LNG_FactoryTest)))
                    {
                        MessageBox.Show(this.CFFPar.Model + " " + Language.LNG_AlreadyConfigured);
                        return;
                    }
                }
            }
            // The offset control's range and step follow the device unit: ±5 in steps of 0.1 for
            // °C (decimal 1 with scale 1), and ±10 in steps of 1 for °F. Setting cbo_temType
            // afterwards raises its change handler if the index changes, and because the units
            // then match, the handler restores Num_RegulateT to CFFPar.RegulateT.
            if (this.CFFPar != null)
            {
                if (this.CFFPar.TemType == "°C")
                {
                    this.Num_RegulateT.Maximum = new decimal(5);
                    this.Num_RegulateT.Minimum = new decimal(-5);
                    this.Num_RegulateT.Increment = new decimal(1, 0, 0, false, 1);
                    par.Unit = this.CFFPar.TemType;
                    this.cbo_temType.SelectedIndex = 0;
                }
                else if (this.CFFPar.TemType == "°F")
                {
                    this.Num_RegulateT.Maximum = new decimal(10);
                    this.Num_RegulateT.Minimum = new decimal(-10);
                    this.Num_RegulateT.Increment = new decimal(1);
                    par.Unit = this.CFFPar.TemType;
                    this.cbo_temType.SelectedIndex = 1;
                }
            }
            // par carries the range, step, current value and time-zone index into FrmRegulate.
            par.Unit = this.CFFPar.TemType;
            par.Max = this.Num_RegulateT.Maximum;
            par.Min = this.Num_RegulateT.Minimum;
            par.inc = this.Num_RegulateT.Increment;
            par.Value = this.Num_RegulateT.Value;
            par.timeZone = this.cbo_TimeZone.SelectedIndex;
            // The receive handler is detached and polling stops while the calibration dialog owns
            // the device. regulateReturned restores both afterwards.
            Comm.usbHid.DataReceived -= new EventHandler<report>(this.Parameter_DataReceived);
            FrmRegulate regulate = null;
            // Two models get the constructor without a humidity offset, and all others also
            // receive CFFPar.RegulateH.
            if ((this.CFFPar.Model == "RC-51") || (this.CFFPar.Model == "MSL-51"))
            {
                regulate = new FrmRegulate(par);
            }
            else
            {
                regulate = new FrmRegulate(par, this.CFFPar.RegulateH);
            }
            // frmRegReturn routes the dialog's result to regulateReturned, which undoes the
            // handler removal and the timer stop done here.
            regulate.frmRegReturn += new FrmRegulate.regulateReturn(this.regulateReturned);
            this.tim_USB.Enabled = false;
            regulate.StartPosition = FormStartPosition.CenterScreen;
            // Only an OK result copies the dialog's humidity offset back into CFFPar.
            if (regulate.ShowDialog() == DialogResult.OK)
            {
                this.CFFPar.RegulateH = regulate.RegulateH;
            }
            // A closed dialog is only hidden: disposing it stops its polling timer, which would
            // otherwise take the one-shot Up_Timer_Enable read meant for tim_USB.
            regulate.Dispose();
        }
    }
}
