/*
 * Moves the device settings on this form to and from .ecfg files and handles several smaller form
 * events. On export, the control values are copied into an ecfg.RcCfg, the user picks a path, and
 * dataElt.codeingEcfg writes the file. On import, dataElt.decodeEcfg reads a file and
 * assignmentFromRcCfg writes its fields back into the same controls. Both directions store
 * durations as colon-joined text and check-box states as "True"/"False" strings, so the two sides
 * must keep the same field-to-control mapping. The rest repaints group box borders, filters or
 * reformats typed input, keeps the two humidity alarm boxes in step and switches the interval
 * controls between two modes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RC
{
	public partial class FrmParamete : Form
	{
		/// <summary>
		/// Builds the configuration from the current control values before any dialog opens. Any
		/// exception while reading controls, such as a non-numeric start date field, ends in the
		/// same failure message as a failed write.
		/// </summary>
		private void pic_Export_Click(object sender, EventArgs e)
		{
			try
			{
				ecfg.RcCfg cfg = new ecfg.RcCfg();
				cfg.TravelID = this.txt_trvalIDV.Text.Trim();
				cfg.TravelDSC = this.txt_lb_travelDSCV.Text.Trim();
                // The interval is stored as "H:M:S" from three combo boxes, which is the format
                // assignmentFromRcCfg splits on the first and last colon. For example, 1, 30 and 5
                // become "1:30:5".
                cfg.Interval = this.cbo_IntervalH.Text + ":" + this.cbo_IntervalMin.Text + ":" + this.cbo_IntervalS.Text;
				cfg.ProbeType = this.cbo_ProbeMode.SelectedIndex;
				cfg.PasswordAllow = this.cbo_Password.SelectedIndex;
				cfg.Password = this.txt_Password.Text.Trim();
				cfg.StartMode = this.cbo_StartMode.SelectedIndex;
				// The start delay has only two parts, "H:M", so import reads the minutes as
				// everything after the single colon.
				cfg.StartDelay = this.cbo_StartDelayH.Text + ":" + this.cbo_StartDelayM.Text;
				// Convert.ToInt16 throws on empty or non-numeric text, and the DateTime
				// constructor throws on an impossible date such as 2/30. Either way the catch
				// block below reports failure and nothing is saved.
				DateTime dt = new DateTime(Convert.ToInt16(cbo_StartTimeY.Text), Convert.ToInt16(cbo_StartTimeM.Text), Convert.ToInt16(cbo_StartTimeD.Text), Convert.ToInt16(cbo_StartTimeH.Text), Convert.ToInt16(cbo_StartTimeMin.Text), Convert.ToInt16(cbo_StartTimeS.Text));
				cfg.StartTime = dt;
				cfg.MultipleStartAllow = this.cbo_ContionousWork.SelectedIndex;
                cfg.PauseAllow = this.cbo_PauseAllow.SelectedIndex;   //暂停功能
				cfg.TemporaryPDF = this.cbo_PDF.SelectedIndex;
				cfg.TimeZone = this.cbo_TimeZone.Text.Trim();
				cfg.DisplayTime = this.cbo_DisplayTime.SelectedIndex;
				// StopSet slots 0, 1 and 2 hold the manual, software and timing stop options as 1
				// or 0; import reads them back in the same order.
				cfg.StopSet[0] = this.chkManual.Checked ? 1 : 0;
				cfg.StopSet[1] = this.chkSoftware.Checked ? 1 : 0;
				cfg.StopSet[2] = this.chkTiming.Checked ? 1 : 0;
				cfg.BufferRing = this.cboBufferRing.SelectedIndex;
                cfg.PdfLanguage = this.cbo_Language.SelectedIndex;   //PDF语言
				// Any index other than 0 is stored as "F"; import maps anything other than "C"
				// back to index 1.
				if (cbo_temType.SelectedIndex == 0)  //C
				{
					cfg.TemeratureUnit = "C";
				}
				else //F
				{
					cfg.TemeratureUnit = "F";
				}
                cfg.Regulate = this.Num_RegulateT.Value.ToString(); //温度校正

				// With alarms off, every limit is written as "300", every type as 0, every delay
				// as empty and every check flag as "False". This way the file still carries every
				// alarm field.
				if (rb_NoAlarm.Checked)
				{
					cfg.AlarmMode = 0;
					cfg.AlarmValueUp1 = "300";
					cfg.AlarmValueUp2 = "300";
					cfg.AlarmValueUp3 = "300";
					cfg.AlarmValueDown1 = "300";
					cfg.AlarmValueDown2 = "300";
					cfg.AlarmTypeUp1 = 0;
					cfg.AlarmTypeUp2 = 0;
					cfg.AlarmTypeUp3 = 0;
					cfg.AlarmTypeDown1 = 0;
					cfg.AlarmTypeDown2 = 0;
					cfg.AlarmDelayUp1 = string.Empty;
					cfg.AlarmDelayUp2 = string.Empty;
					cfg.AlarmDelayUp3 = string.Empty;
					cfg.AlarmDelayDown1 = string.Empty;
					cfg.AlarmDelayDown2 = string.Empty;
					cfg.AlarmCheckH1 = "False";
					cfg.AlarmCheckH2 = "False";
					cfg.AlarmCheckH3 = "False";
					cfg.AlarmCheckL1 = "False";
					cfg.AlarmCheckL2 = "False";

					//增加湿度报警选项
					cfg.AlarmValueUp1H = "300";
					cfg.AlarmValueDown1H = "300";
					cfg.AlarmTypeUp1H = 0;
					cfg.AlarmTypeDown1H = 0;
					cfg.AlarmDelayUp1H = string.Empty;
					cfg.AlarmDelayDown1H = string.Empty;
					cfg.AlarmCheckHH = "False";
					cfg.AlarmCheckLH = "False";
				}
				else
				{
					// Mode 2 stands for the multiple-alarm layout. The stored slots Up1–Up3 and
					// Down1–Down2 are fed from the controls numbered 2–4 and 2–3, and import
					// follows the same shifted mapping.
					cfg.AlarmMode = 2;
					cfg.AlarmValueUp1 = this.txt_AlarmUp2.Text.Trim();
					cfg.AlarmValueUp2 = this.txt_AlarmUp3.Text.Trim();
					cfg.AlarmValueUp3 = this.txt_AlarmUp4.Text.Trim();
					cfg.AlarmValueDown1 = this.txt_AlarmDown2.Text.Trim();
					cfg.AlarmValueDown2 = this.txt_AlarmDown3.Text.Trim();
					cfg.AlarmTypeUp1 = this.cbo_AlarmTypeUp2.SelectedIndex;
					cfg.AlarmTypeUp2 = this.cbo_AlarmTypeUp3.SelectedIndex;
					cfg.AlarmTypeUp3 = this.cbo_AlarmTypeUp4.SelectedIndex;
					cfg.AlarmTypeDown1 = this.cbo_AlarmTypeDown2.SelectedIndex;
					cfg.AlarmTypeDown2 = this.cbo_AlarmTypeDown3.SelectedIndex;
					cfg.AlarmDelayUp1 = this.cbo_AlarmDelayUpH2.Text.Trim() + ":" + this.cbo_AlarmDelayUpM2.Text.Trim() + ":" + this.cbo_AlarmDelayUpS2.Text.Trim();
					cfg.AlarmDelayUp2 = this.cbo_AlarmDelayUpH3.Text.Trim() + ":" + this.cbo_AlarmDelayUpM3.Text.Trim() + ":" + this.cbo_AlarmDelayUpS3.Text.Trim();
					cfg.AlarmDelayUp3 = this.cbo_AlarmDelayUpH4.Text.Trim() + ":" + this.cbo_AlarmDelayUpM4.Text.Trim() + ":" + this.cbo_AlarmDelayUpS4.Text.Trim();
					cfg.AlarmDelayDown1 = this.cbo_AlarmDelayDownH2.Text.Trim() + ":" + this.cbo_AlarmDelayDownM2.Text.Trim() + ":" + this.cbo_AlarmDelayDownS2.Text.Trim();
					cfg.AlarmDelayDown2 = this.cbo_AlarmDelayDownH3.Text.Trim() + ":" + this.cbo_AlarmDelayDownM3.Text.Trim() + ":" + this.cbo_AlarmDelayDownS3.Text.Trim();
					// The first upper and lower limits are always active in this layout, so their
					// flags are written as "False". Import loads those two limits whatever the
					// flags say.
					cfg.AlarmCheckH1 = "False";
					// bool.ToString() yields "True" or "False", the exact text that import
					// compares against.
					cfg.AlarmCheckH2 = chk_H3.Checked.ToString();
					cfg.AlarmCheckH3 = chk_H4.Checked.ToString();
					cfg.AlarmCheckL1 = "False";
					cfg.AlarmCheckL2 = chk_L3.Checked.ToString();

					cfg.AlarmValueUp1H = this.txt_AlarmUp1H.Text.Trim();
					cfg.AlarmValueDown1H = this.txt_AlarmDown1H.Text.Trim();
					cfg.AlarmTypeUp1H = this.cbo_AlarmTypeUp1H.SelectedIndex;
					cfg.AlarmTypeDown1H = this.cbo_AlarmTypeDown1H.SelectedIndex;
					cfg.AlarmDelayUp1H = this.cbo_AlarmDelayUpH1H.Text.Trim() + ":" + this.cbo_AlarmDelayUpM1H.Text.Trim() + ":" + this.cbo_AlarmDelayUpS1H.Text.Trim();
					cfg.AlarmDelayDown1H = this.cbo_AlarmDelayDownH1H.Text.Trim() + ":" + this.cbo_AlarmDelayDownM1H.Text.Trim() + ":" + this.cbo_AlarmDelayDownS1H.Text.Trim();
					cfg.AlarmCheckHH = chk_HH.Checked.ToString();
					cfg.AlarmCheckLH = chk_LH.Checked.ToString();
				}

				SaveFileDialog sd = new SaveFileDialog();
				sd.Filter = "File(*.ecfg)|*.ecfg";
				// If the dialog is cancelled, nothing is written and no message is shown.
				if (sd.ShowDialog() == DialogResult.OK)
				{
					// codeingEcfg reports success as a bool, so a failed write and a thrown
					// exception both end in the same failure message.
					if (dataElt.codeingEcfg(sd.FileName, cfg))
					{
						MessageBox.Show(Language.LNG_Export + " " + Language.LNG_Success);
					}
					else
					{
						MessageBox.Show(Language.LNG_Export + " " + Language.LNG_Fail);
					}
				}

			}
			catch (Exception)
			{
				MessageBox.Show(Language.LNG_Export + " " + Language.LNG_Fail);
			}
		}

		/// <summary>
		/// A null result from decodeEcfg counts as a failed import. An exception inside
		/// assignmentFromRcCfg is also reported as failure, but controls set before the throw keep
		/// their new values.
		/// </summary>
		private void pic_Insert_Click(object sender, EventArgs e)
		{
			try
			{
                // This instance is replaced by the decoded result whenever a file is chosen.
                ecfg.RcCfg cfg = new ecfg.RcCfg();
				OpenFileDialog ofDialog = new OpenFileDialog();
				ofDialog.Filter = "File(*.ecfg)|*.ecfg";
				if (ofDialog.ShowDialog() == DialogResult.OK)
				{
					cfg = dataElt.decodeEcfg(ofDialog.FileName);
					if (cfg != null)
					{
						assignmentFromRcCfg(cfg);
						MessageBox.Show(Language.LNG_Insert + " " + Language.LNG_Success);
					}
					else
					{
						MessageBox.Show(Language.LNG_Insert + " " + Language.LNG_Fail);
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Language.LNG_Insert + " " + Language.LNG_Fail);
			}


		}

		/// <summary>
		/// Writes every field of cfg into the form controls, in the reverse of the mapping
		/// pic_Export_Click uses. Setting ComboBox.SelectedIndex or NumericUpDown.Value out of
		/// range throws ArgumentOutOfRangeException, and that propagates to the caller.
		/// </summary>
		private void assignmentFromRcCfg(ecfg.RcCfg cfg)
		{
			this.txt_trvalIDV.Text = cfg.TravelID.Trim();
			this.txt_lb_travelDSCV.Text = cfg.TravelDSC.Trim();
            // The hours are the text before the first colon. If the colon is missing, IndexOf
            // returns -1 and Substring throws, which aborts the rest of the import.
            this.cbo_IntervalH.Text = cfg.Interval.Substring(0, cfg.Interval.IndexOf(":"));
            // The minutes lie between the first and last colon. For "01:30:05", IndexOf is 2 and
            // LastIndexOf is 5, so Substring(3, 5-2-1=2) gives "30".
            this.cbo_IntervalMin.Text = cfg.Interval.Substring(cfg.Interval.IndexOf(":") + 1, cfg.Interval.LastIndexOf(":") - cfg.Interval.IndexOf(":") - 1);
            // The seconds follow the last colon. For "01:30:05" (length 8), Substring(6, 8-5-1=2)
            // gives "05".
            this.cbo_IntervalS.Text = cfg.Interval.Substring(cfg.Interval.LastIndexOf(":") + 1, cfg.Interval.Length - cfg.Interval.LastIndexOf(":") - 1);
			this.cbo_ProbeMode.SelectedIndex = cfg.ProbeType;
			this.cbo_Password.SelectedIndex = cfg.PasswordAllow;
			this.txt_Password.Text = cfg.Password.Trim();
			this.cbo_StartMode.SelectedIndex = cfg.StartMode;
            this.cbo_StartDelayH.Text = cfg.StartDelay.Substring(0, cfg.StartDelay.IndexOf(":"));
            // With one colon the first and last colon match, so this takes the remainder. For
            // "02:15", Substring(3, 5-2-1=2) gives "15".
            this.cbo_StartDelayM.Text = cfg.StartDelay.Substring(cfg.StartDelay.IndexOf(":") + 1, cfg.StartDelay.Length - cfg.StartDelay.LastIndexOf(":") - 1);
			this.cbo_TimeZone.Text = cfg.TimeZone.Trim();
			if (cfg.TemeratureUnit.Trim() == "C")
			{
				cbo_temType.SelectedIndex = 0;
			}
			else
			{
				cbo_temType.SelectedIndex = 1;
			}
			this.cbo_StartTimeY.Text = cfg.StartTime.Year.ToString();
			this.cbo_StartTimeM.Text = cfg.StartTime.Month.ToString();
			this.cbo_StartTimeD.Text = cfg.StartTime.Day.ToString();
			this.cbo_StartTimeH.Text = cfg.StartTime.Hour.ToString();
			this.cbo_StartTimeMin.Text = cfg.StartTime.Minute.ToString();
			this.cbo_StartTimeS.Text = cfg.StartTime.Second.ToString();
			this.cbo_ContionousWork.SelectedIndex = cfg.MultipleStartAllow;
            // cfg.PauseAllow is not read here; the pause selector is always set to its first entry
            // on import.
            this.cbo_PauseAllow.SelectedIndex = 0;  //暂停功能
			this.cbo_PDF.SelectedIndex = cfg.TemporaryPDF;
			this.cbo_DisplayTime.SelectedIndex = cfg.DisplayTime;
			// Only the value 1 checks a stop option; any other stored value leaves it unchecked.
			this.chkManual.Checked = cfg.StopSet[0] == 1 ? true : false;
			this.chkSoftware.Checked = cfg.StopSet[1] == 1 ? true : false;
			this.chkTiming.Checked = cfg.StopSet[2] == 1 ? true : false;
			this.cboBufferRing.SelectedIndex = cfg.BufferRing;
            // Convert.ToDecimal parses with the current culture, and a value outside the control's
            // Minimum/Maximum throws.
            this.Num_RegulateT.Value = Convert.ToDecimal(cfg.Regulate);
            this.cbo_Language.SelectedIndex = Convert.ToInt32(cfg.PdfLanguage);   //PDF语言
			// In mode 0 only the no-alarm button is set. The alarm text boxes and combos keep
			// whatever they held before.
			if (cfg.AlarmMode == 0)
			{
				this.rb_NoAlarm.Checked = true;
			}
			else
			{
				this.rb_MultipleAlarm.Checked = true;
				// The first upper limit is loaded without checking a flag, because export writes
				// its flag as "False" even when the limit is active.
				this.txt_AlarmUp2.Text = cfg.AlarmValueUp1.Trim();
				this.cbo_AlarmTypeUp2.SelectedIndex = cfg.AlarmTypeUp1;
				this.cbo_AlarmDelayUpH2.Text = cfg.AlarmDelayUp1.Substring(0, cfg.AlarmDelayUp1.IndexOf(":"));
                this.cbo_AlarmDelayUpM2.Text = cfg.AlarmDelayUp1.Substring(cfg.AlarmDelayUp1.IndexOf(":") + 1, cfg.AlarmDelayUp1.LastIndexOf(":") - cfg.AlarmDelayUp1.IndexOf(":") - 1);
                this.cbo_AlarmDelayUpS2.Text = cfg.AlarmDelayUp1.Substring(cfg.AlarmDelayUp1.LastIndexOf(":") + 1, cfg.AlarmDelayUp1.Length - cfg.AlarmDelayUp1.LastIndexOf(":") - 1);
				// Optional limits are loaded only when their stored flag is exactly "True".
				// Otherwise the box is unchecked and the matching fields are left as they were.
				if (cfg.AlarmCheckH2.ToString() == "True")
				{
					chk_H3.Checked = true;
					this.txt_AlarmUp3.Text = cfg.AlarmValueUp2.Trim();
					this.cbo_AlarmTypeUp3.SelectedIndex = cfg.AlarmTypeUp2;
					this.cbo_AlarmDelayUpH3.Text = cfg.AlarmDelayUp2.Substring(0, cfg.AlarmDelayUp2.IndexOf(":"));
                    this.cbo_AlarmDelayUpM3.Text = cfg.AlarmDelayUp2.Substring(cfg.AlarmDelayUp2.IndexOf(":") + 1, cfg.AlarmDelayUp2.LastIndexOf(":") - cfg.AlarmDelayUp2.IndexOf(":") - 1);
                    this.cbo_AlarmDelayUpS3.Text = cfg.AlarmDelayUp2.Substring(cfg.AlarmDelayUp2.LastIndexOf(":") + 1, cfg.AlarmDelayUp2.Length - cfg.AlarmDelayUp2.LastIndexOf(":") - 1);
				}
				else
				{
					chk_H3.Checked = false;
				}
				if (cfg.AlarmCheckH3.ToString() == "True")
				{
					chk_H4.Checked = true;
					this.txt_AlarmUp4.Text = cfg.AlarmValueUp3.Trim();
					this.cbo_AlarmTypeUp4.SelectedIndex = cfg.AlarmTypeUp3;
					this.cbo_AlarmDelayUpH4.Text = cfg.AlarmDelayUp3.Substring(0, cfg.AlarmDelayUp3.IndexOf(":"));
                    this.cbo_AlarmDelayUpM4.Text = cfg.AlarmDelayUp3.Substring(cfg.AlarmDelayUp3.IndexOf(":") + 1, cfg.AlarmDelayUp3.LastIndexOf(":") - cfg.AlarmDelayUp3.IndexOf(":") - 1);
                    this.cbo_AlarmDelayUpS4.Text = cfg.AlarmDelayUp3.Substring(cfg.AlarmDelayUp3.LastIndexOf(":") + 1, cfg.AlarmDelayUp3.Length - cfg.AlarmDelayUp3.LastIndexOf(":") - 1);
				}
				else
				{
					chk_H4.Checked = false;
				}
				// Like the first upper limit, the first lower limit is always loaded in
				// multiple-alarm mode.
				this.txt_AlarmDown2.Text = cfg.AlarmValueDown1.Trim();
				this.cbo_AlarmTypeDown2.SelectedIndex = cfg.AlarmTypeDown1;
				this.cbo_AlarmDelayDownH2.Text = cfg.AlarmDelayDown1.Substring(0, cfg.AlarmDelayDown1.IndexOf(":"));
                this.cbo_AlarmDelayDownM2.Text = cfg.AlarmDelayDown1.Substring(cfg.AlarmDelayDown1.IndexOf(":") + 1, cfg.AlarmDelayDown1.LastIndexOf(":") - cfg.AlarmDelayDown1.IndexOf(":") - 1);
                this.cbo_AlarmDelayDownS2.Text = cfg.AlarmDelayDown1.Substring(cfg.AlarmDelayDown1.LastIndexOf(":") + 1, cfg.AlarmDelayDown1.Length - cfg.AlarmDelayDown1.LastIndexOf(":") - 1);
				if (cfg.AlarmCheckL2.Trim() == "True")
				{
					chk_L3.Checked = true;
					this.txt_AlarmDown3.Text = cfg.AlarmValueDown2.Trim();
					this.cbo_AlarmTypeDown3.SelectedIndex = cfg.AlarmTypeDown2;
					this.cbo_AlarmDelayDownH3.Text = cfg.AlarmDelayDown2.Substring(0, cfg.AlarmDelayDown2.IndexOf(":"));
                    this.cbo_AlarmDelayDownM3.Text = cfg.AlarmDelayDown2.Substring(cfg.AlarmDelayDown2.IndexOf(":") + 1, cfg.AlarmDelayDown2.LastIndexOf(":") - cfg.AlarmDelayDown2.IndexOf(":") - 1);
                    this.cbo_AlarmDelayDownS3.Text = cfg.AlarmDelayDown2.Substring(cfg.AlarmDelayDown2.LastIndexOf(":") + 1, cfg.AlarmDelayDown2.Length - cfg.AlarmDelayDown2.LastIndexOf(":") - 1);
				}
				else
				{
					chk_L3.Checked = false;
				}

				//导入湿度
				if (cfg.AlarmCheckLH.Trim() == "True")
				{
					chk_LH.Checked = true;
					this.txt_AlarmDown1H.Text = cfg.AlarmValueDown1H.Trim();
					this.cbo_AlarmTypeDown1H.SelectedIndex = cfg.AlarmTypeDown1H;
					this.cbo_AlarmDelayDownH1H.Text = cfg.AlarmDelayDown1H.Substring(0, cfg.AlarmDelayDown1H.IndexOf(":"));
                    this.cbo_AlarmDelayDownM1H.Text = cfg.AlarmDelayDown1H.Substring(cfg.AlarmDelayDown1H.IndexOf(":") + 1, cfg.AlarmDelayDown1H.LastIndexOf(":") - cfg.AlarmDelayDown1H.IndexOf(":") - 1);
                    this.cbo_AlarmDelayDownS1H.Text = cfg.AlarmDelayDown1H.Substring(cfg.AlarmDelayDown1H.LastIndexOf(":") + 1, cfg.AlarmDelayDown1H.Length - cfg.AlarmDelayDown1H.LastIndexOf(":") - 1);
				}
				else
				{
					chk_LH.Checked = false;
				}
				if (cfg.AlarmCheckHH.Trim() == "True")
				{
					chk_HH.Checked = true;
					this.txt_AlarmUp1H.Text = cfg.AlarmValueUp1H.Trim();
					this.cbo_AlarmTypeUp1H.SelectedIndex = cfg.AlarmTypeUp1H;
					this.cbo_AlarmDelayUpH1H.Text = cfg.AlarmDelayUp1H.Substring(0, cfg.AlarmDelayUp1H.IndexOf(":"));
                    this.cbo_AlarmDelayUpM1H.Text = cfg.AlarmDelayUp1H.Substring(cfg.AlarmDelayUp1H.IndexOf(":") + 1, cfg.AlarmDelayUp1H.LastIndexOf(":") - cfg.AlarmDelayUp1H.IndexOf(":") - 1);
                    this.cbo_AlarmDelayUpS1H.Text = cfg.AlarmDelayUp1H.Substring(cfg.AlarmDelayUp1H.LastIndexOf(":") + 1, cfg.AlarmDelayUp1H.Length - cfg.AlarmDelayUp1H.LastIndexOf(":") - 1);
				}
				else
				{
					chk_HH.Checked = false;
				}
			}

		}

        /// <summary>
        /// The pressed image is shown while the mouse button is held and the normal image comes
        /// back on release; the insert button below works the same way.
        /// </summary>
        private void pic_Export_MouseDown(object sender, MouseEventArgs e)
        {
            this.pic_Export.Image = picExportSource2;
        }

        private void pic_Export_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Export.Image = picExportSource1;
        }

        private void pic_Insert_MouseDown(object sender, MouseEventArgs e)
        {
            this.pic_Insert.Image = picInsertSource2;
        }

        private void pic_Insert_MouseUp(object sender, MouseEventArgs e)
        {
            this.pic_Insert.Image = picInsertSource1;
        }

        /// <summary>
        /// Clears the group box and draws its own 2-pixel DimGray border at y=7. The top line is
        /// split into a stub from x=1 to 8 and a segment starting at the caption's measured width
        /// plus 8, which leaves a gap for the caption text.
        /// </summary>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.groupBox1.BackColor);
            using (Pen pen = new Pen(Color.DimGray, 2))
            {
                e.Graphics.DrawLine(pen, 1, 7, 8, 7);
                // The gap width follows the caption text and font, so a longer caption pushes the
                // right segment further along.
                e.Graphics.DrawLine(pen, e.Graphics.MeasureString(this.groupBox1.Text, groupBox1.Font).Width + 8, 7, groupBox1.Width - 2, 7);

                e.Graphics.DrawLine(pen, 1, 7, 1, groupBox1.Height - 2);
                e.Graphics.DrawLine(pen, 1, groupBox1.Height - 2, groupBox1.Width - 2, groupBox1.Height - 2);
                e.Graphics.DrawLine(pen, groupBox1.Width - 2, 7, groupBox1.Width - 2, groupBox1.Height - 2);
            }
        }

        /// <summary>
        /// Uses the same border drawing as groupBox1_Paint, applied to the alarm group box.
        /// </summary>
        private void gbx_Alarm2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.gbx_Alarm2.BackColor);
            using (Pen pen = new Pen(Color.DimGray, 2))
            {
                e.Graphics.DrawLine(pen, 1, 7, 8, 7);
                e.Graphics.DrawLine(pen, e.Graphics.MeasureString(this.gbx_Alarm2.Text, gbx_Alarm2.Font).Width + 8, 7, gbx_Alarm2.Width - 2, 7);

                e.Graphics.DrawLine(pen, 1, 7, 1, gbx_Alarm2.Height - 2);
                e.Graphics.DrawLine(pen, 1, gbx_Alarm2.Height - 2, gbx_Alarm2.Width - 2, gbx_Alarm2.Height - 2);
                e.Graphics.DrawLine(pen, gbx_Alarm2.Width - 2, 7, gbx_Alarm2.Width - 2, gbx_Alarm2.Height - 2);
            }
        }

        /// <summary>
        /// Only ASCII letters, digits, space and backspace (char 8) pass through. Setting Handled
        /// to true drops any other key, including accented letters and punctuation.
        /// </summary>
        private void txt_lb_travelDSCV_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入框是否为可用字符，否则屏蔽按键操作
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == ' ')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the humidity high and low boxes in the same state and enables or disables all ten
        /// humidity alarm controls together. Setting chk_LH raises its handler, which sets chk_HH
        /// to the value it already has. No further CheckedChanged event follows, so the pair
        /// settles after one bounce.
        /// </summary>
        private void chk_HH_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_HH.Checked)
            {
                chk_LH.Checked = true;

                txt_AlarmUp1H.Enabled = true;
                cbo_AlarmTypeUp1H.Enabled = true;
                cbo_AlarmDelayUpH1H.Enabled = true;
                cbo_AlarmDelayUpM1H.Enabled = true;
                cbo_AlarmDelayUpS1H.Enabled = true;

                txt_AlarmDown1H.Enabled = true;
                cbo_AlarmTypeDown1H.Enabled = true;
                cbo_AlarmDelayDownH1H.Enabled = true;
                cbo_AlarmDelayDownM1H.Enabled = true;
                cbo_AlarmDelayDownS1H.Enabled = true;
            }

            if (!chk_HH.Checked)
            {
                chk_LH.Checked = false;

                txt_AlarmUp1H.Enabled = false;
                cbo_AlarmTypeUp1H.Enabled = false;
                cbo_AlarmDelayUpH1H.Enabled = false;
                cbo_AlarmDelayUpM1H.Enabled = false;
                cbo_AlarmDelayUpS1H.Enabled = false;

                txt_AlarmDown1H.Enabled = false;
                cbo_AlarmTypeDown1H.Enabled = false;
                cbo_AlarmDelayDownH1H.Enabled = false;
                cbo_AlarmDelayDownM1H.Enabled = false;
                cbo_AlarmDelayDownS1H.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of chk_HH_CheckedChanged: whichever box changes, both end up with the same state
        /// and the same controls enabled.
        /// </summary>
        private void chk_LH_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_LH.Checked)
            {
                chk_HH.Checked = true;

                txt_AlarmUp1H.Enabled = true;
                cbo_AlarmTypeUp1H.Enabled = true;
                cbo_AlarmDelayUpH1H.Enabled = true;
                cbo_AlarmDelayUpM1H.Enabled = true;
                cbo_AlarmDelayUpS1H.Enabled = true;

                txt_AlarmDown1H.Enabled = true;
                cbo_AlarmTypeDown1H.Enabled = true;
                cbo_AlarmDelayDownH1H.Enabled = true;
                cbo_AlarmDelayDownM1H.Enabled = true;
                cbo_AlarmDelayDownS1H.Enabled = true;
            }

            if (!chk_LH.Checked)
            {
                chk_HH.Checked = false;

                txt_AlarmUp1H.Enabled = false;
                cbo_AlarmTypeUp1H.Enabled = false;
                cbo_AlarmDelayUpH1H.Enabled = false;
                cbo_AlarmDelayUpM1H.Enabled = false;
                cbo_AlarmDelayUpS1H.Enabled = false;

                txt_AlarmDown1H.Enabled = false;
                cbo_AlarmTypeDown1H.Enabled = false;
                cbo_AlarmDelayDownH1H.Enabled = false;
                cbo_AlarmDelayDownM1H.Enabled = false;
                cbo_AlarmDelayDownS1H.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true if any visible stop option is checked. If none is, it returns false only
        /// when cboBufferRing is at index 1. For example, with nothing checked, index 0 gives true
        /// and index 1 gives false.
        /// </summary>
        private bool FlagStopSet()
        {
            bool flag = false;
            int iFlag = 0;
            // As a side effect, each hidden stop option is forced unchecked, so later reads of the
            // check boxes never count a hidden option.
            if (this.chkManual.Visible)
            {
                if (this.chkManual.Checked) iFlag++;
            }
            else
            {
                this.chkManual.Checked = false;
            }

            if (this.chkSoftware.Visible)
            {
                if (this.chkSoftware.Checked) iFlag++;
            }
            else
            {
                this.chkSoftware.Checked = false;
            }

            if (this.chkTiming.Visible)
            {
                if (this.chkTiming.Checked) iFlag++;
            }
            else
            {
                this.chkTiming.Checked = false;
            }

            if (iFlag > 0)
                flag = true;
            else
            {
                if (this.cboBufferRing.SelectedIndex == 1)
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// When the text has a decimal point, it is rounded to one decimal place. For example,
        /// "25.46" becomes "25.5" and "25." becomes "25.0". Text without a point is left as typed,
        /// and a parse failure is ignored, so the text stays unchanged.
        /// </summary>
        private void txt_AlarmUp4_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            try
            {
                if (txt.Text.Contains("."))
                {
                    // Convert.ToSingle parses using the current culture's number format.
                    float fDot = Convert.ToSingle(txt.Text.Trim());
                    string str = fDot.ToString("0.0");
                    txt.Text = str;
                }
            }
            catch { }
        }

        /// <summary>
        /// Cuts the text at the first decimal point, keeping whole numbers only. For example,
        /// "55.7" becomes "55" and ".5" becomes an empty string.
        /// </summary>
        private void txt_AlarmUp1H_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            try
            {
                if (txt.Text.Contains("."))
                {
                    txt.Text = txt.Text.Remove(txt.Text.IndexOf("."));
                }
            }
            catch { }
        }

        private void cbo_IntervalS_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Focus() returns true when the box takes focus, and then PasswordChar '\0' shows the
        /// typed characters in plain text.
        /// </summary>
        private void txt_Password_TextChanged(object sender, EventArgs e)
        {
            if (this.txt_Password.Focus()) this.txt_Password.PasswordChar = '\0';
        }

        private void lb_ProbeMode_Click(object sender, EventArgs e)
        {

        }

        private void lb_temType_Click(object sender, EventArgs e)
        {

        }

        private void lblBufferRing_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When checked, shows cboCycle and label7 and hides the seconds field, txt_CycelValue and
        /// label35. For every model except RC-18 and RC-19, and except RC-51 on firmware "1.0" or
        /// "0.0", it also disables the buffer ring selector and forces it to index 0.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton2.Checked)
            {
                this.txt_CycelValue.Visible = false;
                this.cboCycle.Visible = true;
                this.label7.Visible = true;
                this.cbo_IntervalS.Visible = false;
                this.label35.Visible = false;
                if (CFFPar.Model == "RC-18" || CFFPar.Model == "RC-19")
                {
                }
                else
                {
                    if (CFFPar.Model == "RC-51" && (CFFPar.FirmVersion == "1.0" || CFFPar.FirmVersion == "0.0"))
                    {

                    }
                    else
                    {
                        this.cboBufferRing.Enabled = false;
                        this.cboBufferRing.SelectedIndex = 0;
                        this.lblBufferRing.Enabled = false;
                    }
                }
            }
            else
            {
                if (CFFPar.Model == "RC-18" || CFFPar.Model == "RC-19")
                {
                }
                else
                {
                    if (CFFPar.Model == "RC-51" && (CFFPar.FirmVersion == "1.0" || CFFPar.FirmVersion == "0.0"))
                    {
                    }
                    else
                    {
                        this.cboBufferRing.Enabled = true;
                        this.lblBufferRing.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Restores txt_CycelValue, the seconds field and label35, and hides the cycle combo.
        /// Nothing happens when this button is unchecked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked)
            {
                this.txt_CycelValue.Visible = true;
                this.cboCycle.Visible = false;
                this.label7.Visible = false;
                this.cbo_IntervalS.Visible = true;
                this.label35.Visible = true;
            }
        }
	}

}
