/*
 * Fills one column of the comparison grid dgv_ComplexPar from the record stored under the same
 * index in Communal.DicInformation, and redraws the chart. DgvColumAssign writes fixed row
 * positions 0 to 60 of that column. It shows sentinel values of 300 or -300, and one fixed
 * end-time constant, as "--" or as blank cells. The alarm rows it fills depend on which of three
 * alarm-mode texts the record carries. alarmDelayString shortens the delay-type label used inside
 * those alarm cells. refreshData draws through DrawCurve.getGraph: with one record it writes the
 * image to tmp.bmp, and with several it copies DrawCurve's statistics into Communal and then calls
 * drawMultiplexCurves.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
namespace RC
{
    public partial class FrmMain1 : Form
    {
        #region private void DgvColumAssign(int Index)
        /// <summary>
        /// Index is used both as the grid column position and as the key into
        /// Communal.DicInformation, so column N must belong to the record under key N. The grid
        /// must already have at least 61 rows and more than Index columns, or the indexers throw.
        /// Every row from 26 to 60 is assigned on each path, so a column reused for another record
        /// keeps no stale alarm values.
        /// </summary>
        private void DgvColumAssign(int Index)
        {


            // The header joins serial number and trip number with an underscore; for example, "A1"
            // and "3" give "A1_3".
            dgv_ComplexPar.Columns[Index].HeaderText = Communal.DicInformation[Index].SerialNum + "_" + Communal.DicInformation[Index].TravelNum;
            // Rows 0, 9, 12 and 25 only get a dark gray background and never a value, so they show
            // as shaded rows between the groups of values.
            dgv_ComplexPar.Rows[0].Cells[Index].Style.BackColor = Color.DimGray;

            dgv_ComplexPar.Rows[1].Cells[Index].Value = Communal.DicInformation[Index].SerialNum;//产品编号

            dgv_ComplexPar.Rows[2].Cells[Index].Value = Communal.DicInformation[Index].ContinuousWorkText;//持续工作时间

            // Row 3 and row 5 go through the same Communal.timeStr formatter but pass different
            // flags (true here, false for row 5); how the flag changes the text is decided inside
            // timeStr.
            dgv_ComplexPar.Rows[3].Cells[Index].Value = Communal.timeStr(Communal.DicInformation[Index].Interval, true);//记录间隔

            dgv_ComplexPar.Rows[4].Cells[Index].Value = Communal.DicInformation[Index].StartModeText;//启动方式

            // Delay time, formatted with the flag set to false.
            dgv_ComplexPar.Rows[5].Cells[Index].Value = Communal.timeStr(Communal.DicInformation[Index].DelayTime, false);

            dgv_ComplexPar.Rows[6].Cells[Index].Value = Communal.DicInformation[Index].StopModeSetText;//停止方式

            dgv_ComplexPar.Rows[7].Cells[Index].Value = Communal.DicInformation[Index].TimeZone;//时区

            dgv_ComplexPar.Rows[8].Cells[Index].Value = Communal.DicInformation[Index].TemType;//温度类型

            dgv_ComplexPar.Rows[9].Cells[Index].Style.BackColor = Color.DimGray;

            dgv_ComplexPar.Rows[10].Cells[Index].Value = Communal.DicInformation[Index].TravelNum;//行程号

            dgv_ComplexPar.Rows[11].Cells[Index].Value = Communal.DicInformation[Index].TravelDSC;//行程描述

            dgv_ComplexPar.Rows[12].Cells[Index].Style.BackColor = Color.DimGray;

            // The maximum temperature counts as "not recorded" at -300, while the minimum, average
            // and MKT rows below test +300. A stored value equal to its sentinel shows "--"
            // instead of a number.
            if (Communal.DicInformation[Index].Record_MaxT == -300)
            {
                dgv_ComplexPar.Rows[13].Cells[Index].Value = "--";
            }
            else
            {
                // The number and TemType are joined with no space between them, so 25.3 with a "℃"
                // unit gives "25.3℃". The limit rows further down add a space before the unit.
                dgv_ComplexPar.Rows[13].Cells[Index].Value = Communal.DicInformation[Index].Record_MaxT + Communal.DicInformation[Index].TemType;//记录最高温度
            }
            if (Communal.DicInformation[Index].Record_MinT == 300)
            {
                dgv_ComplexPar.Rows[14].Cells[Index].Value = "--";
            }
            else
            {
                dgv_ComplexPar.Rows[14].Cells[Index].Value = Communal.DicInformation[Index].Record_MinT + Communal.DicInformation[Index].TemType;//记录最低温度
            }

            if (Communal.DicInformation[Index].Record_averageT == 300)
            {
                dgv_ComplexPar.Rows[15].Cells[Index].Value = "--";
            }
            else
            {
                dgv_ComplexPar.Rows[15].Cells[Index].Value = Communal.DicInformation[Index].Record_averageT + Communal.DicInformation[Index].TemType;//记录平均温度
            }

            if (Communal.DicInformation[Index].MKT == 300)
            {
                dgv_ComplexPar.Rows[16].Cells[Index].Value = "--";
            }
            else
            {
                dgv_ComplexPar.Rows[16].Cells[Index].Value = Communal.DicInformation[Index].MKT + Communal.DicInformation[Index].TemType;//MKT平均动力学温度
            }

            // Humidity rows treat both +300 and -300 as "not recorded" and show "--" for either
            // one.
            if (Communal.DicInformation[Index].Record_maxH == 300 || Communal.DicInformation[Index].Record_maxH==-300)
            {
                dgv_ComplexPar.Rows[17].Cells[Index].Value = "--";
            }
            else
            {
                dgv_ComplexPar.Rows[17].Cells[Index].Value = Communal.DicInformation[Index].Record_maxH + Communal.DicInformation[Index].HumType;//记录最高湿度
            }
            if (Communal.DicInformation[Index].Record_minH == 300 || Communal.DicInformation[Index].Record_minH == -300)
            {
                dgv_ComplexPar.Rows[18].Cells[Index].Value = "--";
            }
            else
            {
                dgv_ComplexPar.Rows[18].Cells[Index].Value = Communal.DicInformation[Index].Record_minH + Communal.DicInformation[Index].HumType;//记录最低湿度
            }

            if (Communal.DicInformation[Index].Record_averageH == 300 || Communal.DicInformation[Index].Record_averageH == -300)
            {
                dgv_ComplexPar.Rows[19].Cells[Index].Value = "--";
            }
            else
            {
                dgv_ComplexPar.Rows[19].Cells[Index].Value = Communal.DicInformation[Index].Record_averageH + Communal.DicInformation[Index].HumType;//记录平均湿度
            }

            // The timestamp pattern is built at call time from Communal.datetype and
            // Communal.timetype with a space between them, so changing those settings changes how
            // this row reads.
            dgv_ComplexPar.Rows[20].Cells[Index].Value = Communal.DicInformation[Index].RecordBeginTime.ToString(Communal.datetype + " " + Communal.timetype);//记录开始时间

            // This fixed DateTime constant marks "no end time", and the cell is left empty instead
            // of showing a date; any other value is formatted like the start time.
            if (Communal.DicInformation[Index].RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))//记录结束时间
            {
                dgv_ComplexPar.Rows[21].Cells[Index].Value = string.Empty;
            }
            else
            {
                dgv_ComplexPar.Rows[21].Cells[Index].Value = Communal.DicInformation[Index].RecordEndTime.ToString(Communal.datetype + " " + Communal.timetype);
            }
            // Row 22 is the record's data count and row 23 its elapsed time, both shown exactly as
            // stored.
            dgv_ComplexPar.Rows[22].Cells[Index].Value = Communal.DicInformation[Index].DT_DataCount;  //记录数据个数

            dgv_ComplexPar.Rows[23].Cells[Index].Value = Communal.DicInformation[Index].ElapsedTime;//记录耗时

            // Only the first element of FirstTiggeredUp is shown, so the array must have at least
            // one element.
            dgv_ComplexPar.Rows[24].Cells[Index].Value = Communal.DicInformation[Index].FirstTiggeredUp[0];//首次超温时间

            dgv_ComplexPar.Rows[25].Cells[Index].Style.BackColor = Color.DimGray;

            // The alarm mode is chosen by comparing the record's display text with the Language
            // strings, so the text must come from the same language table. "No alarm" blanks rows
            // 26 to 60, "single alarm" fills only the level-0 upper and lower rows, and any other
            // text fills every level plus humidity.
            if (Communal.DicInformation[Index].AlarmModeTText == Language.LNG_NoAlarm)
            {
                // All 35 alarm cells are cleared, and none is skipped, so that a column that
                // earlier held an alarm record shows nothing left over.
                dgv_ComplexPar.Rows[26].Cells[Index].Value = "";//上告1报警上限
                dgv_ComplexPar.Rows[27].Cells[Index].Value = "";//上告1报警延时
                dgv_ComplexPar.Rows[28].Cells[Index].Value = "";//超温1总时间
                dgv_ComplexPar.Rows[29].Cells[Index].Value = "";//上告1报警事件
                dgv_ComplexPar.Rows[30].Cells[Index].Value = "";//上告1报警状态
                dgv_ComplexPar.Rows[31].Cells[Index].Value = "";//上告2报警上限
                dgv_ComplexPar.Rows[32].Cells[Index].Value = "";//上告2报警延时
                dgv_ComplexPar.Rows[33].Cells[Index].Value = "";//超温2总时间
                dgv_ComplexPar.Rows[34].Cells[Index].Value = "";//超温2报警事件
                dgv_ComplexPar.Rows[35].Cells[Index].Value = "";//上告2报警状态
                dgv_ComplexPar.Rows[36].Cells[Index].Value = "";//上告绝对报警上限
                dgv_ComplexPar.Rows[37].Cells[Index].Value = "";//上告绝对报警延时
                dgv_ComplexPar.Rows[38].Cells[Index].Value = "";//超温绝对总时间
                dgv_ComplexPar.Rows[39].Cells[Index].Value = "";//上告绝对报警事件
                dgv_ComplexPar.Rows[40].Cells[Index].Value = "";//上告绝对报警状态
                dgv_ComplexPar.Rows[41].Cells[Index].Value = "";//下告警下限
                dgv_ComplexPar.Rows[42].Cells[Index].Value = "";//下告警延时
                dgv_ComplexPar.Rows[43].Cells[Index].Value = "";//欠温总时间
                dgv_ComplexPar.Rows[44].Cells[Index].Value = "";//下告警报警事件
                dgv_ComplexPar.Rows[45].Cells[Index].Value = "";//下告警报警状态
                dgv_ComplexPar.Rows[46].Cells[Index].Value = "";//下2警下限
                dgv_ComplexPar.Rows[47].Cells[Index].Value = "";//下2警延时
                dgv_ComplexPar.Rows[48].Cells[Index].Value = "";//欠2温总时间
                dgv_ComplexPar.Rows[49].Cells[Index].Value = "";//下2告警报警事件
                dgv_ComplexPar.Rows[50].Cells[Index].Value = "";//下2告警报警状态
                dgv_ComplexPar.Rows[51].Cells[Index].Value = "";//上告湿度上限
                dgv_ComplexPar.Rows[52].Cells[Index].Value = "";//上告湿度延时
                dgv_ComplexPar.Rows[53].Cells[Index].Value = "";//超湿总时间
                dgv_ComplexPar.Rows[54].Cells[Index].Value = "";//上告湿度报警事件
                dgv_ComplexPar.Rows[55].Cells[Index].Value = "";//上告湿度报警状态
                dgv_ComplexPar.Rows[56].Cells[Index].Value = "";//下告湿度下限
                dgv_ComplexPar.Rows[57].Cells[Index].Value = "";//下告湿度延时
                dgv_ComplexPar.Rows[58].Cells[Index].Value = "";//欠湿总时间
                dgv_ComplexPar.Rows[59].Cells[Index].Value = "";//下告湿度报警事件
                dgv_ComplexPar.Rows[60].Cells[Index].Value = "";//下告湿度报警状态
            }
            else
            {

                // Single-alarm records use only element 0 of the temperature alarm arrays, which
                // goes to rows 36 to 45. The upper levels 1 and 2, the second lower level and both
                // humidity groups are cleared.
                if (Communal.DicInformation[Index].AlarmModeTText == Language.LNG_SingleAlarm)
                {

                    dgv_ComplexPar.Rows[26].Cells[Index].Value = "";//上告1报警上限
                    dgv_ComplexPar.Rows[27].Cells[Index].Value = "";//上告1报警延时
                    dgv_ComplexPar.Rows[28].Cells[Index].Value = "";//超温1总时间
                    dgv_ComplexPar.Rows[29].Cells[Index].Value = "";//上告1报警事件
                    dgv_ComplexPar.Rows[30].Cells[Index].Value = "";//上告1报警状态
                    dgv_ComplexPar.Rows[31].Cells[Index].Value = "";//上告2报警上限
                    dgv_ComplexPar.Rows[32].Cells[Index].Value = "";//上告2报警延时
                    dgv_ComplexPar.Rows[33].Cells[Index].Value = "";//超温2总时间
                    dgv_ComplexPar.Rows[34].Cells[Index].Value = "";//超温2报警事件
                    dgv_ComplexPar.Rows[35].Cells[Index].Value = "";//上告2报警状态

                    // Only the limit cell is blanked when UpLimitT[0] is 300; the delay, total
                    // time, event and status rows below are still filled.
                    if (Communal.DicInformation[Index].UpLimitT[0] == 300)
                    {
                        dgv_ComplexPar.Rows[36].Cells[Index].Value = "";//上告绝对报警上限
                    }
                    else
                    {
                        dgv_ComplexPar.Rows[36].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[0].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;
                    }
                    // The delay in seconds is split into hours, minutes and seconds; with integer
                    // seconds, 3725 gives "1H 2M 5S". The first three characters of the delay-type
                    // text are added in parentheses. The extra "% 60" after "% 3600" leaves the
                    // same seconds as "% 60" alone.
                    dgv_ComplexPar.Rows[37].Cells[Index].Value = Communal.DicInformation[Index].UpDelayAlarmT[0] / 3600 + "H " + Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 / 60 + "M " + Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[0]) + ")";//上告绝对报警延时
                    dgv_ComplexPar.Rows[38].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[0];//超温绝对总时间
                    dgv_ComplexPar.Rows[39].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[0].ToString();//上告绝对报警事件
                    dgv_ComplexPar.Rows[40].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[0];//上告绝对报警状态
                    // The lower limit counts as unset at -300, the opposite sign from the upper
                    // limit, and again only the limit cell is blanked.
                    if (Communal.DicInformation[Index].DownLimitT[0] == -300)
                    {
                        dgv_ComplexPar.Rows[41].Cells[Index].Value = "";//下告警下限
                    }
                    else
                    {
                        dgv_ComplexPar.Rows[41].Cells[Index].Value = Communal.DicInformation[Index].DownLimitT[0].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;
                    }
                    // Same H/M/S split as the upper delay, using DownDelayAlarmT[0] and
                    // AlarmTypeDownTText[0].
                    dgv_ComplexPar.Rows[42].Cells[Index].Value = Communal.DicInformation[Index].DownDelayAlarmT[0] / 3600 + "H " + Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 / 60 + "M " + Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeDownTText[0]) + ")";//下告警延时
                    dgv_ComplexPar.Rows[43].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDown[0];//欠温总时间
                    dgv_ComplexPar.Rows[44].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDown[0].ToString();//下告警报警事件
                    // Lower-alarm status for level 0.
                    dgv_ComplexPar.Rows[45].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDown[0];
                    dgv_ComplexPar.Rows[46].Cells[Index].Value = "";//下2警下限
                    dgv_ComplexPar.Rows[47].Cells[Index].Value = "";//下2警延时
                    dgv_ComplexPar.Rows[48].Cells[Index].Value = "";//欠2温总时间
                    dgv_ComplexPar.Rows[49].Cells[Index].Value = "";//下2告警报警事件
                    dgv_ComplexPar.Rows[50].Cells[Index].Value = "";//下2告警报警状态
                    dgv_ComplexPar.Rows[51].Cells[Index].Value = "";//上告湿度上限
                    dgv_ComplexPar.Rows[52].Cells[Index].Value = "";//上告湿度延时
                    dgv_ComplexPar.Rows[53].Cells[Index].Value = "";//超湿总时间
                    dgv_ComplexPar.Rows[54].Cells[Index].Value = "";//上告湿度报警事件
                    dgv_ComplexPar.Rows[55].Cells[Index].Value = "";//上告湿度报警状态
                    dgv_ComplexPar.Rows[56].Cells[Index].Value = "";//下告湿度下限
                    dgv_ComplexPar.Rows[57].Cells[Index].Value = "";//下告湿度延时
                    dgv_ComplexPar.Rows[58].Cells[Index].Value = "";//欠湿总时间
                    dgv_ComplexPar.Rows[59].Cells[Index].Value = "";//下告湿度报警事件
                    dgv_ComplexPar.Rows[60].Cells[Index].Value = "";//下告湿度报警状态
                }
                else
                {
                    #region ++
                    // In multi-level mode the array index runs against the row labels: element 2
                    // fills the "upper 1" rows 26 to 30, element 1 fills the "upper 2" rows 31 to
                    // 35, and element 0 fills the absolute rows 36 to 40. A limit of 300 blanks
                    // all five rows of its group, not just the limit cell.
                    if (Communal.DicInformation[Index].UpLimitT[2] == 300)//上告警
                    {
                        dgv_ComplexPar.Rows[26].Cells[Index].Value = string.Empty;//上告1报警上限
                        dgv_ComplexPar.Rows[27].Cells[Index].Value = string.Empty;//上告1报警延时
                        dgv_ComplexPar.Rows[28].Cells[Index].Value = string.Empty;//超温1总时间
                        dgv_ComplexPar.Rows[29].Cells[Index].Value = string.Empty;//上告1报警事件
                        dgv_ComplexPar.Rows[30].Cells[Index].Value = string.Empty;//上告1报警状态
                    }
                    else
                    {
                        // Limits are shown with one decimal place and a space before the unit; for
                        // example, 8 becomes "8.0 ℃".
                        dgv_ComplexPar.Rows[26].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[2].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;//上告1报警上限
                        dgv_ComplexPar.Rows[27].Cells[Index].Value = Communal.DicInformation[Index].UpDelayAlarmT[2] / 3600 + "H " + Communal.DicInformation[Index].UpDelayAlarmT[2] % 3600 / 60 + "M " + Communal.DicInformation[Index].UpDelayAlarmT[2] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[2]) + ")";//上告1报警延时
                        dgv_ComplexPar.Rows[28].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[2];//超温1总时间
                        dgv_ComplexPar.Rows[29].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[2].ToString();//上告1报警事件
                        dgv_ComplexPar.Rows[30].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[2];//上告1报警状态
                    }
                    // Level 1 of the upper alarm, shown in the "upper 2" rows, is blanked as a
                    // whole group when its limit is 300.
                    if (Communal.DicInformation[Index].UpLimitT[1] == 300)//上2告警
                    {
                        dgv_ComplexPar.Rows[31].Cells[Index].Value = string.Empty;   //上告2报警上限
                        dgv_ComplexPar.Rows[32].Cells[Index].Value = string.Empty;   //上告2报警延时
                        dgv_ComplexPar.Rows[33].Cells[Index].Value = string.Empty;   // 超温2总时间
                        dgv_ComplexPar.Rows[34].Cells[Index].Value = string.Empty; //上告2报警事件
                        dgv_ComplexPar.Rows[35].Cells[Index].Value = string.Empty; //上告2报警状态
                    }
                    else
                    {
                        dgv_ComplexPar.Rows[31].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[1].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;
                        dgv_ComplexPar.Rows[32].Cells[Index].Value = Communal.DicInformation[Index].UpDelayAlarmT[1] / 3600 + "H " + Communal.DicInformation[Index].UpDelayAlarmT[1] % 3600 / 60 + "M " + Communal.DicInformation[Index].UpDelayAlarmT[1] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[1]) + ")";   //上告2报警延时
                        dgv_ComplexPar.Rows[33].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[1];   // 超温2总时间
                        dgv_ComplexPar.Rows[34].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[1].ToString(); //上告2报警事件
                        dgv_ComplexPar.Rows[35].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[1]; //上告2报警状态
                    }

                    //绝对警告报警上限

                    dgv_ComplexPar.Rows[36].Cells[Index].Value = Communal.DicInformation[Index].UpLimitT[0].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;
                    // In this branch the absolute upper rows are filled without the sentinel test
                    // that the single-alarm branch applies to UpLimitT[0].
                    dgv_ComplexPar.Rows[37].Cells[Index].Value = Communal.DicInformation[Index].UpDelayAlarmT[0] / 3600 + "H " + Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 / 60 + "M " + Communal.DicInformation[Index].UpDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeUpTText[0]) + ")";

                    dgv_ComplexPar.Rows[38].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUp[0];
                    dgv_ComplexPar.Rows[39].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUp[0].ToString();
                    dgv_ComplexPar.Rows[40].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUp[0];
                    //绝对下告警
                    dgv_ComplexPar.Rows[41].Cells[Index].Value = Communal.DicInformation[Index].DownLimitT[0].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;
                    // The absolute lower rows 41 to 45 likewise come from DownLimitT[0] and the
                    // related element 0 with no sentinel test.
                    dgv_ComplexPar.Rows[42].Cells[Index].Value = Communal.DicInformation[Index].DownDelayAlarmT[0] / 3600 + "H " + Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 / 60 + "M " + Communal.DicInformation[Index].DownDelayAlarmT[0] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeDownTText[0]) + ")";
                    dgv_ComplexPar.Rows[43].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDown[0];
                    dgv_ComplexPar.Rows[44].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDown[0].ToString();
                    dgv_ComplexPar.Rows[45].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDown[0];


                    //下2告警
                    if (Communal.DicInformation[Index].DownLimitT[1] == -300)
                    {
                        dgv_ComplexPar.Rows[46].Cells[Index].Value = string.Empty;//下2警下限
                        dgv_ComplexPar.Rows[47].Cells[Index].Value = string.Empty;//下2警延时
                        dgv_ComplexPar.Rows[48].Cells[Index].Value = string.Empty;//欠2温总时间
                        dgv_ComplexPar.Rows[49].Cells[Index].Value = string.Empty;//下2告警报警事件
                        dgv_ComplexPar.Rows[50].Cells[Index].Value = string.Empty;//下2告警报警状态
                    }
                    else
                    {
                        // The second lower level uses element 1, and there is no element-2 lower
                        // group. It is shown only when DownLimitT[1] is not -300; otherwise rows
                        // 46 to 50 are emptied.
                        dgv_ComplexPar.Rows[46].Cells[Index].Value = Communal.DicInformation[Index].DownLimitT[1].ToString("0.0") + " " + Communal.DicInformation[Index].TemType;
                        dgv_ComplexPar.Rows[47].Cells[Index].Value = Communal.DicInformation[Index].DownDelayAlarmT[1] / 3600 + "H " + Communal.DicInformation[Index].DownDelayAlarmT[1] % 3600 / 60 + "M " + Communal.DicInformation[Index].DownDelayAlarmT[1] % 3600 % 60 + "S(" + alarmDelayString(Communal.DicInformation[Index].AlarmTypeDownTText[1]) + ")";
                        dgv_ComplexPar.Rows[48].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDown[1];
                        dgv_ComplexPar.Rows[49].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDown[1].ToString();
                        dgv_ComplexPar.Rows[50].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDown[1];
                    }

                    //湿度上限告警
                    if (Communal.DicInformation[Index].UpLimitH[0] == 300 || Communal.DicInformation[Index].UpLimitH[0] == -300)
                    {
                        dgv_ComplexPar.Rows[51].Cells[Index].Value = string.Empty;   //上告湿度上限
                        dgv_ComplexPar.Rows[52].Cells[Index].Value = string.Empty;   //上告湿度延时
                        dgv_ComplexPar.Rows[53].Cells[Index].Value = string.Empty;   //超湿总时间
                        dgv_ComplexPar.Rows[54].Cells[Index].Value = string.Empty;   //上告湿度报警事件
                        dgv_ComplexPar.Rows[55].Cells[Index].Value = string.Empty;   //上告湿度报警状态
                    }
                    else
                    {
                        // The humidity alarm keeps its delay, total time, event and status as
                        // single values rather than arrays; only the limit is read from element 0
                        // of UpLimitH.
                        dgv_ComplexPar.Rows[51].Cells[Index].Value = Communal.DicInformation[Index].UpLimitH[0].ToString("0.0") + " " + Communal.DicInformation[Index].HumType;
                        // AlarmUpTypeH equal to 0 is labelled single, and any other value is
                        // labelled cumulative. The label is then cut to three characters by
                        // alarmDelayString like the temperature types.
                        string tempStr = Communal.DicInformation[Index].AlarmUpTypeH == 0 ? Language.LNG_Single : Language.LNG_Cumulative;
                        dgv_ComplexPar.Rows[52].Cells[Index].Value = Communal.DicInformation[Index].DelayAlarmUpH / 3600 + "H " + Communal.DicInformation[Index].DelayAlarmUpH % 3600 / 60 + "M " + Communal.DicInformation[Index].DelayAlarmUpH % 3600 % 60 + "S(" + alarmDelayString(tempStr) + ")";   //上告湿度延时
                        dgv_ComplexPar.Rows[53].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeUpH;   //超湿总时间
                        dgv_ComplexPar.Rows[54].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventUpH.ToString(); //上告湿度报警事件
                        dgv_ComplexPar.Rows[55].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusUpH; //上告湿度报警状态
                    }

                    //湿度下限告警
                    if (Communal.DicInformation[Index].DownLimitH[0] == -300 || Communal.DicInformation[Index].DownLimitH[0] == 300)
                    {
                        dgv_ComplexPar.Rows[56].Cells[Index].Value = string.Empty; //下告湿度下限
                        dgv_ComplexPar.Rows[57].Cells[Index].Value = string.Empty; //下告湿度延时
                        dgv_ComplexPar.Rows[58].Cells[Index].Value = string.Empty; //欠湿总时间
                        dgv_ComplexPar.Rows[59].Cells[Index].Value = string.Empty; //下告湿度报警事件
                        dgv_ComplexPar.Rows[60].Cells[Index].Value = string.Empty; //下告湿度报警状态
                    }
                    else
                    {
                        // The lower humidity group mirrors the upper one: it is blank at either
                        // +300 or -300 and otherwise uses DownLimitH[0] with the scalar delay and
                        // status fields.
                        dgv_ComplexPar.Rows[56].Cells[Index].Value = Communal.DicInformation[Index].DownLimitH[0].ToString("0.0") + " " + Communal.DicInformation[Index].HumType;
                        // AlarmDownTypeH equal to 0 gives the single label, and any other value
                        // gives the cumulative label.
                        string tempStr = Communal.DicInformation[Index].AlarmDownTypeH == 0 ? Language.LNG_Single : Language.LNG_Cumulative;
                        dgv_ComplexPar.Rows[57].Cells[Index].Value = Communal.DicInformation[Index].DelayAlarmDownH / 3600 + "H " + Communal.DicInformation[Index].DelayAlarmDownH % 3600 / 60 + "M " + Communal.DicInformation[Index].DelayAlarmDownH % 3600 % 60 + "S(" + alarmDelayString(tempStr) + ")";   //下告湿度延时
                        dgv_ComplexPar.Rows[58].Cells[Index].Value = Communal.DicInformation[Index].TotalTimeDownH; //欠湿总时间
                        dgv_ComplexPar.Rows[59].Cells[Index].Value = Communal.DicInformation[Index].AlarmEventDownH.ToString(); //下告湿度报警事件
                        dgv_ComplexPar.Rows[60].Cells[Index].Value = Communal.DicInformation[Index].AlarmStatusDownH; //下告湿度报警状态
                    }

                    #endregion
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns at most the first three characters of Str; for example, "Cumulative" becomes
        /// "Cum", while "On" and "" come back unchanged. A null Str throws on the Length check.
        /// </summary>
        private string alarmDelayString(string Str)
        {
            // The initial empty value is always replaced by one of the two branches below.
            string tempStr = string.Empty;
            if (Str.Length > 3)
            {
                tempStr = Str.Substring(0, 3);  
            }
            else
            {
                tempStr = Str;
            }
            return tempStr;
        }
        /// <summary>
        /// 刷新数据显示
        /// </summary>
        private void refreshData()
        {
            // With exactly one record the curve image is written to disk. With zero records, or
            // two or more, the multi-record path runs instead and copies statistics first.
            if (Communal.DicInformation.Count == 1)
            {
                // The earlier tmp.bmp in the startup folder is removed before a new one is
                // written. File.Delete does not throw when the file is absent, and this line and
                // the Save call below build the same path in two ways.
                File.Delete(Application.StartupPath + "\\tmp.bmp");
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
                // The image is saved with the JPEG encoder under the tmp.bmp file name.
                bmp_Frame.Save(Path.Combine(Application.StartupPath, "tmp.bmp"), ImageFormat.Jpeg);
                // Communal.export is set to false only on the single-record path; the multi-record
                // path leaves it as it was.
                Communal.export = false;
            }
            else
            {
                // getGraph runs first, and then DrawCurve's temperature statistics (maximum,
                // minimum, average, the times and serial numbers of the extremes) are copied into
                // Communal. drawMultiplexCurves is called only after that, so the Communal fields
                // have been updated before it runs.
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve, drawSpecialEvent);
                Communal.statistical_Y_MaxVT = DrawCurve.StatisticalMaxT;
                Communal.statistical_Y_MinVT = DrawCurve.StatisticalMinT;
                Communal.statisticalAverageVT = DrawCurve.StatisticalAverageV;
                Communal.statisticalMaxTimeT = DrawCurve.StatisticalMaxTimeT;
                Communal.statisticalMinTimeT = DrawCurve.StatisticalMinTimeT;
                Communal.statisticalMaxSerialT = DrawCurve.StatisticalMaxSerialT;
                Communal.statisticalMinSerialT = DrawCurve.StatisticalMinSerialT;
                drawMultiplexCurves();
            }
        }
    }
}
