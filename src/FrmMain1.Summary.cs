/*
 * Fills the main form's summary area from the records held in Communal.DicInformation, and its
 * output depends on how many records there are. With no records it only resets the status picture.
 * With exactly one record it writes that record's marks, statistics, times, settings and alarm
 * table into the form's labels. With several records it leaves the labels to the grid and calls
 * DgvColumAssign for the chosen key. FrmQuery.dtStart is read throughout and decides whether the
 * Record_ figures or the DT_ figures of the record are shown. Communal.RCParUpLoad is read only to
 * hide the buffer-ring labels.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MarkControl;
namespace RC
{
	public partial class FrmMain1 : Form
	{
		/// <summary>
		/// Refreshes the summary panel for the record under key. Every value comes from shared
		/// static state in Communal and FrmQuery, and nothing is returned. Labels that a branch
		/// does not write keep whatever text an earlier call left in them.
		/// </summary>
		private void controlAssignment(int key)
		{
			// Any exception raised in the body ends the refresh where it happened and is shown in
			// full in a message box, so labels already written stay updated and the rest stay
			// stale. One example is a key that is not in the dictionary.
			try
			{
				// The uploaded parameter object may be absent, and then the buffer-ring labels are
				// left as they are.
				if (Communal.RCParUpLoad != null)
				{
					// For this one model and either of the two listed firmware values, both
					// buffer-ring labels are hidden. Nothing in this method makes them visible
					// again.
					if (Communal.RCParUpLoad.Model == "RC-51" && (Communal.RCParUpLoad.FirmVersion == "1.0" || Communal.RCParUpLoad.FirmVersion == "0.0"))
					{
						this.Lb_BufferRing.Visible = false;
						this.lbBufferRingV.Visible = false;
					}
				}
				// All ten mark labels are blanked first. Without this, a record with fewer marks
				// than the one shown before would leave the earlier record's marks on screen.
				this.lb_Mark1.Text = "";
				this.lb_Mark2.Text = "";
				this.lb_Mark3.Text = "";
				this.lb_Mark4.Text = "";
				this.lb_Mark5.Text = "";
				this.lb_Mark6.Text = "";
				this.lb_Mark7.Text = "";
				this.lb_Mark8.Text = "";
				this.lb_Mark9.Text = "";
				this.lb_Mark10.Text = "";
				// With no records, only the status picture is reset. Every other label keeps its
				// previous text.
				if (Communal.DicInformation.Count == 0)
				{
					this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO02;
				}
				else
				{
					// With exactly one record, the lookup still uses key. If key is not that
					// record's key, the first lookup throws and the catch below reports it.
					if (Communal.DicInformation.Count == 1)
					{
						Color forecolor;
						// Walks every entry of MarkRecord, but only indexes 0 to 9 have a label.
						// Entries past the tenth are read and coloured but shown nowhere.
						int num = 0;
						while (num < Communal.DicInformation[key].MarkRecord.Count)
						{
							// The last MarkCount entries are drawn green and the earlier ones
							// grey. For example, with 7 entries and MarkCount 3, the limit is 7 -
							// 3 = 4, so indexes 0 to 3 are grey and 4 to 6 are green. If MarkCount
							// is 0, every entry is grey.
							if (num < Communal.DicInformation[key].MarkRecord.Count - Communal.DicInformation[key].MarkCount)
							{
								forecolor = Color.FromArgb(255, 155, 155, 155);
							}
							else
							{
								forecolor = Color.FromArgb(255, 50, 205, 50);
							}
							// Maps the loop index to its own label. Label n+1 shows MarkRecord[n].
							switch (num)
							{
								case 0:
									this.lb_Mark1.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark1.ForeColor = forecolor;
									break;
								case 1:
									this.lb_Mark2.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark2.ForeColor = forecolor;
									break;
								case 2:
									this.lb_Mark3.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark3.ForeColor = forecolor;
									break;
								case 3:
									this.lb_Mark4.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark4.ForeColor = forecolor;
									break;
								case 4:
									this.lb_Mark5.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark5.ForeColor = forecolor;
									break;
								case 5:
									this.lb_Mark6.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark6.ForeColor = forecolor;
									break;
								case 6:
									this.lb_Mark7.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark7.ForeColor = forecolor;
									break;
								case 7:
									this.lb_Mark8.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark8.ForeColor = forecolor;
									break;
								case 8:
									this.lb_Mark9.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark9.ForeColor = forecolor;
									break;
								case 9:
									this.lb_Mark10.Text = Communal.DicInformation[key].MarkRecord[num];
									this.lb_Mark10.ForeColor = forecolor;
									break;
							}
							num++;
						}
						// Start delay and interval both go through Communal.timeStr; only the
						// second argument differs between them.
						this.Lb_SerialV.Text = Communal.DicInformation[key].SerialNum.ToString();
						this.Lb_StartDelayV.Text = Communal.timeStr(Communal.DicInformation[key].DelayTime, false);
						this.Lb_IntervalV.Text = Communal.timeStr(Communal.DicInformation[key].Interval, true);
						// When FrmQuery.dtStart holds a value, this and each later pair of
						// branches show the DT_-prefixed figures instead of the Record_-prefixed
						// ones. The same test is repeated for every statistic, so a new statistic
						// needs both branches.
						if (!FrmQuery.dtStart.HasValue)
						{
							// A value of exactly 300 or -300 is shown as "--" rather than as a
							// number. Any other value is shown with one decimal and the record's
							// temperature unit, so 21.456 becomes "21.5" followed by TemType.
							if (Communal.DicInformation[key].Record_MaxT == 300f | Communal.DicInformation[key].Record_MaxT == -300f)
							{
								this.Lb_MaxVT.Text = "--";
							}
							else
							{
								this.Lb_MaxVT.Text = Communal.DicInformation[key].Record_MaxT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							}
						}
						else
						{
							if (Communal.DicInformation[key].DT_MaxT == 300f | Communal.DicInformation[key].DT_MaxT == -300f)
							{
								this.Lb_MaxVT.Text = "--";
							}
							else
							{
								this.Lb_MaxVT.Text = Communal.DicInformation[key].DT_MaxT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							}
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							if (Communal.DicInformation[key].Record_MinT == 300f | Communal.DicInformation[key].Record_MinT == -300f)
							{
								this.Lb_MinVT.Text = "--";
							}
							else
							{
								this.Lb_MinVT.Text = Communal.DicInformation[key].Record_MinT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							}
						}
						else
						{
							if (Communal.DicInformation[key].DT_MinT == 300f | Communal.DicInformation[key].DT_MinT == -300f)
							{
								this.Lb_MinVT.Text = "--";
							}
							else
							{
								this.Lb_MinVT.Text = Communal.DicInformation[key].DT_MinT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							}
						}
						// The picYM picture is shown only for the two listed model strings and is
						// hidden for every other model.
						if (Communal.DicInformation[key].Model == "MSL-51H" || Communal.DicInformation[key].Model == "MSL-51")
						{
							this.picYM.Visible = true;
						}
						else
						{
							this.picYM.Visible = false;
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							// Humidity statistics follow the same rule as temperature: 300 or -300
							// shows "--", and anything else is shown with one decimal plus
							// HumType.
							if (Communal.DicInformation[key].Record_maxH == 300f | Communal.DicInformation[key].Record_maxH == -300f)
							{
								this.Lb_MaxVH.Text = "--";
							}
							else
							{
								this.Lb_MaxVH.Text = Communal.DicInformation[key].Record_maxH.ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							}
						}
						else
						{
							if (Communal.DicInformation[key].DT_MaxH == 300f | Communal.DicInformation[key].DT_MaxH == -300f)
							{
								this.Lb_MaxVH.Text = "--";
							}
							else
							{
								this.Lb_MaxVH.Text = Communal.DicInformation[key].DT_MaxH.ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							}
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							if (Communal.DicInformation[key].Record_minH == 300f | Communal.DicInformation[key].Record_minH == -300f)
							{
								this.Lb_MinVH.Text = "--";
							}
							else
							{
								this.Lb_MinVH.Text = Communal.DicInformation[key].Record_minH.ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							}
						}
						else
						{
							if (Communal.DicInformation[key].DT_MinH == 300f | Communal.DicInformation[key].DT_MinH == -300f)
							{
								this.Lb_MinVH.Text = "--";
							}
							else
							{
								this.Lb_MinVH.Text = Communal.DicInformation[key].DT_MinH.ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							}
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							if (Communal.DicInformation[key].Record_averageH == 300f | Communal.DicInformation[key].Record_averageH == -300f)
							{
								this.Lb_AverageVH.Text = "--";
							}
							else
							{
								this.Lb_AverageVH.Text = Communal.DicInformation[key].Record_averageH.ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							}
						}
						else
						{
							if (Communal.DicInformation[key].DT_AverageH == 300f | Communal.DicInformation[key].DT_AverageH == -300f)
							{
								this.Lb_AverageVH.Text = "--";
							}
							else
							{
								this.Lb_AverageVH.Text = Communal.DicInformation[key].DT_AverageH.ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							}
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							// The begin time uses the shared date format and time format joined by
							// a space.
							this.Lb_BeginV.Text = Communal.DicInformation[key].RecordBeginTime.ToString(Communal.datetype + " " + Communal.timetype);
						}
						else
						{
							this.Lb_BeginV.Text = Communal.DicInformation[key].Dt_FirstTime.ToString(Communal.datetype + " " + Communal.timetype);
						}
						// An end time equal to this fixed DateTime leaves the end label empty.
						// That check runs before the query test, so it also blanks the label when
						// a query start is set and Dt_LastTime holds a real value.
						if (Communal.DicInformation[key].RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))
						{
							this.Lb_EndV.Text = string.Empty;
						}
						else
						{
							if (!FrmQuery.dtStart.HasValue)
							{
								this.Lb_EndV.Text = Communal.DicInformation[key].RecordEndTime.ToString(Communal.datetype + " " + Communal.timetype);
							}
							else
							{
								this.Lb_EndV.Text = Communal.DicInformation[key].Dt_LastTime.ToString(Communal.datetype + " " + Communal.timetype);
							}
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							if (Communal.DicInformation[key].Record_averageT == 300f | Communal.DicInformation[key].Record_averageT == -300f)
							{
								this.Lb_AverageVT.Text = "--";
							}
							else
							{
								this.Lb_AverageVT.Text = Communal.DicInformation[key].Record_averageT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							}
						}
						else
						{
							if (Communal.DicInformation[key].DT_AverageT == 300f | Communal.DicInformation[key].DT_AverageT == -300f)
							{
								this.Lb_AverageVT.Text = "--";
							}
							else
							{
								this.Lb_AverageVT.Text = Communal.DicInformation[key].DT_AverageT.ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							}
						}
						if (!FrmQuery.dtStart.HasValue)
						{
							// Without a query start, the elapsed time is a ready-made string from
							// the record.
							this.Lb_ElapsedTimeV.Text = Communal.DicInformation[key].ElapsedTime;
						}
						else
						{
							// With a query start, the elapsed time is the span between the first
							// and last times, converted to whole seconds and formatted by timeStr.
							// For example, a span of 1 h 30 min passes 5400.
							this.Lb_ElapsedTimeV.Text = Communal.timeStr(Convert.ToInt32((Communal.DicInformation[key].Dt_LastTime - Communal.DicInformation[key].Dt_FirstTime).TotalSeconds), false);
						}
						this.lb_StopModeActualV.Text = Communal.DicInformation[key].StopModeActualText.ToString();
						this.lb_StopModeSetV.Text = Communal.DicInformation[key].StopModeSetText.ToString();
						this.Lb_DataSumV.Text = Communal.DicInformation[key].DT_DataCount.ToString();
						this.lb_ModelV.Text = Communal.DicInformation[key].Model;
						this.lb_StartModeV.Text = Communal.DicInformation[key].StartModeText.ToString();
						this.Lb_TimeZoneV.Text = Communal.DicInformation[key].TimeZone.ToString();
						this.Lb_ContinuousWorkV.Text = Communal.DicInformation[key].ContinuousWorkText.Trim();
						// BufferRing 0 shows the disabled text, and any other value shows the
						// enabled text.
						this.lbBufferRingV.Text = ((Communal.DicInformation[key].BufferRing == 0) ? Language.LNG_Disable : Language.LNG_Enable);
						this.lb_TravelIDV.Text = Communal.DicInformation[key].TravelNum;
						this.lb_TravelDSCV.Text = Communal.DicInformation[key].TravelDSC;
						this.Lb_ProbeModeTV.Text = Communal.DicInformation[key].ProbeModeTText.Trim();
						if (!FrmQuery.dtStart.HasValue)
						{
							// Only +300 is treated as "--" for the kinetic temperature, unlike the
							// ±300 tests above. This label uses the shared Communal.TemUnit rather
							// than the record's TemType.
							if (Communal.DicInformation[key].MKT == 300f)
							{
								this.lb_MTKV.Text = "--";
							}
							else
							{
								this.lb_MTKV.Text = Communal.DicInformation[key].MKT.ToString("0.0") + " " + Communal.TemUnit;
							}
						}
						else
						{
							if (Communal.DicInformation[key].MKTcalculate == 300.0)
							{
								this.lb_MTKV.Text = "--";
							}
							else
							{
								this.lb_MTKV.Text = Communal.DicInformation[key].MKTcalculate.ToString("0.0") + " " + Communal.TemUnit;
							}
						}
						// The alarm mode text is compared with the localized strings, so it must
						// match the current language text exactly. With no alarm, the picture is
						// reset, both extra alarm panels are hidden, and both first-alarm labels
						// show the not-applicable text.
						if (Communal.DicInformation[key].AlarmModeTText == Language.LNG_NoAlarm)
						{
							this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO02;
							this.pnl_AlarmUp2.Visible = false;
							this.pnl_AlarmH.Visible = false;
							this.lb_FirstAlarmTimeV.Text = Language.LNG_NA;
							this.lb_FirstAlarmTimeHV.Text = Language.LNG_NA;
						}
						else
						{
							// In single-alarm mode, only slot 0 of the up and down status arrays
							// is examined. Either the English or the Chinese alarm word in that
							// slot selects LOGO01, and otherwise LOGO03 is used. This branch
							// leaves the extra panels and the first-alarm labels unchanged.
							if (Communal.DicInformation[key].AlarmModeTText == Language.LNG_SingleAlarm)
							{
								// These comparisons are not trimmed, unlike the multi-alarm checks
								// below, so a status with surrounding spaces does not count as an
								// alarm here.
								if (Communal.DicInformation[key].AlarmStatusUp[0] == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[0] == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[0] == "报警" || Communal.DicInformation[key].AlarmStatusDown[0] == "报警")
								{
									this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO01;
								}
								else
								{
									this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO03;
								}
							}
							else
							{
								// Any mode other than no-alarm and single-alarm is treated as
								// multi-alarm, and the second up-alarm panel is shown.
								this.pnl_AlarmUp2.Visible = true;
								// For the two humidity models listed, the humidity panel is shown
								// and the humidity up and down statuses also count toward the
								// alarm picture. Otherwise only up slots 0–2 and down slots 0–1
								// are checked, in both languages and after trimming.
								if (Communal.DicInformation[key].Model == "RC-51H" || Communal.DicInformation[key].Model == "MSL-51H")
								{
									this.pnl_AlarmH.Visible = true;
									if (Communal.DicInformation[key].AlarmStatusUp[2].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[1].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[0].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[1].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[0].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[2].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusUp[1].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusUp[0].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusDown[1].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusDown[0].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusUpH.Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUpH.Trim() == "报警" || Communal.DicInformation[key].AlarmStatusDownH.Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusDownH.Trim() == "报警")
									{
										this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO01;
									}
									else
									{
										this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO03;
									}
								}
								else
								{
									this.pnl_AlarmH.Visible = false;
									if (Communal.DicInformation[key].AlarmStatusUp[2].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[1].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[0].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[1].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusDown[0].Trim() == "Alarm" || Communal.DicInformation[key].AlarmStatusUp[2].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusUp[1].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusUp[0].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusDown[1].Trim() == "报警" || Communal.DicInformation[key].AlarmStatusDown[0].Trim() == "报警")
									{
										this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO01;
									}
									else
									{
										this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO03;
									}
								}
								// The first-alarm labels take only the first up slot for
								// temperature and the single humidity up value. They are set only
								// in multi-alarm mode.
								this.lb_FirstAlarmTimeV.Text = Communal.DicInformation[key].FirstTiggeredUp[0];
								this.lb_FirstAlarmTimeHV.Text = Communal.DicInformation[key].FirstTiggeredUpH;
							}
						}
						// The temperature up rows are filled from slot 2 down to slot 0. A limit
						// of exactly 300 marks a row as unused: its caption drops the "over"
						// suffix and its six value labels are emptied.
						if (Communal.DicInformation[key].UpLimitT[2] == 300f)
						{
							this.Lb_LimtUpT3.Text = Language.LNG_Up3;
							this.Lb_LimtUpTV3.Text = string.Empty;
							this.Lb_AlarmDelayUp3.Text = string.Empty;
							this.lb_AlarmTypeUp3.Text = string.Empty;
							this.lb_TotalTUP3.Text = string.Empty;
							this.lb_AlarmEventUp3.Text = string.Empty;
							this.lb_AlarmStatusUp3.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtUpT3.Text = Language.LNG_Up3 + Language.LNG_HOver;
							this.Lb_LimtUpTV3.Text = Communal.DicInformation[key].UpLimitT[2].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							// Delay seconds are split into hours, minutes and seconds by division
							// and remainder. For example, 3725 gives 3725/3600 = 1 hour, 125/60 =
							// 2 minutes and 125%60 = 5 seconds, so the label reads "1H 2M 5S". The
							// extra "% 3600" before "% 60" does not change the result.
							this.Lb_AlarmDelayUp3.Text = Communal.DicInformation[key].UpDelayAlarmT[2] / 3600 + "H " + Communal.DicInformation[key].UpDelayAlarmT[2] % 3600 / 60 + "M " + Communal.DicInformation[key].UpDelayAlarmT[2] % 3600 % 60 + "S";
							// The stored alarm-type text is passed through alarmDelayString before
							// it is shown.
							this.lb_AlarmTypeUp3.Text = this.alarmDelayString(Communal.DicInformation[key].AlarmTypeUpTText[2]);
							this.lb_TotalTUP3.Text = Communal.DicInformation[key].TotalTimeUp[2];
							this.lb_AlarmEventUp3.Text = Communal.DicInformation[key].AlarmEventUp[2].ToString();
							this.lb_AlarmStatusUp3.Text = Communal.DicInformation[key].AlarmStatusUp[2];
						}
						if (Communal.DicInformation[key].UpLimitT[1] == 300f)
						{
							this.Lb_LimtUpT2.Text = Language.LNG_Up2;
							this.Lb_LimtUpTV2.Text = string.Empty;
							this.Lb_AlarmDelayUp2.Text = string.Empty;
							this.lb_AlarmTypeUp2.Text = string.Empty;
							this.lb_TotalTUP2.Text = string.Empty;
							this.lb_AlarmEventUp2.Text = string.Empty;
							this.lb_AlarmStatusUp2.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtUpT2.Text = Language.LNG_Up2 + Language.LNG_HOver;
							this.Lb_LimtUpTV2.Text = Communal.DicInformation[key].UpLimitT[1].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							this.Lb_AlarmDelayUp2.Text = Communal.DicInformation[key].UpDelayAlarmT[1] / 3600 + "H " + Communal.DicInformation[key].UpDelayAlarmT[1] % 3600 / 60 + "M " + Communal.DicInformation[key].UpDelayAlarmT[1] % 3600 % 60 + "S";
							this.lb_AlarmTypeUp2.Text = this.alarmDelayString(Communal.DicInformation[key].AlarmTypeUpTText[1]);
							this.lb_TotalTUP2.Text = Communal.DicInformation[key].TotalTimeUp[1];
							this.lb_AlarmEventUp2.Text = Communal.DicInformation[key].AlarmEventUp[1].ToString();
							this.lb_AlarmStatusUp2.Text = Communal.DicInformation[key].AlarmStatusUp[1];
						}
						if (Communal.DicInformation[key].UpLimitT[0] == 300f)
						{
							this.Lb_LimtUpT1.Text = Language.LNG_Up1;
							this.Lb_LimtUpTV1.Text = string.Empty;
							this.Lb_AlarmDelayUp1.Text = string.Empty;
							this.lb_AlarmTypeUp1.Text = string.Empty;
							this.lb_TotalTUP1.Text = string.Empty;
							this.lb_AlarmEventUp1.Text = string.Empty;
							this.lb_AlarmStatusUp1.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtUpT1.Text = Language.LNG_Up1 + Language.LNG_HOver;
							this.Lb_LimtUpTV1.Text = Communal.DicInformation[key].UpLimitT[0].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							this.Lb_AlarmDelayUp1.Text = Communal.DicInformation[key].UpDelayAlarmT[0] / 3600 + "H " + Communal.DicInformation[key].UpDelayAlarmT[0] % 3600 / 60 + "M " + Communal.DicInformation[key].UpDelayAlarmT[0] % 3600 % 60 + "S";
							this.lb_AlarmTypeUp1.Text = this.alarmDelayString(Communal.DicInformation[key].AlarmTypeUpTText[0]);
							this.lb_TotalTUP1.Text = Communal.DicInformation[key].TotalTimeUp[0];
							this.lb_AlarmEventUp1.Text = Communal.DicInformation[key].AlarmEventUp[0].ToString();
							this.lb_AlarmStatusUp1.Text = Communal.DicInformation[key].AlarmStatusUp[0];
						}
						// The down rows use -300 as their unused marker, the mirror of the up
						// rows' 300. Only two down slots exist, and they are filled from slot 1 to
						// slot 0.
						if (Communal.DicInformation[key].DownLimitT[1] == -300f)
						{
							this.Lb_LimtDownT2.Text = Language.LNG_Below2;
							this.Lb_LimtDownTV2.Text = string.Empty;
							this.Lb_AlarmDelayDown2.Text = string.Empty;
							this.lb_AlarmTypeDown2.Text = string.Empty;
							this.lb_TotalDown2.Text = string.Empty;
							this.lb_AlarmEventDown2.Text = string.Empty;
							this.lb_AlarmStatusDown2.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtDownT2.Text = Language.LNG_Below2 + Language.LNG_LBelow;
							this.Lb_LimtDownTV2.Text = Communal.DicInformation[key].DownLimitT[1].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							this.Lb_AlarmDelayDown2.Text = Communal.DicInformation[key].DownDelayAlarmT[1] / 3600 + "H " + Communal.DicInformation[key].DownDelayAlarmT[1] % 3600 / 60 + "M " + Communal.DicInformation[key].DownDelayAlarmT[1] % 3600 % 60 + "S";
							this.lb_AlarmTypeDown2.Text = this.alarmDelayString(Communal.DicInformation[key].AlarmTypeDownTText[1]);
							this.lb_TotalDown2.Text = Communal.DicInformation[key].TotalTimeDown[1];
							this.lb_AlarmEventDown2.Text = Communal.DicInformation[key].AlarmEventDown[1].ToString();
							this.lb_AlarmStatusDown2.Text = Communal.DicInformation[key].AlarmStatusDown[1];
						}
						if (Communal.DicInformation[key].DownLimitT[0] == -300f)
						{
							this.Lb_LimtDownT1.Text = Language.LNG_Below1;
							this.Lb_LimtDownTV1.Text = string.Empty;
							this.Lb_AlarmDelayDown1.Text = string.Empty;
							this.lb_AlarmTypeDown1.Text = string.Empty;
							this.lb_TotalDown1.Text = string.Empty;
							this.lb_AlarmEventDown1.Text = string.Empty;
							this.lb_AlarmStatusDown1.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtDownT1.Text = Language.LNG_Below1 + Language.LNG_LBelow;
							this.Lb_LimtDownTV1.Text = Communal.DicInformation[key].DownLimitT[0].ToString("0.0") + " " + Communal.DicInformation[key].TemType;
							this.Lb_AlarmDelayDown1.Text = Communal.DicInformation[key].DownDelayAlarmT[0] / 3600 + "H " + Communal.DicInformation[key].DownDelayAlarmT[0] % 3600 / 60 + "M " + Communal.DicInformation[key].DownDelayAlarmT[0] % 3600 % 60 + "S";
							this.lb_AlarmTypeDown1.Text = this.alarmDelayString(Communal.DicInformation[key].AlarmTypeDownTText[0]);
							this.lb_TotalDown1.Text = Communal.DicInformation[key].TotalTimeDown[0];
							this.lb_AlarmEventDown1.Text = Communal.DicInformation[key].AlarmEventDown[0].ToString();
							this.lb_AlarmStatusDown1.Text = Communal.DicInformation[key].AlarmStatusDown[0];
						}
						// For the single humidity up row, either 300 or -300 marks it unused. The
						// delay comes from a separate scalar field rather than an array slot.
						if (Communal.DicInformation[key].UpLimitH[0] == 300f || Communal.DicInformation[key].UpLimitH[0] == -300f)
						{
							this.Lb_LimtUpH1.Text = Language.LNG_UpH;
							this.Lb_LimtUpHV1.Text = string.Empty;
							this.Lb_AlarmDelayUp1H.Text = string.Empty;
							this.lb_AlarmTypeUp1H.Text = string.Empty;
							this.lb_TotalHUP1.Text = string.Empty;
							this.lb_AlarmEventUp1H.Text = string.Empty;
							this.lb_AlarmStatusUp1H.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtUpH1.Text = Language.LNG_UpH + Language.LNG_HOver;
							this.Lb_LimtUpHV1.Text = Communal.DicInformation[key].UpLimitH[0].ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							this.Lb_AlarmDelayUp1H.Text = Communal.DicInformation[key].DelayAlarmUpH / 3600 + "H " + Communal.DicInformation[key].DelayAlarmUpH % 3600 / 60 + "M " + Communal.DicInformation[key].DelayAlarmUpH % 3600 % 60 + "S";
							// The humidity alarm type is stored as a number. A value of 0 is shown
							// as single, and any other value as cumulative, before
							// alarmDelayString is applied.
							string text = (Communal.DicInformation[key].AlarmUpTypeH == 0) ? Language.LNG_Single : Language.LNG_Cumulative;
							this.lb_AlarmTypeUp1H.Text = this.alarmDelayString(text);
							this.lb_TotalHUP1.Text = Communal.DicInformation[key].TotalTimeUpH;
							this.lb_AlarmEventUp1H.Text = Communal.DicInformation[key].AlarmEventUpH.ToString();
							this.lb_AlarmStatusUp1H.Text = Communal.DicInformation[key].AlarmStatusUpH;
						}
						// The humidity down row has the same shape as the up row, with the same
						// ±300 unused test.
						if (Communal.DicInformation[key].DownLimitH[0] == 300f || Communal.DicInformation[key].DownLimitH[0] == -300f)
						{
							this.Lb_LimtDownH1.Text = Language.LNG_BelowH;
							this.Lb_LimtDownHV1.Text = string.Empty;
							this.Lb_AlarmDelayDown1H.Text = string.Empty;
							this.lb_AlarmTypeDown1H.Text = string.Empty;
							this.lb_TotalDown1H.Text = string.Empty;
							this.lb_AlarmEventDown1H.Text = string.Empty;
							this.lb_AlarmStatusDown1H.Text = string.Empty;
						}
						else
						{
							this.Lb_LimtDownH1.Text = Language.LNG_BelowH + Language.LNG_LBelow;
							this.Lb_LimtDownHV1.Text = Communal.DicInformation[key].DownLimitH[0].ToString("0.0") + " " + Communal.DicInformation[key].HumType;
							this.Lb_AlarmDelayDown1H.Text = Communal.DicInformation[key].DelayAlarmDownH / 3600 + "H " + Communal.DicInformation[key].DelayAlarmDownH % 3600 / 60 + "M " + Communal.DicInformation[key].DelayAlarmDownH % 3600 % 60 + "S";
							string text2 = (Communal.DicInformation[key].AlarmDownTypeH == 0) ? Language.LNG_Single : Language.LNG_Cumulative;
							this.lb_AlarmTypeDown1H.Text = this.alarmDelayString(text2);
							this.lb_TotalDown1H.Text = Communal.DicInformation[key].TotalTimeDownH;
							this.lb_AlarmEventDown1H.Text = Communal.DicInformation[key].AlarmEventDownH.ToString();
							this.lb_AlarmStatusDown1H.Text = Communal.DicInformation[key].AlarmStatusDownH;
						}
						// In multi-alarm mode, the safe-zone labels are given their texts. lb_SZ1
						// and lb_SZ1H are still hidden, so the range text built for lb_SZ1 does
						// not appear. The H-suffixed delay and total-time labels get text, but
						// their visibility is not changed here.
						if (Communal.DicInformation[key].AlarmModeTText == Language.LNG_MultipleAlarm)
						{
							this.lb_SZAlarmDelay.Text = Language.LNG_Unlimited;
							this.lb_SZAlarmDelayH.Text = Language.LNG_Unlimited;
							// The range text joins the first down limit and the first up limit
							// with " to ", followed by the temperature unit with no space between
							// them.
							this.lb_SZ1.Text = Communal.DicInformation[key].DownLimitT[0].ToString("0.0") + " to " + Communal.DicInformation[key].UpLimitT[0].ToString("0.0") + Communal.DicInformation[key].TemType;
							this.lb_SZTotalTime.Text = Communal.DicInformation[key].ReasonableTime;
							this.lb_SZTotalTimeH.Text = Communal.DicInformation[key].ReasonableTimeH;
							this.lb_SZAlarmDelay.Visible = true;
							this.lb_SZ1.Visible = false;
							this.lb_SZ1H.Visible = false;
							this.lb_SZ.Visible = true;
							this.lb_szStatus.Visible = false;
							this.lb_SZTotalTime.Visible = true;
						}
						else
						{
							// In every other mode, the same safe-zone labels are hidden. Their
							// text is kept.
							this.lb_SZAlarmDelay.Visible = false;
							this.lb_SZ1.Visible = false;
							this.lb_SZ1H.Visible = false;
							this.lb_SZ.Visible = false;
							this.lb_szStatus.Visible = false;
							this.lb_SZTotalTime.Visible = false;
						}
						// The frmdataload flag is raised only after a complete single-record fill.
						// The empty and multi-record paths do not set it.
						this.frmdataload = true;
					}
					else
					{
						// With more than one record, the picture is reset and the per-record
						// labels are not touched.
						this.pic_Belsavia.Image = global::RC.Properties.Resources.LOGO02;
						// Each key from 0 to 9 is passed unchanged to DgvColumAssign. Any other
						// key, including a negative one, skips the call and leaves the grid as it
						// was.
						switch (key)
						{
							case 0:
								this.DgvColumAssign(0);
								break;
							case 1:
								this.DgvColumAssign(1);
								break;
							case 2:
								this.DgvColumAssign(2);
								break;
							case 3:
								this.DgvColumAssign(3);
								break;
							case 4:
								this.DgvColumAssign(4);
								break;
							case 5:
								this.DgvColumAssign(5);
								break;
							case 6:
								this.DgvColumAssign(6);
								break;
							case 7:
								this.DgvColumAssign(7);
								break;
							case 8:
								this.DgvColumAssign(8);
								break;
							case 9:
								this.DgvColumAssign(9);
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Shows the full exception text, including the stack trace, and then returns
				// normally to the caller.
				MessageBox.Show(ex.ToString());
			}
		}
	}
}
