/*
 * Loads saved logger records for a query, writes logger labels onto a copy of the curve frame,
 * toggles which curves are shown, repaints the curve picture box and starts parameter reads from a
 * USB HID logger. inquireTable rebuilds Communal.DicInformation from the parameter table and each
 * logger's own data table, and drawMultiplexCurves and tim_Cruve_Tick then read those entries.
 * chk_CheckedChanged flips per-curve flags in allowDrawCurve and Communal.curveState and sets
 * dgvfresh. tim_Cruve_Tick checks and clears dgvfresh, so the picture is repainted once per
 * change. tim_UsbComm_Tick and picUpLoad_Click both reset the shared read counters and send the
 * first command in ReadParCommandList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using MarkControl;


namespace RC
{
    public partial class FrmMain1 : Form
    {
        /// <summary>
        /// Rebuilds Communal.DicInformation from scratch. For each name in list, the matching row
        /// of Communal.parameterDT is copied into a new RCParameter and that logger's own table is
        /// read into RecordDT. The result is stored under the key i, so keys run 0 to list.Count-1
        /// in list order. Any exception, such as a type mismatch on a cast, shows the full
        /// exception text in a message box and keeps the entries stored so far.
        /// </summary>
        private void inquireTable(System.Collections.ArrayList list)
        {
            try
            {
                // Cleared first so entries from a previous query never mix with this one; an empty
                // list leaves the dictionary empty.
                Communal.DicInformation.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    // Single quotes in the name are doubled so a name containing an apostrophe
                    // stays one string literal inside the DataTable filter expression.
                    DataRow[] dr = Communal.parameterDT.Select("DataName='" + Convert.ToString(list[i]).Replace("'", "''") + "'");
                    // With no parameter row for this name the whole method returns. Later names in
                    // the list are not loaded, and the dictionary keeps only the entries added
                    // before this one.
                    if (dr.Length == 0)
                        return;

                    RCParameter para = new RCParameter();
                    // Communal.TemUnit here and Communal.probeM further down are overwritten on
                    // every pass, so after the loop they hold the values of the last logger
                    // loaded.
                    Communal.TemUnit = dr[0]["TemType"].ToString().Trim();
                    para.TemType = dr[0]["TemType"].ToString().Trim();
                    para.Model = dr[0]["Model"].ToString().Trim();
                    para.ProduceCode = dr[0]["ProductCode"].ToString().Trim();
                    para.SerialNum = dr[0]["SerialNumber"].ToString().Trim();
                    para.TravelNum = dr[0]["TravelId"].ToString().Trim();
                    para.TravelDSC = dr[0]["TravelDSC"].ToString().Trim();
                    // Direct casts such as (int), (float) and (DateTime) unbox the cell and need
                    // the column to hold exactly that type. Convert.ToInt32, used on other
                    // columns, accepts any convertible numeric value. A DBNull cell makes either
                    // form throw into the catch below.
                    para.StartModeValue = (int)dr[0]["StartMode"];
                    para.ChannelType = dr[0]["ChannelType"].ToString().Trim();
                    // StopMode is read as a string of single digits, one per StopModeSet slot, so
                    // "102" gives 1, 0 and 2. A string shorter than three characters, or one with
                    // a non-digit character in those places, throws and ends the load through the
                    // catch.
                    string stopMode = dr[0]["StopMode"].ToString();
                    para.StopModeSet[0] = int.Parse(stopMode[0].ToString());
                    para.StopModeSet[1] = int.Parse(stopMode[1].ToString());
                    para.StopModeSet[2] = int.Parse(stopMode[2].ToString());
                    para.StopModeActualValue = (int)dr[0]["StopModeActual"];
                    para.ContinuousWorkValue = (int)dr[0]["ContinuousWork"];
                    para.PasswordAllowValue = (int)dr[0]["PasswordAllow"];
                    para.PauseAllowValue = (int)dr[0]["PauseAllow"];
                    para.ProbeModeTValue = (int)dr[0]["ProbeModeT"];
                    Communal.probeM = dr[0]["ProbeModeT"].ToString().Trim();
                    para.AlarmModeTValue = (int)dr[0]["AlarmModeT"];
                    para.AlarmTypeUpTValue[0] = (int)dr[0]["AlarmTypeUpT1"];
                    para.AlarmTypeUpTValue[1] = (int)dr[0]["AlarmTypeUpT2"];
                    para.AlarmTypeUpTValue[2] = (int)dr[0]["AlarmTypeUpT3"];
                    para.AlarmTypeDownTValue[0] = (int)dr[0]["AlarmTypeDownT1"];
                    para.AlarmTypeDownTValue[1] = (int)dr[0]["AlarmTypeDownT2"];
                    para.UpLimitT[0] = (float)dr[0]["UpLimitT1"];
                    para.UpLimitT[1] = (float)dr[0]["UpLimitT2"];
                    para.UpLimitT[2] = (float)dr[0]["UpLimitT3"];
                    para.DownLimitT[0] = (float)dr[0]["DownLimitT1"];
                    para.DownLimitT[1] = (float)dr[0]["DownLimitT2"];
                    para.UpDelayAlarmT[0] = Convert.ToInt32(dr[0]["UpDelayAlarmT1"]);
                    para.UpDelayAlarmT[1] = Convert.ToInt32(dr[0]["UpDelayAlarmT2"]);
                    para.UpDelayAlarmT[2] = Convert.ToInt32(dr[0]["UpDelayAlarmT3"]);
                    para.DownDelayAlarmT[0] = Convert.ToInt32(dr[0]["DownDelayAlarmT1"]);
                    para.DownDelayAlarmT[1] = Convert.ToInt32(dr[0]["DownDelayAlarmT2"]);
                    para.TimeZone = dr[0]["TimeZone"].ToString();
                    para.StateValue = (int)dr[0]["State"];
                    para.DelayTime = Convert.ToInt32(dr[0]["DelayTime"]);
                    para.TimingStart = (DateTime)dr[0]["TimingStart"];
                    para.TimingStop = (DateTime)dr[0]["TimingStop"];
                    para.Interval = Convert.ToInt32(dr[0]["Interval"]);
                    para.Cycle = Convert.ToInt32(dr[0]["Cycle"]);
                    para.TotalRecord = Convert.ToInt32(dr[0]["TotalRecord"]);
                    para.ActualNumber = Convert.ToInt32(dr[0]["ActualNumber"]);
                    para.RecordBeginTime = (DateTime)dr[0]["RecordBeginTime"];
                    para.RecordEndTime = (DateTime)dr[0]["RecordEndTime"];
                    para.AlarmEventUp[0] = Convert.ToInt32(dr[0]["AlarmEventUp1"]);
                    para.AlarmEventUp[1] = Convert.ToInt32(dr[0]["AlarmEventUp2"]);
                    para.AlarmEventUp[2] = Convert.ToInt32(dr[0]["AlarmEventUp3"]);
                    para.AlarmEventDown[0] = Convert.ToInt32(dr[0]["AlarmEventDown1"]);
                    para.AlarmEventDown[1] = Convert.ToInt32(dr[0]["AlarmEventDown2"]);
                    // The TotalTime, ReasonableTime, FirstTiggered and AlarmStatus values are kept
                    // as trimmed strings and are not parsed.
                    para.TotalTimeUp[0] = dr[0]["TotalTimeUP1"].ToString().Trim();
                    para.TotalTimeUp[1] = dr[0]["TotalTimeUP2"].ToString().Trim();
                    para.TotalTimeUp[2] = dr[0]["TotalTimeUP3"].ToString().Trim();
                    para.TotalTimeDown[0] = dr[0]["TotalTimeDown1"].ToString().Trim();
                    para.TotalTimeDown[1] = dr[0]["TotalTimeDown2"].ToString().Trim();
                    para.ReasonableTime = dr[0]["ReasonableTime"].ToString().Trim();
                    para.FirstTiggeredUp[0] = dr[0]["FirstTiggeredUp1"].ToString().Trim();
                    para.FirstTiggeredUp[1] = dr[0]["FirstTiggeredUp2"].ToString().Trim();
                    para.FirstTiggeredUp[2] = dr[0]["FirstTiggeredUp3"].ToString().Trim();
                    para.FirstTiggeredDown[0] = dr[0]["FirstTiggeredDown1"].ToString().Trim();
                    para.FirstTiggeredDown[1] = dr[0]["FirstTiggeredDown2"].ToString().Trim();
                    para.AlarmStatusUp[0] = dr[0]["AlarmStatusUp1"].ToString().Trim();
                    para.AlarmStatusUp[1] = dr[0]["AlarmStatusUp2"].ToString().Trim();
                    para.AlarmStatusUp[2] = dr[0]["AlarmStatusUp3"].ToString().Trim();
                    para.AlarmStatusDown[0] = dr[0]["AlarmStatusDown1"].ToString().Trim();
                    para.AlarmStatusDown[1] = dr[0]["AlarmStatusDown2"].ToString().Trim();
                    para.Record_MaxT = (float)dr[0]["MaxT"];
                    para.Record_MinT = (float)dr[0]["MinT"];
                    para.Record_averageT = (float)dr[0]["AverageT"];
                    para.DT_MaxVTime = (DateTime)dr[0]["MaxVTime"];
                    para.DT_MinVTime = (DateTime)dr[0]["MinVTime"];
                    para.MKT = (float)dr[0]["MTK"];
                    para.TemporaryPdfValue = (int)dr[0]["TemporaryPdf"];
                    para.ElapsedTime = dr[0]["ElapsedTime"].ToString().Trim();
                    para.BufferRing = (int)dr[0]["BufferRing"];

                    #region 解析MARK
                    // MarkString holds entries separated by '%', with '&' ending the list and
                    // followed by a count. For "A%B&3" the loop adds "A" at the '%', adds "B" at
                    // the '&', then reads "3" after it into MarkCount and stops. Text after the
                    // last '%' with no '&' following is never added, so "A%B" yields only "A".
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // The cell is re-read and trimmed on each pass, so j always indexes the
                    // trimmed text.
                    for (int j = 0; j < dr[0]["MarkString"].ToString().Trim().Length; j++)
                    {
                        string str = dr[0]["MarkString"].ToString().Trim().Substring(j, 1);
                        if (str == "%")
                        {
                            para.MarkRecord.Add(sb.ToString());
                            sb.Clear();
                        }
                        else if (str == "&")
                        {
                            para.MarkRecord.Add(sb.ToString());
                            sb.Clear();
                            // Takes everything after the '&' to the end of the trimmed string.
                            // When '&' is the last character this is empty and MarkCount is not
                            // assigned.
                            str = dr[0]["MarkString"].ToString().Trim().Substring(j + 1, dr[0]["MarkString"].ToString().Trim().Length - j - 1);
                            if (str != string.Empty)
                            {
                                // Convert.ToInt32 throws on non-numeric text after the '&', which
                                // aborts the whole load through the outer catch.
                                para.MarkCount = Convert.ToInt32(str);
                            }
                            // Stops the scan, so any further '%' or '&' inside the count text is
                            // never treated as a separator.
                            break;
                        }
                        else
                        {
                            sb.Append(dr[0]["MarkString"].ToString().Trim().Substring(j, 1));
                        }
                    }
                    #endregion

                    // Only these two model strings load the H-suffixed columns. For every other
                    // model those RCParameter fields are not assigned here.
                    if (para.Model == "RC-51H"||para.Model== "MSL-51H")
                    {
                        para.UpLimitH[0] = (float)dr[0]["UpLimitH"];
                        para.DownLimitH[0] = (float)dr[0]["DownLimitH"];
                        para.AlarmDownTypeH = (int)dr[0]["AlarmDownTypeH"];
                        para.AlarmUpTypeH = (int)dr[0]["AlarmUpTypeH"];
                        para.AlarmEventDownH = (int)dr[0]["AlarmEventDownH"];
                        para.AlarmEventUpH = (int)dr[0]["AlarmEventUpH"];
                        para.DelayAlarmUpH = (int)dr[0]["DelayAlarmUpH"];
                        para.DelayAlarmDownH = (int)dr[0]["DelayAlarmDownH"];
                        para.TotalTimeUpH = dr[0]["TotalTimeUpH"].ToString();
                        para.TotalTimeDownH = dr[0]["TotalTimeDownH"].ToString();
                        para.AlarmStatusUpH = dr[0]["AlarmStatusUpH"].ToString();
                        para.AlarmStatusDownH = dr[0]["AlarmStatusDownH"].ToString();
                        para.ReasonableTimeH = dr[0]["ReasonableTimeH"].ToString();
                        para.Record_maxH = (float)dr[0]["Record_maxH"];
                        para.Record_minH = (float)dr[0]["Record_minH"];
                        para.Record_averageH = (float)dr[0]["Record_averageH"];
                        para.FirstTiggeredUpH = dr[0]["FirstTiggeredUpH"].ToString();
                        para.FirstTiggeredDownH = dr[0]["FirstTiggeredDownH"].ToString();
                    }
                    DataTable dt = new DataTable("DT");
                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    // The table name is wrapped in brackets with any ']' doubled, so a logger name
                    // containing spaces or ']' still forms one bracketed identifier.
                    string tableName = "[" + list[i].ToString().Replace("]", "]]") + "]";

                    strSql.Append("select * from ");
                    // With both bounds unset every row is read. Otherwise both values go between
                    // quotes in the SQL text in their default string form, and a bound without a
                    // value becomes an empty quoted string.
                    if (!FrmQuery.dtStart.HasValue && !FrmQuery.dtEnd.HasValue)
                    {
                        strSql.Append(tableName + " order by time");
                    }
                    else
                    {
                        strSql.Append(tableName + " where time between '" + FrmQuery.dtStart + "' and '" + FrmQuery.dtEnd + "' order by time");
                    }
                    // Fills dt from the query text; the rows come back ordered by the time column.
                    Communal.ReadDT_ADP(strSql.ToString(), dt);

                    // Overwrites the first two columns of every row with a 1-based sequence
                    // whatever the table stored, so the third row gets 3 in both.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        dt.Rows[j][0] = j + 1;
                        dt.Rows[j][1] = j + 1;
                    }
                    // Remove throws if dt has no column named num, which ends the load through the
                    // catch.
                    dt.Columns.Remove("num");
                    para.RecordDT = dt;
                    // ComputePar receives the same renumbered table that RecordDT now holds.
                    para.ComputePar(dt);
                    // Stored under the loop index, not the logger name, so other methods look
                    // loggers up by position.
                    Communal.DicInformation[i] = para;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Filters key presses for a numeric TextBox. Digits and backspace (char 8) always pass,
        /// and every other key is suppressed unless one of the cases below allows it again.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') &&
                !(e.KeyChar == (Char)8))
            {
                e.Handled = true;
                switch (e.KeyChar)
                {
                    // A minus sign is allowed only with the caret at the start and no minus
                    // already present, so "-12" can be typed but "1-2" cannot.
                    case '-':
                        if ((tb.SelectionStart == 0) && (!tb.Text.StartsWith("-")))
                        {
                            e.Handled = false;
                        }
                        break;
                    // A decimal point needs text other than a lone minus before it and no earlier
                    // point: "-3" followed by '.' is accepted, but "-" followed by '.' is not.
                    case '.':
                        if (tb.Text != "" && tb.Text != "-" && !tb.Text.Contains("."))
                        {
                            e.Handled = false;
                        }
                        break;
                    case '0':
                        if (tb.Text == "0" && tb.Text == "-0")
                        {
                            e.Handled = true;
                        }
                        break;
                    // A comma follows the decimal point rule and is also refused once the text
                    // holds a point or a comma, so at most one separator of either kind is typed.
                    case ',':
                        if (tb.Text != ""&&tb.Text != "-"&&!tb.Text.Contains(".") && !tb.Text.Contains(","))
                        {
                            e.Handled = false;
                        }
                        break;
                }
            }

        }
        /// <summary>
        /// Copies the current curve frame into a new bitmap, writes a "SerialNum_TravelNum" label
        /// in its curve colour for each loaded logger, and writes the result to tmp.bmp in the
        /// application folder.
        /// </summary>
        private void drawMultiplexCurves()
        {
            Bitmap newImg = new System.Drawing.Bitmap(bmp_Frame.Width, bmp_Frame.Height);   
            Graphics graph = Graphics.FromImage(newImg);
            graph.DrawImage(bmp_Frame, new Point(0, 0));
            // Labels sit in two rows of five. Indices 0-4 go at 10% of the picture height minus
            // 30, and indices 5-9 ten pixels higher. Their x offsets are 150, 290, 430, 570 and
            // 710, plus 1% of the width. With a width of 800 and a height of 400, index 3 lands at
            // (578, 10) and index 8 at (578, 0). Entries from index 10 on match no case and get no
            // label.
            for (int i = 0; i < Communal.DicInformation.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve1_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 150),
                            ((int)(picCurve.Height * 0.1) - 30));
                        break;
                    case 1:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve2_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 290),
                            ((int)(picCurve.Height * 0.1) - 30));
                        break;
                    case 2:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve3_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 430),
                            ((int)(picCurve.Height * 0.1) - 30));
                        break;
                    case 3:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve4_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 570),
                            ((int)(picCurve.Height * 0.1) - 30));
                        break;
                    case 4:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve5_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 710),
                            ((int)(picCurve.Height * 0.1) - 30));
                        break;
                    case 5:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve6_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 150),
                            ((int)(picCurve.Height * 0.1) - 40));
                        break;
                    case 6:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve7_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 290),
                            ((int)(picCurve.Height * 0.1) - 40));
                        break;
                    case 7:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve8_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 430),
                            ((int)(picCurve.Height * 0.1) - 40));
                        break;
                    case 8:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve9_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 570),
                            ((int)(picCurve.Height * 0.1) - 40));
                        break;
                    case 9:
                        graph.DrawString(Communal.DicInformation[i].SerialNum + "_" + Communal.DicInformation[i].TravelNum,
                            new Font("Arial", 7), new Pen(Communal.Curve10_color, 1).Brush, (float)((int)(picCurve.Width * 0.01) + 710),
                            ((int)(picCurve.Height * 0.1) - 40));
                        break;
                }
            }
            // The old file is deleted first; File.Delete does not throw when the file is absent.
            File.Delete(Application.StartupPath + "\\tmp.bmp");
            newImg.Save(Path.Combine(Application.StartupPath, "tmp.bmp"), System.Drawing.Imaging.ImageFormat.Jpeg);

            // Both the bitmap and the Graphics drawn on it are released once the file is written.
            newImg.Dispose();
            graph.Dispose();
        }
        /// <summary>
        /// Shared handler for the ten curve buttons and the special-event button, matched by Name.
        /// Each btn_LogN press flips drawLogN, allowDrawCurve[N-1] and Communal.curveState[N-1] (1
        /// shown, 0 hidden) together. It then colours the button in the curve colour when shown or
        /// in grey when hidden.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            Button chk = sender as Button;
            switch (chk.Name)
            {
                case "btn_Log1":
                    if (!drawLog1)
                    {
                        drawLog1 = true;
                        // allowDrawCurve is the flag array passed to DrawCurve.getGraph on the
                        // next repaint, so this index decides whether curve 1 is drawn.
                        allowDrawCurve[0] = true;
                        btn_Log1.ForeColor = Color.Black;
                        btn_Log1.BackColor = Communal.Curve1_color;
                        Communal.curveState[0] = 1;
                    }
                    else
                    {
                        drawLog1 = false;
                        allowDrawCurve[0] = false;
                        btn_Log1.ForeColor = Color.Snow;
                        btn_Log1.BackColor = Color.DimGray;
                        Communal.curveState[0] = 0;
                    }
                    break;
                case "btn_Log2":
                    if (!drawLog2)
                    {
                        drawLog2 = true;
                        allowDrawCurve[1] = true;
                        btn_Log2.ForeColor = Color.Black;
                        btn_Log2.BackColor = Communal.Curve2_color;
                        Communal.curveState[1] = 1;
                    }
                    else
                    {
                        drawLog2 = false;
                        allowDrawCurve[1] = false;
                        btn_Log2.ForeColor = Color.Snow;
                        btn_Log2.BackColor = Color.DimGray;
                        Communal.curveState[1] = 0;
                    }
                    break;
                case "btn_Log3":
                    if (!drawLog3)
                    {
                        drawLog3 = true;
                        allowDrawCurve[2] = true;
                        btn_Log3.ForeColor = Color.Black;
                        btn_Log3.BackColor = Communal.Curve3_color;
                        Communal.curveState[2] = 1;
                    }
                    else
                    {
                        drawLog3 = false;
                        allowDrawCurve[2] = false;
                        btn_Log3.ForeColor = Color.Snow;
                        btn_Log3.BackColor = Color.DimGray;
                        Communal.curveState[2] = 0;
                    }
                    break;
                case "btn_Log4":
                    if (!drawLog4)
                    {
                        drawLog4 = true;
                        allowDrawCurve[3] = true;
                        btn_Log4.ForeColor = Color.Black;
                        btn_Log4.BackColor = Communal.Curve4_color;
                        Communal.curveState[3] = 1;
                    }
                    else
                    {
                        drawLog4 = false;
                        allowDrawCurve[3] = false;
                        btn_Log4.ForeColor = Color.Snow;
                        btn_Log4.BackColor = Color.DimGray;
                        Communal.curveState[3] = 0;
                    }
                    break;
                case "btn_Log5":
                    if (!drawLog5)
                    {
                        drawLog5 = true;
                        allowDrawCurve[4] = true;
                        btn_Log5.ForeColor = Color.Black;
                        btn_Log5.BackColor = Communal.Curve5_color;
                        Communal.curveState[4] = 1;
                    }
                    else
                    {
                        drawLog5 = false;
                        allowDrawCurve[4] = false;

                        btn_Log5.ForeColor = Color.Snow;
                        btn_Log5.BackColor = Color.DimGray;
                        Communal.curveState[4] = 0;
                    }
                    break;
                case "btn_Log6":
                    if (!drawLog6)
                    {
                        drawLog6 = true;
                        allowDrawCurve[5] = true;
                        btn_Log6.ForeColor = Color.Black;
                        btn_Log6.BackColor = Communal.Curve6_color;
                        Communal.curveState[5] = 1;
                    }
                    else
                    {
                        drawLog6 = false;
                        allowDrawCurve[5] = false;
                        btn_Log6.ForeColor = Color.Snow;
                        btn_Log6.BackColor = Color.DimGray;
                        Communal.curveState[5] = 0;
                    }
                    break;
                case "btn_Log7":
                    if (!drawLog7)
                    {
                        drawLog7 = true;
                        allowDrawCurve[6] = true;
                        btn_Log7.ForeColor = Color.Black;
                        btn_Log7.BackColor = Communal.Curve7_color;
                        Communal.curveState[6] = 1;
                    }
                    else
                    {
                        drawLog7 = false;
                        allowDrawCurve[6] = false;
                        btn_Log7.ForeColor = Color.Snow;
                        btn_Log7.BackColor = Color.DimGray;
                        Communal.curveState[6] = 0;
                    }
                    break;
                case "btn_Log8":
                    if (!drawLog8)
                    {
                        drawLog8 = true;
                        allowDrawCurve[7] = true;
                        btn_Log8.ForeColor = Color.Black;
                        btn_Log8.BackColor = Communal.Curve8_color;
                        Communal.curveState[7] = 1;
                    }
                    else
                    {
                        drawLog8 = false;
                        allowDrawCurve[7] = false;
                        btn_Log8.ForeColor = Color.Snow;
                        btn_Log8.BackColor = Color.DimGray;
                        Communal.curveState[7] = 0;
                    }
                    break;
                case "btn_Log9":
                    if (!drawLog9)
                    {
                        drawLog9 = true;
                        allowDrawCurve[8] = true;
                        btn_Log9.ForeColor = Color.Black;
                        btn_Log9.BackColor = Communal.Curve9_color;
                        Communal.curveState[8] = 1;
                    }
                    else
                    {
                        drawLog9 = false;
                        allowDrawCurve[8] = false;
                        btn_Log9.ForeColor = Color.Snow;
                        btn_Log9.BackColor = Color.DimGray;
                        Communal.curveState[8] = 0;
                    }
                    break;
                case "btn_Log10":
                    if (!drawLog10)
                    {
                        drawLog10 = true;
                        allowDrawCurve[9] = true;
                        btn_Log10.ForeColor = Color.Black;
                        btn_Log10.BackColor = Communal.Curve10_color;
                        Communal.curveState[9] = 1;
                    }
                    else
                    {
                        drawLog10 = false;
                        allowDrawCurve[9] = false;
                        btn_Log10.ForeColor = Color.Snow;
                        btn_Log10.BackColor = Color.DimGray;
                        Communal.curveState[9] = 0;
                    }
                    break;

                // The special-event toggle changes only drawSpecialEvent and the button colours;
                // no curveState entry is touched.
                case "btn_SpecialEvent":
                    if (!drawSpecialEvent)
                    {
                        drawSpecialEvent = true;
                        btn_SpecialEvent.ForeColor = SystemColors.ControlLight;
                        btn_SpecialEvent.BackColor = Communal.SpecialEvent_color;
                    }
                    else
                    {
                        drawSpecialEvent = false;
                        btn_SpecialEvent.ForeColor = SystemColors.ControlText;
                        btn_SpecialEvent.BackColor = Color.DarkGray;
                    }
                    break;
            }
            // Set on every call, even when no name matched, so tim_Cruve_Tick redraws the picture
            // on its next tick.
            dgvfresh = true;
        }
        /// <summary>
        /// Repaints picCurve only once the data has loaded (frmdataload) and a repaint has been
        /// requested (dgvfresh); otherwise the tick does nothing.
        /// </summary>
        private void tim_Cruve_Tick(object sender, EventArgs e)
        {
            if (frmdataload == false) return;
            if (dgvfresh == false) return;
            // A single entry with no RecordDT gets a blank bitmap the size of picCurve. An empty
            // DicInformation skips this branch and goes to DrawCurve.getGraph.
            if (Communal.DicInformation.Count == 1 && Communal.DicInformation[0].RecordDT == null)
            {
                bmp_Frame = new Bitmap(picCurve.Width, picCurve.Height);
                // The previous Graphics is disposed before a new one is created, so each tick
                // holds at most one.
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
            }
            else
            {
                // bmp_Frame is replaced with the rendered curves, and drawMultiplexCurves later
                // copies this same image.
                bmp_Frame = DrawCurve.getGraph(allowDrawCurve,drawSpecialEvent);
                if (graph_pic != null) graph_pic.Dispose();
                graph_pic = picCurve.CreateGraphics();
                graph_pic.DrawImage(bmp_Frame, 0, 0);
                // When pic_line is set, a silver cursor line is drawn at cur_x from 10% of the
                // height minus 5 down to 90% plus 5; at height 400 that is y 35 to 365. It goes
                // only onto the screen Graphics, not into bmp_Frame.
                if (pic_line)
                {
                    graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve.Height * 0.1) - 5, cur_x, (int)(picCurve.Height * 0.9) + 5);
                }
            }
            // Clearing dgvfresh makes each request produce one repaint; Pic_Load records that a
            // picture has been drawn.
            dgvfresh = false;
            Pic_Load = true;
        }
        /// <summary>
        /// Polls for the USB HID logger on each tick, creating the hid object on demand. It starts
        /// a parameter read when searchDevice returns 1 or when Communal.Up_Timer_Enable requests
        /// one.
        /// </summary>
        private void tim_UsbComm_Tick(object sender, EventArgs e)
        {
            try
            {
                // communicationErrorCount counts consecutive ticks with
                // Communal.communicationError set and resets on the first clear tick. From the
                // fourth error tick in a row onward, the left tool panel is enabled again.
                if (Communal.communicationError)
                {
                    communicationErrorCount++;
                    if (communicationErrorCount > 3)
                    {
                        pnl_LeftTool.Enabled = true;
                    }
                }
                else
                {
                    communicationErrorCount = 0;
                }

                // Handlers are attached only when the object is created. After a -1 result drops
                // usbHid, the next tick builds a new object and attaches them once more.
                if (Comm.usbHid == null)
                {
                    Comm.usbHid = new hid();
                    Comm.usbHid.DataReceived += usb_DataReceived;
                    Comm.usbHid.de_CloseDevice += closeDevice;
                }
                int i = Comm.usbHid.searchDevice();
                // Up_Timer_Enable is cleared as soon as it is honoured, so one request starts one
                // read.
                if (i == 1 || Communal.Up_Timer_Enable)
                {
                    Communal.Up_Timer_Enable = false;
                    if (Comm.usbHid.CheckDevicePresent() == 1)
                    {
                        pnl_LeftTool.Enabled = false;
                        RCParameter.commandType = Language.LNG_ReadParameter;
                        // All read progress counters and collections are reset before the first
                        // command goes out, so replies are counted from zero. readParNow 0 picks
                        // the first entry of ReadParCommandList.
                        readParResult.Clear();
                        Comm.dataSum = 0;
                        Comm.upPacketNow = 0;
                        Comm.dataPacketSum = 0;
                        readParNow = 0;
                        ReasParState.Clear();
                        Communal.nowWork = Language.LNG_UploadData;
                        report send = new report(0, ReadParCommandList[readParNow]);
                        Communal.Dic_GetPar.Clear();
                        RCParameter.commandType = Language.LNG_ReadParameter;
                        // The 500 ms and 100 ms sleeps around Write block the thread running this
                        // tick for that time.
                        Thread.Sleep(500);
                        Comm.usbHid.Write(send, Language.LNG_ReadParameter);
                        Thread.Sleep(100);
                        // After the send, the view switches to the parameter panel with the
                        // matching tab images, and the left panel is enabled again.
                        picSet.Enabled = true;
                        pic_ParFrm.Image = picSummarySource1;
                        pic_CurveFrm.Image = picGraphSource2;
                        pic_DataFrm.Image = picTableSource2;
                        pnl_Parameter.Visible = true;
                        pnl_Curve.Visible = false;
                        pnl_DataDetail.Visible = false;
                        pnl_LeftTool.Enabled = true;
                    }
                    else if (Comm.usbHid.CheckDevicePresent() == 0)
                    {
                        // CheckDevicePresent is called a second time for this test. A result of 0
                        // ends the tick, and any value other than 0 or 1 leaves without sending.
                        return;
                    }
                }
                else if (i == -1)
                {
                    // A -1 search result releases and forgets the hid object, enables the panel,
                    // hides picYM and clears the model label.
                    Comm.usbHid.Dispose();
                    Comm.usbHid = null;

                    if (pnl_LeftTool.Enabled == false)
                    {
                        pnl_LeftTool.Enabled = true;
                    }
                    picYM.Visible = false;
                    lb_ModelV.Text = "";
                    return;
                }
                else if (i == 0)
                {

                    return;
                }
            }
            catch (Exception)
            {
                // Any exception during polling leaves the panel enabled, and the error itself is
                // not shown.
                pnl_LeftTool.Enabled = true;
            }
        }

        /// <summary>
        /// Manual form of the read started by tim_UsbComm_Tick. It sets isMark, runs the same
        /// resets and the same first command without the sleeps, and switches to the parameter
        /// panel.
        /// </summary>
        private void picUpLoad_Click(object sender, EventArgs e)
        {
            try
            {
                isMark = true;
                // Proceeds when CheckDevicePresent returns 1 or 0, calling it a second time when
                // the first call is not 1. Any other value shows the not-found message.
                if (Comm.usbHid.CheckDevicePresent() == 1 || Comm.usbHid.CheckDevicePresent() == 0)
                {
                    pnl_LeftTool.Enabled = false;
                    RCParameter.commandType = Language.LNG_ReadParameter;
                    readParResult.Clear();
                    Comm.dataSum = 0;
                    Comm.upPacketNow = 0;
                    Comm.dataPacketSum = 0;
                    readParNow = 0;
                    ReasParState.Clear();
                    Communal.nowWork = Language.LNG_UploadData;
                    report send = new report(0, ReadParCommandList[readParNow]);
                    Communal.Dic_GetPar.Clear();
                    RCParameter.commandType = Language.LNG_ReadParameter;
                    Comm.usbHid.Write(send, Language.LNG_ReadParameter);
                    picSet.Enabled = true;
                    pic_ParFrm.Image = picSummarySource1;
                    pic_CurveFrm.Image = picGraphSource2;
                    pic_DataFrm.Image = picTableSource2;
                    pnl_Parameter.Visible = true;
                    pnl_Curve.Visible = false;
                    pnl_DataDetail.Visible = false;
                }
                else
                {
                    MessageBox.Show(Language.LNG_NoFind);
                }
                // Reached after both branches, so the panel disabled above is enabled again before
                // the handler returns.
                pnl_LeftTool.Enabled = true;
            }
            catch (Exception)
            {
                // Any exception, including one from a null usbHid, re-enables the panel and shows
                // that no logger was found.
                pnl_LeftTool.Enabled = true;
                MessageBox.Show(Language.LNG_NoFind);
            }

        }
    }

}
