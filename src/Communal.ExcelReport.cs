/*
 * Renders one logger's settings, alarm configuration, summary statistics and recorded readings
 * into a two-sheet HSSF (.xls) workbook and returns it as a rewound MemoryStream. A single static
 * method creates every font and style first, then embeds the curve image on the second sheet. It
 * then writes the first sheet from the top, advancing a row index r before each CreateRow. With
 * exactly one DicInformation entry it writes the full device report and then one table row per
 * RecordDT reading below row p. Otherwise it writes only a short max/min/average block taken from
 * class-level statistical fields.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data;
using RC;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;


namespace RC
{
    public partial class Communal
    {
        /// <summary>
        /// 将仪器参数、报警信息、统计信息及记录数据导出到Excel格式
        /// </summary>
        /// <param name="RcPar">仪器参数</param>
        /// <param name="time">报告时间</param>
        /// <param name="picPath">曲线图片路径</param>
        /// <returns>Excel数据流</returns>
        public static MemoryStream DataTableToExcel(RCParameter RcPar, string time, string picPath)

        {
            // HSSF writes the binary .xls format, whose sheets hold at most 65,536 rows (indices 0
            // to 65535) and 256 columns; the row cap bounds how many readings fit below the
            // summary block, while the report itself uses only columns 0 to 5.
            HSSFWorkbook workbook = new HSSFWorkbook();
            // The two localized sheet names must differ, since a workbook cannot hold two sheets
            // with the same name; the first sheet receives every text row and the second holds
            // only the curve image.
            HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet(Language.LNG_DataTable);
            HSSFSheet isheet = (HSSFSheet)workbook.CreateSheet(Language.LNG_Curve);
            // Widths are in 1/256ths of a character, so 6400 makes each of columns 0 to 5 about 25
            // characters wide; any column beyond 5 keeps the default width.
            sheet.SetColumnWidth(0, 6400);
            sheet.SetColumnWidth(1, 6400);
            sheet.SetColumnWidth(2, 6400);
            sheet.SetColumnWidth(3, 6400);
            sheet.SetColumnWidth(4, 6400);
            sheet.SetColumnWidth(5, 6400);


            // r is the index of the last row written on the first sheet and is advanced inside
            // each CreateRow call (r = r + 1), so rows follow one another with no gaps. p is the
            // row of the reading-table header: each alarm branch sets it to a fixed number and
            // humidity models raise it, and it must stay equal to one past the last summary row
            // for the table to sit directly under the summary.
            int p = 0;
            int r = 0;
            #region 表样式
            // Five coloured fonts are shared by the cell styles below. An .xls file caps the
            // number of font and style records (cell styles top out near 4,000), so every style is
            // created here once and reused for all rows rather than made per cell.
            HSSFFont wfont = (HSSFFont)workbook.CreateFont(); wfont.Color = HSSFColor.BrightGreen.Index;
            HSSFFont bkfont = (HSSFFont)workbook.CreateFont(); bkfont.Color = HSSFColor.Black.Index;
            HSSFFont rdfont = (HSSFFont)workbook.CreateFont(); rdfont.Color = HSSFColor.Red.Index;
            HSSFFont bufont = (HSSFFont)workbook.CreateFont(); bufont.Color = HSSFColor.Blue.Index;
            HSSFFont gbfont = (HSSFFont)workbook.CreateFont(); gbfont.Color = HSSFColor.Grey50Percent.Index;

            // Title style for row 0: 20-point blue text, centred across the merged columns 0 to 4.
            HSSFCellStyle titleStyle = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font1 = (HSSFFont)workbook.CreateFont();
            font1.FontHeightInPoints = 20;
            font1.Boldweight = 400;
            font1.Color = HSSFColor.Blue.Index;
            titleStyle.SetFont(font1);
            titleStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            // Heading style, 15-point and left-aligned, used for section headings, the alarm
            // table's column titles, the blank row of the no-alarm branch and the comparison
            // block's header row.
            HSSFCellStyle styletime = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font2 = (HSSFFont)workbook.CreateFont();
            font2.FontHeightInPoints = 15;
            font2.Boldweight = 300;
            styletime.SetFont(font2);
            styletime.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            // Red right-aligned 14-point style, applied only to the merged spacer row 2.
            HSSFCellStyle styletitle = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font3 = (HSSFFont)workbook.CreateFont();
            font3.Color = HSSFColor.Red.Index;
            font3.FontHeightInPoints = 14;
            font3.Boldweight = 100;
            styletitle.SetFont(font3);
            styletitle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            // Right-aligned 14-point style used only for the report-time row 1.
            HSSFCellStyle styleinfo = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font4 = (HSSFFont)workbook.CreateFont();
            font4.FontHeightInPoints = 14;
            font4.Boldweight = 100;
            styleinfo.SetFont(font4);
            styleinfo.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
            // Default 10-point left-aligned style with a one-decimal 0.0 number format, used for
            // the label and value cells of the device, settings and statistics rows and for the
            // comparison block.
            HSSFCellStyle styleaverage = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFFont font5 = (HSSFFont)workbook.CreateFont();
            font5.FontHeightInPoints = 10;
            font5.Boldweight = 200;
            styleaverage.SetFont(font5);
            styleaverage.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0");
            styleaverage.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;

            // These five styles share the date-time format and differ only in font colour: green
            // for marked readings, grey for paused or sentinel readings, red above the upper
            // limit, blue below the lower limit and black otherwise. Each one is paired with the
            // same-coloured number style below, and the pair is applied together to a reading
            // row's time cell and its other cells.
            HSSFDataFormat dformat = (HSSFDataFormat)workbook.CreateDataFormat();
            HSSFCellStyle styleNormal = (HSSFCellStyle)workbook.CreateCellStyle();
            // The format string is datetype and timetype joined by a space; GetFormat returns the
            // existing index when that string is already registered, so the five styles end up
            // sharing one format record.
            styleNormal.DataFormat = dformat.GetFormat(datetype+" "+timetype);
            styleNormal.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            styleNormal.SetFont(wfont);
            HSSFCellStyle styleNormal1 = (HSSFCellStyle)workbook.CreateCellStyle();
            styleNormal1.DataFormat = dformat.GetFormat(datetype+" "+timetype);
            styleNormal1.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            styleNormal1.SetFont(gbfont);
            HSSFCellStyle styleNormalError = (HSSFCellStyle)workbook.CreateCellStyle();
            styleNormalError.DataFormat = dformat.GetFormat(datetype+" "+timetype);
            styleNormalError.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            styleNormalError.SetFont(rdfont);
            HSSFCellStyle styleMarkError = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkError.DataFormat = dformat.GetFormat(datetype+" "+timetype);
            styleMarkError.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            styleMarkError.SetFont(bufont);
            HSSFCellStyle styleUpError = (HSSFCellStyle)workbook.CreateCellStyle();
            styleUpError.DataFormat = dformat.GetFormat(datetype+" "+timetype);
            styleUpError.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
            styleUpError.SetFont(bkfont);

            // One-decimal 0.0 number styles in the same five colours (green, grey, red, blue,
            // black); the reading table uses them for the id, temperature and humidity cells, and
            // the alarm rows use the black and grey ones.
            HSSFCellStyle styleMarkNormal = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkNormal.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkNormal.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0"); styleMarkNormal.SetFont(wfont);
            HSSFCellStyle styleMark1 = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMark1.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMark1.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0"); styleMark1.SetFont(gbfont);
            HSSFCellStyle styleMarkRd = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkRd.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkRd.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0"); styleMarkRd.SetFont(rdfont);
            HSSFCellStyle styleMarkBu = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkBu.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkBu.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0"); styleMarkBu.SetFont(bufont);
            HSSFCellStyle styleMarkBk = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkBk.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkBk.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.0"); styleMarkBk.SetFont(bkfont);

            // Integer 0 format styles in red, blue and black; an alarm row switches to the red one
            // for an upper level, or the blue one for a lower level, whose status text differs
            // from LNG_OK.
            HSSFCellStyle styleMarkIdRd = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkIdRd.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkIdRd.DataFormat = HSSFDataFormat.GetBuiltinFormat("0"); styleMarkIdRd.SetFont(rdfont);
            HSSFCellStyle styleMarkIdBu = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkIdBu.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkIdBu.DataFormat = HSSFDataFormat.GetBuiltinFormat("0"); styleMarkIdBu.SetFont(bufont);
            HSSFCellStyle styleMarkIdBk = (HSSFCellStyle)workbook.CreateCellStyle();
            styleMarkIdBk.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left; styleMarkIdBk.DataFormat = HSSFDataFormat.GetBuiltinFormat("0"); styleMarkIdBk.SetFont(bkfont);

            #endregion

            // The curve image is read whole from picPath and registered as JPEG whatever the file
            // holds, so picPath should name a JPEG image; a missing or unreadable file throws
            // here, before the output MemoryStream is created.
            byte[] bytes = System.IO.File.ReadAllBytes(picPath);
            int pictureIdx = workbook.AddPicture(bytes, PictureType.JPEG);
            HSSFPatriarch patriarch = (HSSFPatriarch)isheet.CreateDrawingPatriarch();
            // The anchor starts at the top-left corner of cell (0,0) on the curve sheet; its far
            // corner (column 1 with the maximum offset 1023, row 3) is only provisional, because
            // Resize below recomputes it.
            HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 1023, 0, 0, 0, 1, 3);
            HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
            // Resize with no scale factor sizes the picture to its own pixel dimensions from the
            // anchor's top-left cell, so the image shows at natural size regardless of the initial
            // anchor span.
            pict.Resize();
            // The document and summary property sets are attached so the file's Properties dialog
            // shows blank company, author, title and similar fields; only the creation time is
            // filled in.
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "";
            workbook.DocumentSummaryInformation = dsi;
            #region 右击文件 属性信息
            {
                //填加xls文件Summary信息
                SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.Author = ""; //填加xls文件作者信息
                si.ApplicationName = ""; //填加xls文件创建程序信息
                si.LastAuthor = ""; //填加xls文件最后保存者信息
                si.Comments = ""; //填加xls文件备注信息
                si.Title = ""; //填加xls文件标题信息
                si.Subject = ""; //填加文件主题信息
                // The creation time is taken from the local clock at export, so two exports of the
                // same data carry different timestamps.
                si.CreateDateTime = System.DateTime.Now;
                workbook.SummaryInformation = si;
            }
            #endregion
            //填写表头
            HSSFRow dataRow = (HSSFRow)sheet.CreateRow(r);
            // Rows on this sheet use a fixed height of 25 points, set row by row as each one is
            // created.
            dataRow.HeightInPoints = 25;
            dataRow.CreateCell(0).SetCellValue(Language.LNG_PDFTitle2);
            dataRow.GetCell(0).CellStyle = titleStyle;
            // Merging columns 0 to 4 lets the centred title span the five columns the report
            // fills; the text lives only in cell 0, because a merged range shows just its top-left
            // cell.
            sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, 4));
              
            HSSFRow dataRow1 = (HSSFRow)sheet.CreateRow(r = r + 1);
            dataRow1.HeightInPoints = 25;
            // The report time is appended directly to the localized prefix, so any separator
            // between them must already be part of LNG_PDFTitle1 or of time.
            dataRow1.CreateCell(0).SetCellValue(Language.LNG_PDFTitle1 + time); //选择时间
            dataRow1.GetCell(0).CellStyle = styleinfo;
            sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, 4));

            // Row 2 is an empty merged row with the red right-aligned style; it sits between the
            // title block and the first section heading in both layouts.
            HSSFRow dataRow2 = (HSSFRow)sheet.CreateRow(r = r + 1);
            dataRow2.HeightInPoints = 25;
            if (DicInformation.Count == 1)
            {
                dataRow2.CreateCell(0).SetCellValue(string.Empty);
            }
            else
            {
                dataRow2.CreateCell(0).SetCellValue(string.Empty);
            }
            dataRow2.GetCell(0).CellStyle = styletitle;
            sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, 4));
            #region 仪器信息
            #region 输入框选择
            // These row variables are assigned only inside the single-device branch below; some of
            // them, such as alarmStatus1, are given a different row by each alarm branch.
            HSSFRow datainfo;
            HSSFRow dataRead;
            HSSFRow dataMode;
            HSSFRow dataTime;
            HSSFRow setting1;
            HSSFRow setting2;
            HSSFRow alarmStatus;
            HSSFRow alarmStatus1;
            HSSFRow alarmStatus2;
            HSSFRow alarmStatus3;
            HSSFRow alarmStatus4;
            HSSFRow alarmStatus5;            
            HSSFRow alarmStatus6;

            HSSFRow data2;
            HSSFRow data3;
            HSSFRow data4;
            HSSFRow data5;
            HSSFRow data6;
            HSSFRow data7;

            HSSFRow dataHead1;
            HSSFRow dataHead2;
            // Exactly one DicInformation entry selects the full single-device report, whose rows
            // from 3 onward come in a fixed order: device info, the travel fields, other settings,
            // the alarm table, the log summary, the optional humidity summary and two blank rows.
            if (DicInformation.Count == 1)
            {
                dataHead1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataHead1.HeightInPoints = 25;
                dataHead1.CreateCell(0).SetCellValue(Language.LNG_DeviceInfo);//"仪器信息";               
                dataHead1.GetCell(0).CellStyle = styletime;
                // This heading and the other-settings heading merge columns 0 to 5, while the
                // other merged rows stop at column 4.
                sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, 5));
                datainfo = (HSSFRow)sheet.CreateRow(r = r + 1);
                datainfo.HeightInPoints = 25;
                datainfo.CreateCell(0).SetCellValue(Language.LNG_Model);//"仪器型号"
                datainfo.CreateCell(1).SetCellValue(RcPar.Model);
                datainfo.CreateCell(2).SetCellValue(string.Empty);
                // Column 4 receives the fixed localized text LNG_TemperatureInternal, not a value
                // read from RcPar, so this row shows the same probe text for every device.
                datainfo.CreateCell(3).SetCellValue(Language.LNG_ProbeMode);

                datainfo.CreateCell(4).SetCellValue(Language.LNG_TemperatureInternal);

                datainfo.GetCell(0).CellStyle = styleaverage;
                datainfo.GetCell(1).CellStyle = styleaverage;
                datainfo.GetCell(2).CellStyle = styleaverage;
                datainfo.GetCell(3).CellStyle = styleaverage;
                datainfo.GetCell(4).CellStyle = styleaverage;

                dataRead = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataRead.HeightInPoints = 25;
                dataRead.CreateCell(0).SetCellValue(Language.LNG_Number);//"仪器编号"
                // Empty cells 2 to 4 are still created so that every column of the row carries the
                // shared styleaverage style.
                dataRead.CreateCell(1).SetCellValue(RcPar.SerialNum);
                dataRead.CreateCell(2).SetCellValue(string.Empty);
                dataRead.CreateCell(3).SetCellValue(string.Empty);
                dataRead.CreateCell(4).SetCellValue(string.Empty);
                dataRead.GetCell(0).CellStyle = styleaverage;
                dataRead.GetCell(1).CellStyle = styleaverage;
                dataRead.GetCell(2).CellStyle = styleaverage;
                dataRead.GetCell(3).CellStyle = styleaverage;
                dataRead.GetCell(4).CellStyle = styleaverage;
                #endregion

                #region 仪器设置
                dataHead2 = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataHead2.HeightInPoints = 25;
                dataHead2.CreateCell(0).SetCellValue(Language.LNG_DeviceInfo);
                dataHead2.GetCell(0).CellStyle = styletime;
                sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, 4));
                // The two travel rows write only columns 0 and 1, so columns 2 to 4 of these rows
                // have no cell and no style.
                data2 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data2.HeightInPoints = 25;
                data2.CreateCell(0).SetCellValue(Language.LNG_TravelID);
                data2.CreateCell(1).SetCellValue(RcPar.TravelNum);
                data2.GetCell(0).CellStyle = styleaverage;
                data2.GetCell(1).CellStyle = styleaverage;

                data3 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data3.HeightInPoints = 25;
                data3.CreateCell(0).SetCellValue(Language.LNG_TravelDSC);
                data3.CreateCell(1).SetCellValue(RcPar.TravelDSC);
                data3.GetCell(0).CellStyle = styleaverage;
                data3.GetCell(1).CellStyle = styleaverage;
                dataMode = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataMode.HeightInPoints = 25;
                dataMode.CreateCell(0).SetCellValue(Language.LNG_Configuration);//"其它设置";
                dataMode.GetCell(0).CellStyle = styletime;
                sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, 5));
                dataTime = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataTime.HeightInPoints = 25;
                dataTime.CreateCell(0).SetCellValue(Language.LNG_StartMode);//"启动方式";
                dataTime.CreateCell(1).SetCellValue(RcPar.StartModeText);
                dataTime.CreateCell(2).SetCellValue(string.Empty);
                dataTime.CreateCell(3).SetCellValue(Language.LNG_Interval);//"记录间隔";
                // The interval is rendered by the class's timeStr helper with true, whereas the
                // delay below and the range-based elapsed time pass false.
                dataTime.CreateCell(4).SetCellValue(timeStr(RcPar.Interval, true));
                dataTime.GetCell(0).CellStyle = styleaverage;
                dataTime.GetCell(1).CellStyle = styleaverage;
                dataTime.GetCell(2).CellStyle = styleaverage;
                dataTime.GetCell(3).CellStyle = styleaverage;
                dataTime.GetCell(4).CellStyle = styleaverage;

                // Delay start goes through timeStr, while the multiple-start cell shows RcPar's
                // ready-made ContinuousWorkText.
                setting1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                setting1.HeightInPoints = 25;
                setting1.CreateCell(0).SetCellValue(Language.LNG_DelayStart);//"延时启动";
                setting1.CreateCell(1).SetCellValue(timeStr(RcPar.DelayTime, false));

                setting1.CreateCell(2).SetCellValue(string.Empty);

                setting1.CreateCell(3).SetCellValue(Language.LNG_MultipleSS);//"多次启动";
                setting1.CreateCell(4).SetCellValue(RcPar.ContinuousWorkText);
                setting1.GetCell(0).CellStyle = styleaverage;
                setting1.GetCell(1).CellStyle = styleaverage;
                setting1.GetCell(2).CellStyle = styleaverage;
                setting1.GetCell(3).CellStyle = styleaverage;
                setting1.GetCell(4).CellStyle = styleaverage;

                setting2 = (HSSFRow)sheet.CreateRow(r = r + 1);
                setting2.HeightInPoints = 25;
                setting2.CreateCell(0).SetCellValue(Language.LNG_TimeZone);//"仪器时区";
                // Trim is called on TimeZone, so RcPar.TimeZone must not be null or this line
                // throws NullReferenceException.
                setting2.CreateCell(1).SetCellValue(RcPar.TimeZone.Trim());

                setting2.CreateCell(2).SetCellValue(string.Empty);
                // StopModeSetText here and StopModeActualText, shown later beside the end time,
                // are separate fields of RcPar.
                setting2.CreateCell(3).SetCellValue(Language.LNG_StopModeSet);//"结束方式设置";
                setting2.CreateCell(4).SetCellValue(RcPar.StopModeSetText);

                setting2.GetCell(0).CellStyle = styleaverage;
                setting2.GetCell(1).CellStyle = styleaverage;
                setting2.GetCell(2).CellStyle = styleaverage;
                setting2.GetCell(3).CellStyle = styleaverage;
                setting2.GetCell(4).CellStyle = styleaverage;
                #endregion

                #region 报警设置
                // cs is one shared variable reassigned just before each alarm row that uses it, so
                // a row's colour depends only on the status test directly above that row.
                HSSFCellStyle cs;
                alarmStatus = (HSSFRow)sheet.CreateRow(r = r + 1);
                alarmStatus.HeightInPoints = 25;
                // Column titles of the alarm table: limit label, delay with alarm type, total
                // time, event count and status; the filled level rows below put their values in
                // these five columns.
                alarmStatus.CreateCell(0).SetCellValue(Language.LNG_AlarmSetting);
                alarmStatus.CreateCell(1).SetCellValue(Language.LNG_AlarmDelay);
                alarmStatus.CreateCell(2).SetCellValue(Language.LNG_TotalTime);
                alarmStatus.CreateCell(3).SetCellValue(Language.LNG_AlarmEvents);
                alarmStatus.CreateCell(4).SetCellValue(Language.LNG_AlarmStatus);

                alarmStatus.GetCell(0).CellStyle = styletime;
                alarmStatus.GetCell(1).CellStyle = styletime;
                alarmStatus.GetCell(2).CellStyle = styletime;
                alarmStatus.GetCell(3).CellStyle = styletime;
                alarmStatus.GetCell(4).CellStyle = styletime;

                // The mode is recognised by comparing the trimmed display text with the current
                // language's label, so AlarmModeTText must come from the same Language strings;
                // text that matches neither label falls to the final else branch, which writes one
                // blank row.
                if (RcPar.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
                {                    
                    // Multiple-alarm mode lists upper levels from index 2 down to 0, then the grey
                    // in-range row, then lower levels 0 and 1, so the sheet reads from the highest
                    // threshold to the lowest. An upper limit of exactly 300.0f marks a level as
                    // not set, and its row shows only the level label in black.
                    if (RcPar.UpLimitT[2] == 300.0f)
                    {
                        alarmStatus1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus1.HeightInPoints = 25;
                        alarmStatus1.CreateCell(0).SetCellValue(Language.LNG_Up3);
                        alarmStatus1.CreateCell(1).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(2).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(3).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(4).SetCellValue(string.Empty);
                        alarmStatus1.GetCell(0).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(1).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(2).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(3).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(4).CellStyle = styleMarkBk;
                    }
                    else
                    {
                        // Status text equal to LNG_OK keeps the row black; any other status, null
                        // included, turns all five cells red with the integer-format style.
                        if (RcPar.AlarmStatusUp[2] == Language.LNG_OK)
                            cs = styleMarkBk;
                        else
                            cs = styleMarkIdRd;
                        alarmStatus1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus1.HeightInPoints = 25;
                        // Concatenating the float limit uses its default culture-sensitive
                        // ToString, so a limit of 8.5 appears as 8.5 or 8,5 depending on the
                        // current culture, followed by the unit text in TemType.
                        alarmStatus1.CreateCell(0).SetCellValue(Language.LNG_Up3 + Language.LNG_HOver + RcPar.UpLimitT[2] + RcPar.TemType);
                        // The delay in seconds is split into hours, minutes and seconds; with
                        // integer operands 3725 gives 3725 / 3600 = 1, 3725 % 3600 / 60 = 2 and
                        // 3725 % 3600 % 60 = 5, written as "1h 2m 5s(" plus the alarm type text
                        // and ")".
                        alarmStatus1.CreateCell(1).SetCellValue(RcPar.UpDelayAlarmT[2] / 3600 + "h " + RcPar.UpDelayAlarmT[2] % 3600 / 60 + "m " + RcPar.UpDelayAlarmT[2] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeUpTText[2]) + ")");
                        alarmStatus1.CreateCell(2).SetCellValue(RcPar.TotalTimeUp[2]);
                        alarmStatus1.CreateCell(3).SetCellValue(RcPar.AlarmEventUp[2].ToString());
                        alarmStatus1.CreateCell(4).SetCellValue(RcPar.AlarmStatusUp[2]);
                        alarmStatus1.GetCell(0).CellStyle = cs;
                        alarmStatus1.GetCell(1).CellStyle = cs;
                        alarmStatus1.GetCell(2).CellStyle = cs;
                        alarmStatus1.GetCell(3).CellStyle = cs;
                        alarmStatus1.GetCell(4).CellStyle = cs;
                    }
                    // Upper level index 1 follows the same pattern: black label-only row when its
                    // limit is 300.0f, otherwise a full row coloured by its status.
                    if (RcPar.UpLimitT[1] == 300.0f)
                    {
                        alarmStatus2 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus2.HeightInPoints = 25;
                        alarmStatus2.CreateCell(0).SetCellValue(Language.LNG_Up2);
                        alarmStatus2.CreateCell(1).SetCellValue(string.Empty);
                        alarmStatus2.CreateCell(2).SetCellValue(string.Empty);
                        alarmStatus2.CreateCell(3).SetCellValue(string.Empty);
                        alarmStatus2.CreateCell(4).SetCellValue(string.Empty);
                        alarmStatus2.GetCell(0).CellStyle = styleMarkBk;
                        alarmStatus2.GetCell(1).CellStyle = styleMarkBk;
                        alarmStatus2.GetCell(2).CellStyle = styleMarkBk;
                        alarmStatus2.GetCell(3).CellStyle = styleMarkBk;
                        alarmStatus2.GetCell(4).CellStyle = styleMarkBk;
                    }
                    else
                    {
                        if (RcPar.AlarmStatusUp[1] == Language.LNG_OK)
                            cs = styleMarkBk;
                        else
                            cs = styleMarkIdRd;
                        alarmStatus2 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus2.HeightInPoints = 25;
                        alarmStatus2.CreateCell(0).SetCellValue(Language.LNG_Up2 + Language.LNG_HOver + RcPar.UpLimitT[1] + RcPar.TemType);
                        alarmStatus2.CreateCell(1).SetCellValue(RcPar.UpDelayAlarmT[1] / 3600 + "h " + RcPar.UpDelayAlarmT[1] % 3600 / 60 + "m " + RcPar.UpDelayAlarmT[1] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeUpTText[1]) + ")");
                        alarmStatus2.CreateCell(2).SetCellValue(RcPar.TotalTimeUp[1]);
                        alarmStatus2.CreateCell(3).SetCellValue(RcPar.AlarmEventUp[1].ToString());
                        alarmStatus2.CreateCell(4).SetCellValue(RcPar.AlarmStatusUp[1]);
                        alarmStatus2.GetCell(0).CellStyle = cs;
                        alarmStatus2.GetCell(1).CellStyle = cs;
                        alarmStatus2.GetCell(2).CellStyle = cs;
                        alarmStatus2.GetCell(3).CellStyle = cs;
                        alarmStatus2.GetCell(4).CellStyle = cs;
                    }
                    {
                        // The index 0 upper row has no 300.0f test, so in this mode it is written
                        // every time with its limit, delay and counters.
                        if (RcPar.AlarmStatusUp[0] == Language.LNG_OK)
                            cs = styleMarkBk;
                        else
                            cs = styleMarkIdRd;
                        alarmStatus3 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus3.HeightInPoints = 25;
                        alarmStatus3.CreateCell(0).SetCellValue(Language.LNG_Up1 + Language.LNG_HOver + RcPar.UpLimitT[0] + RcPar.TemType);
                        alarmStatus3.CreateCell(1).SetCellValue(RcPar.UpDelayAlarmT[0] / 3600 + "h " + RcPar.UpDelayAlarmT[0] % 3600 / 60 + "m " + RcPar.UpDelayAlarmT[0] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeUpTText[0]) + ")");
                        alarmStatus3.CreateCell(2).SetCellValue(RcPar.TotalTimeUp[0]);
                        alarmStatus3.CreateCell(3).SetCellValue(RcPar.AlarmEventUp[0].ToString());
                        alarmStatus3.CreateCell(4).SetCellValue(RcPar.AlarmStatusUp[0]);
                        alarmStatus3.GetCell(0).CellStyle = cs;
                        alarmStatus3.GetCell(1).CellStyle = cs;
                        alarmStatus3.GetCell(2).CellStyle = cs;
                        alarmStatus3.GetCell(3).CellStyle = cs;
                        alarmStatus3.GetCell(4).CellStyle = cs;
                    }
                    //安全区间
                    alarmStatus4 = (HSSFRow)sheet.CreateRow(r = r + 1);
                    alarmStatus4.HeightInPoints = 25;
                    // The in-range row shows LNG_SZ, a colon, then DownLimitT[0] " to "
                    // UpLimitT[0] and the unit, e.g. limits -10 and 8 give ":-10 to 8" plus
                    // TemType; LNG_Unlimited fills the delay column and ReasonableTime the
                    // total-time column, all in grey.
                    alarmStatus4.CreateCell(0).SetCellValue(Language.LNG_SZ + ":" + RcPar.DownLimitT[0] + " to " + RcPar.UpLimitT[0] + RcPar.TemType);//"设定"); 
                    alarmStatus4.CreateCell(1).SetCellValue(Language.LNG_Unlimited);//"界限");
                    alarmStatus4.CreateCell(2).SetCellValue(RcPar.ReasonableTime);
                    alarmStatus4.CreateCell(3).SetCellValue(string.Empty);
                    alarmStatus4.CreateCell(4).SetCellValue(string.Empty);

                    alarmStatus4.GetCell(0).CellStyle = styleMark1;
                    alarmStatus4.GetCell(1).CellStyle = styleMark1;
                    alarmStatus4.GetCell(2).CellStyle = styleMark1;
                    alarmStatus4.GetCell(3).CellStyle = styleMark1;
                    alarmStatus4.GetCell(4).CellStyle = styleMark1;
                    //报警低 

                    if (RcPar.AlarmStatusDown[0] == Language.LNG_OK)
                        cs = styleMarkBk;
                    else
                        cs = styleMarkIdBu;
                    // Lower level index 0 is written without a -300 test in this mode; a status
                    // other than LNG_OK turns its row blue instead of red.
                    alarmStatus5 = (HSSFRow)sheet.CreateRow(r = r + 1);
                    alarmStatus5.HeightInPoints = 25;
                    alarmStatus5.CreateCell(0).SetCellValue(Language.LNG_Below1 + Language.LNG_LBelow + RcPar.DownLimitT[0] + RcPar.TemType);
                    alarmStatus5.CreateCell(1).SetCellValue(RcPar.DownDelayAlarmT[0] / 3600 + "h " + RcPar.DownDelayAlarmT[0] % 3600 / 60 + "m " + RcPar.DownDelayAlarmT[0] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeDownTText[0]) + ")");
                    alarmStatus5.CreateCell(2).SetCellValue(RcPar.TotalTimeDown[0]);
                    alarmStatus5.CreateCell(3).SetCellValue(RcPar.AlarmEventDown[0].ToString());
                    alarmStatus5.CreateCell(4).SetCellValue(RcPar.AlarmStatusDown[0]);
                    alarmStatus5.GetCell(0).CellStyle = cs;
                    alarmStatus5.GetCell(1).CellStyle = cs;
                    alarmStatus5.GetCell(2).CellStyle = cs;
                    alarmStatus5.GetCell(3).CellStyle = cs;
                    alarmStatus5.GetCell(4).CellStyle = cs;
                    // A lower limit of exactly -300.0f marks lower level index 1 as not set,
                    // mirroring the 300.0f test on the upper limits.
                    if (RcPar.DownLimitT[1] == -300.0f)
                    {
                        alarmStatus6 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus6.HeightInPoints = 25;
                        alarmStatus6.CreateCell(0).SetCellValue(Language.LNG_Below2);
                        alarmStatus6.CreateCell(1).SetCellValue(string.Empty);
                        alarmStatus6.CreateCell(2).SetCellValue(string.Empty);
                        alarmStatus6.CreateCell(3).SetCellValue(string.Empty);
                        alarmStatus6.CreateCell(4).SetCellValue(string.Empty);
                        alarmStatus6.GetCell(0).CellStyle = styleMarkBk;
                        alarmStatus6.GetCell(1).CellStyle = styleMarkBk;
                        alarmStatus6.GetCell(2).CellStyle = styleMarkBk;
                        alarmStatus6.GetCell(3).CellStyle = styleMarkBk;
                        alarmStatus6.GetCell(4).CellStyle = styleMarkBk;
                    }
                    else
                    {
                        if (RcPar.AlarmStatusDown[1] == Language.LNG_OK)
                            cs = styleMarkBk;
                        else
                            cs = styleMarkIdBu;
                        alarmStatus6 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus6.HeightInPoints = 25;
                        alarmStatus6.CreateCell(0).SetCellValue(Language.LNG_Below2 + Language.LNG_LBelow + RcPar.DownLimitT[1] + RcPar.TemType);
                        alarmStatus6.CreateCell(1).SetCellValue(RcPar.DownDelayAlarmT[1] / 3600 + "h " + RcPar.DownDelayAlarmT[1] % 3600 / 60 + "m " + RcPar.DownDelayAlarmT[1] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeDownTText[1]) + ")");
                        alarmStatus6.CreateCell(2).SetCellValue(RcPar.TotalTimeDown[1]);
                        alarmStatus6.CreateCell(3).SetCellValue(RcPar.AlarmEventDown[1].ToString());
                        alarmStatus6.CreateCell(4).SetCellValue(RcPar.AlarmStatusDown[1]);
                        alarmStatus6.GetCell(0).CellStyle = cs;
                        alarmStatus6.GetCell(1).CellStyle = cs;
                        alarmStatus6.GetCell(2).CellStyle = cs;
                        alarmStatus6.GetCell(3).CellStyle = cs;
                        alarmStatus6.GetCell(4).CellStyle = cs;
                    }
                    // Counting rows for this layout: title, time and spacer are rows 0 to 2, the
                    // device and settings sections 3 to 12, the alarm titles 13, the six alarm
                    // rows 14 to 19, the summary heading and its five rows 20 to 25, and the two
                    // blank rows 26 and 27, so the table header goes on row 28.
                    p = 28;
                    // Humidity rows are added only when the model string exactly equals one of the
                    // two tested here; the same test controls the humidity statistics, the
                    // header's humidity column and the humidity cell of each reading.
                    if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                    {
                        // Humidity has a single upper and a single lower level, using the same
                        // 300.0f and -300.0f not-set markers as temperature.
                        if (RcPar.UpLimitH[0] == 300.0f)
                        {
                            HSSFRow dataUpRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                            dataUpRow.HeightInPoints = 25;
                            dataUpRow.CreateCell(0).SetCellValue(Language.LNG_UpH);
                            dataUpRow.CreateCell(1).SetCellValue(string.Empty);
                            dataUpRow.CreateCell(2).SetCellValue(string.Empty);
                            dataUpRow.CreateCell(3).SetCellValue(string.Empty);
                            dataUpRow.CreateCell(4).SetCellValue(string.Empty);
                            dataUpRow.GetCell(0).CellStyle = styleMarkBk;
                            dataUpRow.GetCell(1).CellStyle = styleMarkBk;
                            dataUpRow.GetCell(2).CellStyle = styleMarkBk;
                            dataUpRow.GetCell(3).CellStyle = styleMarkBk;
                            dataUpRow.GetCell(4).CellStyle = styleMarkBk;
                        }
                        else
                        {
                            if (RcPar.AlarmStatusUpH == Language.LNG_OK)
                                cs = styleMarkBk;
                            else
                                cs = styleMarkIdRd;
                            HSSFRow dataUpRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                            dataUpRow.HeightInPoints = 25;
                            dataUpRow.CreateCell(0).SetCellValue(Language.LNG_UpH + Language.LNG_HOver + RcPar.UpLimitH[0] + RcPar.HumType);
                            // AlarmUpTypeH of 0 selects the single label and any other value the
                            // cumulative label; alarmTypeString then gives the text shown in
                            // parentheses after the delay.
                            string sAlarmType = RcPar.AlarmUpTypeH == 0 ? Language.LNG_Single : Language.LNG_Cumulative;
                            dataUpRow.CreateCell(1).SetCellValue(RcPar.DelayAlarmUpH / 3600 + "h " + RcPar.DelayAlarmUpH % 3600 / 60 + "m " + RcPar.DelayAlarmUpH % 3600 % 60 + "s(" + alarmTypeString(sAlarmType) + ")");
                            dataUpRow.CreateCell(2).SetCellValue(RcPar.TotalTimeUpH);
                            dataUpRow.CreateCell(3).SetCellValue(RcPar.AlarmEventUpH.ToString());
                            dataUpRow.CreateCell(4).SetCellValue(RcPar.AlarmStatusUpH);
                            dataUpRow.GetCell(0).CellStyle = cs;
                            dataUpRow.GetCell(1).CellStyle = cs;
                            dataUpRow.GetCell(2).CellStyle = cs;
                            dataUpRow.GetCell(3).CellStyle = cs;
                            dataUpRow.GetCell(4).CellStyle = cs;
                        }
                        // Grey in-range humidity row between the humidity upper and lower rows,
                        // showing DownLimitH[0] to UpLimitH[0] with HumType and ReasonableTimeH.
                        HSSFRow dataUpRow1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        //SZ setting range
                        dataUpRow1.HeightInPoints = 25;
                        dataUpRow1.CreateCell(0).SetCellValue(Language.LNG_SZ + ":" + RcPar.DownLimitH[0] + " to " + RcPar.UpLimitH[0] + RcPar.HumType);//"设定"); 
                        dataUpRow1.CreateCell(1).SetCellValue(Language.LNG_Unlimited);//"界限");
                        dataUpRow1.CreateCell(2).SetCellValue(RcPar.ReasonableTimeH);
                        dataUpRow1.CreateCell(3).SetCellValue(string.Empty);
                        dataUpRow1.CreateCell(4).SetCellValue(string.Empty);

                        dataUpRow1.GetCell(0).CellStyle = styleMark1;
                        dataUpRow1.GetCell(1).CellStyle = styleMark1;
                        dataUpRow1.GetCell(2).CellStyle = styleMark1;
                        dataUpRow1.GetCell(3).CellStyle = styleMark1;
                        dataUpRow1.GetCell(4).CellStyle = styleMark1;

                        //下湿度限制
                        if (RcPar.DownLimitH[0] == -300.0f)
                        {
                            HSSFRow dataDnRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                            dataDnRow.HeightInPoints = 25;
                            dataDnRow.CreateCell(0).SetCellValue(Language.LNG_BelowH);
                            dataDnRow.CreateCell(1).SetCellValue(string.Empty);
                            dataDnRow.CreateCell(2).SetCellValue(string.Empty);
                            dataDnRow.CreateCell(3).SetCellValue(string.Empty);
                            dataDnRow.CreateCell(4).SetCellValue(string.Empty);
                            dataDnRow.GetCell(0).CellStyle = styleMarkBk;
                            dataDnRow.GetCell(1).CellStyle = styleMarkBk;
                            dataDnRow.GetCell(2).CellStyle = styleMarkBk;
                            dataDnRow.GetCell(3).CellStyle = styleMarkBk;
                            dataDnRow.GetCell(4).CellStyle = styleMarkBk;
                        }
                        else
                        {
                            if (RcPar.AlarmStatusDownH == Language.LNG_OK)
                                cs = styleMarkBk;
                            else
                                cs = styleMarkIdBu;
                            HSSFRow dataDnRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                            dataDnRow.HeightInPoints = 25;
                            dataDnRow.CreateCell(0).SetCellValue(Language.LNG_BelowH + Language.LNG_LBelow + RcPar.DownLimitH[0] + RcPar.HumType);
                            string sAlarmType = RcPar.AlarmDownTypeH == 0 ? Language.LNG_Single : Language.LNG_Cumulative;
                            dataDnRow.CreateCell(1).SetCellValue(RcPar.DelayAlarmDownH / 3600 + "h " + RcPar.DelayAlarmDownH % 3600 / 60 + "m " + RcPar.DelayAlarmDownH % 3600 % 60 + "s(" + alarmTypeString(sAlarmType) + ")");
                            dataDnRow.CreateCell(2).SetCellValue(RcPar.TotalTimeDownH);
                            dataDnRow.CreateCell(3).SetCellValue(RcPar.AlarmEventDownH.ToString());
                            dataDnRow.CreateCell(4).SetCellValue(RcPar.AlarmStatusDownH);
                            dataDnRow.GetCell(0).CellStyle = cs;
                            dataDnRow.GetCell(1).CellStyle = cs;
                            dataDnRow.GetCell(2).CellStyle = cs;
                            dataDnRow.GetCell(3).CellStyle = cs;
                            dataDnRow.GetCell(4).CellStyle = cs;
                        }
                        // Three humidity alarm rows were added, so the header moves from row 28 to
                        // 31 here; the humidity statistics later add 2 more, giving 33.
                        p += 3;
                    }
                }
                else if (RcPar.AlarmModeTText.Trim() == Language.LNG_SingleAlarm) //单点
                {
                    // Single-alarm mode writes one upper row, a blank grey spacer and one lower
                    // row, all from index 0. Its not-set rows create six cells, columns 0 to 5,
                    // whereas the other rows create five.
                    if (RcPar.UpLimitT[0] == 300.0f)
                    {
                        alarmStatus1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus1.HeightInPoints = 25;
                        alarmStatus1.CreateCell(0).SetCellValue(Language.LNG_Up1);
                        alarmStatus1.CreateCell(1).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(2).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(3).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(4).SetCellValue(string.Empty);
                        alarmStatus1.CreateCell(5).SetCellValue(string.Empty);
                        alarmStatus1.GetCell(0).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(1).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(2).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(3).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(4).CellStyle = styleMarkBk;
                        alarmStatus1.GetCell(5).CellStyle = styleMarkBk;
                    }
                    else
                    {
                        if (RcPar.AlarmStatusUp[0] == Language.LNG_OK)
                            cs = styleMarkBk;
                        else
                            cs = styleMarkIdRd;
                        alarmStatus1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus1.HeightInPoints = 25;
                        alarmStatus1.CreateCell(0).SetCellValue(Language.LNG_Up1 + Language.LNG_HOver + RcPar.UpLimitT[0] + RcPar.TemType);
                        alarmStatus1.CreateCell(1).SetCellValue(RcPar.UpDelayAlarmT[0] / 3600 + "h " + RcPar.UpDelayAlarmT[0] % 3600 / 60 + "m " + RcPar.UpDelayAlarmT[0] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeUpTText[0]) + ")");
                        alarmStatus1.CreateCell(2).SetCellValue(RcPar.TotalTimeUp[0]);
                        alarmStatus1.CreateCell(3).SetCellValue(RcPar.AlarmEventUp[0].ToString());
                        alarmStatus1.CreateCell(4).SetCellValue(RcPar.AlarmStatusUp[0]);
                        alarmStatus1.GetCell(0).CellStyle = cs;
                        alarmStatus1.GetCell(1).CellStyle = cs;
                        alarmStatus1.GetCell(2).CellStyle = cs;
                        alarmStatus1.GetCell(3).CellStyle = cs;
                        alarmStatus1.GetCell(4).CellStyle = cs;
                    }
                    // Blank grey row in the slot where multiple-alarm mode writes the in-range
                    // row, keeping the upper and lower rows apart.
                    alarmStatus4 = (HSSFRow)sheet.CreateRow(r = r + 1);
                    alarmStatus4.HeightInPoints = 25;
                    alarmStatus4.CreateCell(0).SetCellValue(string.Empty);
                    alarmStatus4.CreateCell(1).SetCellValue(string.Empty);
                    alarmStatus4.CreateCell(2).SetCellValue(string.Empty);
                    alarmStatus4.CreateCell(3).SetCellValue(string.Empty);
                    alarmStatus4.CreateCell(4).SetCellValue(string.Empty);

                    alarmStatus4.GetCell(0).CellStyle = styleMark1;
                    alarmStatus4.GetCell(1).CellStyle = styleMark1;
                    alarmStatus4.GetCell(2).CellStyle = styleMark1;
                    alarmStatus4.GetCell(3).CellStyle = styleMark1;
                    alarmStatus4.GetCell(4).CellStyle = styleMark1;
                    //报警低 
                    if (RcPar.DownLimitT[0] == -300.0f)
                    {
                        alarmStatus5 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus5.HeightInPoints = 25;
                        alarmStatus5.CreateCell(0).SetCellValue(Language.LNG_Below1);
                        alarmStatus5.CreateCell(1).SetCellValue(string.Empty);
                        alarmStatus5.CreateCell(2).SetCellValue(string.Empty);
                        alarmStatus5.CreateCell(3).SetCellValue(string.Empty);
                        alarmStatus5.CreateCell(4).SetCellValue(string.Empty);
                        alarmStatus5.CreateCell(5).SetCellValue(string.Empty);
                        alarmStatus5.GetCell(0).CellStyle = styleMarkBk;
                        alarmStatus5.GetCell(1).CellStyle = styleMarkBk;
                        alarmStatus5.GetCell(2).CellStyle = styleMarkBk;
                        alarmStatus5.GetCell(3).CellStyle = styleMarkBk;
                        alarmStatus5.GetCell(4).CellStyle = styleMarkBk;
                        alarmStatus5.GetCell(5).CellStyle = styleMarkBk;
                    }
                    else
                    {
                        if (RcPar.AlarmStatusDown[0] == Language.LNG_OK)
                            cs = styleMarkBk;
                        else
                            cs = styleMarkIdBu;
                        alarmStatus5 = (HSSFRow)sheet.CreateRow(r = r + 1);
                        alarmStatus5.HeightInPoints = 25;
                        alarmStatus5.CreateCell(0).SetCellValue(Language.LNG_Below1 + Language.LNG_LBelow + RcPar.DownLimitT[0] + RcPar.TemType);
                        alarmStatus5.CreateCell(1).SetCellValue(RcPar.DownDelayAlarmT[0] / 3600 + "h " + RcPar.DownDelayAlarmT[0] % 3600 / 60 + "m " + RcPar.DownDelayAlarmT[0] % 3600 % 60 + "s(" + alarmTypeString(RcPar.AlarmTypeDownTText[0]) + ")");
                        alarmStatus5.CreateCell(2).SetCellValue(RcPar.TotalTimeDown[0]);
                        alarmStatus5.CreateCell(3).SetCellValue(RcPar.AlarmEventDown[0].ToString());
                        alarmStatus5.CreateCell(4).SetCellValue(RcPar.AlarmStatusDown[0]);
                        alarmStatus5.GetCell(0).CellStyle = cs;
                        alarmStatus5.GetCell(1).CellStyle = cs;
                        alarmStatus5.GetCell(2).CellStyle = cs;
                        alarmStatus5.GetCell(3).CellStyle = cs;
                        alarmStatus5.GetCell(4).CellStyle = cs;
                    }
                    // Here the alarm rows are 14 to 16, the summary 17 to 22 and the blanks 23 and
                    // 24, so the header goes on row 25, or 27 once the humidity statistics add 2;
                    // this mode writes no humidity alarm rows, so that +2 is the only humidity
                    // adjustment.
                    p = 25;
                }
                else //可设置 无
                {
                    // Any other mode text writes one blank row under the alarm titles; with the
                    // summary on rows 15 to 20 and the blanks on 21 and 22, the header lands on
                    // row 23.
                    alarmStatus1 = (HSSFRow)sheet.CreateRow(r = r + 1);
                    alarmStatus1.HeightInPoints = 25;
                    alarmStatus1.CreateCell(0).SetCellValue(string.Empty);
                    alarmStatus1.CreateCell(1).SetCellValue(string.Empty);
                    alarmStatus1.CreateCell(2).SetCellValue(string.Empty);
                    alarmStatus1.CreateCell(3).SetCellValue(string.Empty);
                    alarmStatus1.CreateCell(4).SetCellValue(string.Empty);

                    alarmStatus1.GetCell(0).CellStyle = styletime;
                    alarmStatus1.GetCell(1).CellStyle = styletime;
                    alarmStatus1.GetCell(2).CellStyle = styletime;
                    alarmStatus1.GetCell(3).CellStyle = styletime;
                    alarmStatus1.GetCell(4).CellStyle = styletime;
                    p = 23;
                }
                #endregion

                // Statistics come from the whole record when FrmQuery.dtStart has no value, and
                // from the DT_ and Dt_ fields when it has one; every statistic below makes that
                // choice with the same test.
                dataHead2 = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataHead2.HeightInPoints = 25;
                dataHead2.CreateCell(0).SetCellValue(Language.LNG_LogSummary);//"记录统计";
                dataHead2.GetCell(0).CellStyle = styletime;
                sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, 4));
                data4 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data4.HeightInPoints = 25;
                data4.CreateCell(0).SetCellValue(Language.LNG_HighestTem);//"最高温度");
                if (!FrmQuery.dtStart.HasValue)
                {
                    // Each statistic has its own no-data marker, -300 for the maximum and 300 for
                    // the minimum, average and MKT; a value equal to its marker prints "--"
                    // instead of a number.
                    if (RcPar.Record_MaxT == -300f)
                    {
                        data4.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        // ToString("0.0") rounds to one decimal with the current culture, so 23.46
                        // becomes "23.5" (or "23,5"), and the TemUnit suffix follows it as part of
                        // the text.
                        data4.CreateCell(1).SetCellValue(RcPar.Record_MaxT.ToString("0.0") + TemUnit);
                    }
                }
                else
                {
                    if (RcPar.DT_MaxT == -300f)
                    {
                        data4.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        // DT_MaxT is the range maximum and is checked against the same -300 marker
                        // as Record_MaxT.
                        data4.CreateCell(1).SetCellValue(RcPar.DT_MaxT.ToString("0.0") + TemUnit);
                    }
                }
                data4.CreateCell(2).SetCellValue(string.Empty);
                data4.CreateCell(3).SetCellValue(Language.LNG_BeginTime);//"开始时间");
                if (!FrmQuery.dtStart.HasValue)
                {
                    // Times are written as text formatted with datetype and timetype, so Excel
                    // sees them as strings rather than date values.
                    data4.CreateCell(4).SetCellValue(RcPar.RecordBeginTime.ToString(datetype+" "+timetype));
                }
                else
                {
                    data4.CreateCell(4).SetCellValue(RcPar.Dt_FirstTime.ToString(datetype+" "+timetype));
                }
                data4.GetCell(0).CellStyle = styleaverage;
                data4.GetCell(1).CellStyle = styleaverage;
                data4.GetCell(2).CellStyle = styleaverage;
                data4.GetCell(3).CellStyle = styleaverage;
                data4.GetCell(4).CellStyle = styleaverage;

                data5 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data5.HeightInPoints = 25;
                data5.CreateCell(0).SetCellValue(Language.LNG_LowTemp);//"最低温度");
                if (!FrmQuery.dtStart.HasValue)
                {
                    if (RcPar.Record_MinT == 300f)
                    {
                        data5.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        data5.CreateCell(1).SetCellValue(RcPar.Record_MinT.ToString("0.0") + TemUnit);
                    }
                }
                else
                {
                    if (RcPar.DT_MinT == 300f)
                    {
                        data5.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        data5.CreateCell(1).SetCellValue(RcPar.DT_MinT.ToString("0.0") + TemUnit);
                    }
                }
                data5.CreateCell(2).SetCellValue(string.Empty);
                data5.CreateCell(3).SetCellValue(Language.LNG_EndTime);//"结束时间");
                // A RecordEndTime equal to this fixed DateTime counts as having no end time and
                // leaves the cell blank; this check does not depend on dtStart.
                if (RcPar.RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))
                {
                    data5.CreateCell(4).SetCellValue(string.Empty);
                }
                else
                {
                    // The actual stop mode follows the end time in parentheses, with no space
                    // before the opening one.
                    data5.CreateCell(4).SetCellValue(RcPar.RecordEndTime.ToString(datetype+" "+timetype) + "(" + RcPar.StopModeActualText+ ")");
                }

                data5.GetCell(0).CellStyle = styleaverage;
                data5.GetCell(1).CellStyle = styleaverage;
                data5.GetCell(2).CellStyle = styleaverage;
                data5.GetCell(3).CellStyle = styleaverage;
                data5.GetCell(4).CellStyle = styleaverage;

                data6 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data6.HeightInPoints = 25;
                data6.CreateCell(0).SetCellValue(Language.LNG_Average);//"平均温度");
                if (!FrmQuery.dtStart.HasValue)
                {
                    // The average uses the same 300 marker as the minimum, not the -300 used for
                    // the maximum.
                    if (RcPar.Record_averageT == 300f)
                    {
                        data6.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        data6.CreateCell(1).SetCellValue(RcPar.Record_averageT.ToString("0.0") + TemUnit);
                    }
                }
                else
                {
                    if (RcPar.DT_AverageT == 300f)
                    {
                        data6.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        data6.CreateCell(1).SetCellValue(RcPar.DT_AverageT.ToString("0.0") + TemUnit);
                    }
                }

                data6.CreateCell(2).SetCellValue(string.Empty);
                data6.CreateCell(3).SetCellValue(Language.LNG_ElapsedTime);//"记录时间");
                if (!FrmQuery.dtStart.HasValue)
                {
                    data6.CreateCell(4).SetCellValue(RcPar.ElapsedTime);
                }
                else
                {
                    // For a range, elapsed time is the span from Dt_FirstTime to Dt_LastTime in
                    // seconds: a 90-minute range gives 5400, passed to timeStr. Convert.ToInt32
                    // rounds fractional seconds to the nearest integer, ties to even, and throws
                    // OverflowException for a span beyond the Int32 range.
                    data6.CreateCell(4).SetCellValue(timeStr(Convert.ToInt32((RcPar.Dt_LastTime-RcPar.Dt_FirstTime).TotalSeconds),false));
                }

                data6.GetCell(0).CellStyle = styleaverage;
                data6.GetCell(1).CellStyle = styleaverage;
                data6.GetCell(2).CellStyle = styleaverage;
                data6.GetCell(3).CellStyle = styleaverage;
                data6.GetCell(4).CellStyle = styleaverage;

                data7 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data7.HeightInPoints = 25;
                data7.CreateCell(0).SetCellValue(Language.LNG_MKT);//"MKT");
                if (!FrmQuery.dtStart.HasValue) //有一组数据
                {
                    // MKT is appended without a format string, so it shows the float's default
                    // precision rather than one fixed decimal.
                    if (RcPar.MKT == 300.0f)
                    {
                        data7.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        data7.CreateCell(1).SetCellValue(RcPar.MKT + TemUnit);
                    }
                }
                else
                {
                    // The range value MKTcalculate is compared with 300.0d, a double marker,
                    // whereas the whole-record MKT is compared with 300.0f.
                    if (RcPar.MKTcalculate == 300.0d)
                    {
                        data7.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        data7.CreateCell(1).SetCellValue(RcPar.MKTcalculate + TemUnit);
                    }
                }
                data7.CreateCell(2).SetCellValue(string.Empty);
                data7.CreateCell(3).SetCellValue(Language.LNG_DataSum);//"数据个数");
                if (!FrmQuery.dtStart.HasValue)
                {
                    // The count is the whole record's ActualNumber or the range's DT_DataCount,
                    // written as text.
                    data7.CreateCell(4).SetCellValue(RcPar.ActualNumber.ToString());
                }
                else
                {
                    data7.CreateCell(4).SetCellValue(RcPar.DT_DataCount.ToString());
                }

                data7.GetCell(0).CellStyle = styleaverage;
                data7.GetCell(1).CellStyle = styleaverage;
                data7.GetCell(2).CellStyle = styleaverage;
                data7.GetCell(3).CellStyle = styleaverage;
                data7.GetCell(4).CellStyle = styleaverage;

                // The first-triggered row reads index 0 of FirstTiggeredUp and FirstTiggeredUpH
                // and is written for every model, humidity or not.
                HSSFRow dataCrySingle = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataCrySingle.HeightInPoints = 25;
                dataCrySingle.CreateCell(0).SetCellValue(Language.LNG_FirstTiggered);
                dataCrySingle.CreateCell(1).SetCellValue(RcPar.FirstTiggeredUp[0].ToString());
                dataCrySingle.CreateCell(2).SetCellValue(string.Empty);
                dataCrySingle.CreateCell(3).SetCellValue(Language.LNG_FirstTiggeredH);
                dataCrySingle.CreateCell(4).SetCellValue(RcPar.FirstTiggeredUpH.ToString());

                dataCrySingle.GetCell(0).CellStyle = styleaverage;
                dataCrySingle.GetCell(1).CellStyle = styleaverage;
                dataCrySingle.GetCell(2).CellStyle = styleaverage;
                dataCrySingle.GetCell(3).CellStyle = styleaverage;
                dataCrySingle.GetCell(4).CellStyle = styleaverage;

                // For humidity models two more statistic rows follow; here either 300 or -300
                // counts as no data for both the maximum and the minimum.
                if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                {
                    HSSFRow dataHumMax = (HSSFRow)sheet.CreateRow(r = r + 1);
                    dataHumMax.HeightInPoints = 25;
                    dataHumMax.CreateCell(0).SetCellValue(Language.LNG_HighestH);//"最高湿度");
                    if (!FrmQuery.dtStart.HasValue)
                    {
                        if (RcPar.Record_maxH == 300f || RcPar.Record_maxH == -300f)
                        {
                            dataHumMax.CreateCell(1).SetCellValue("--");
                        }
                        else
                        {
                            dataHumMax.CreateCell(1).SetCellValue(RcPar.Record_maxH.ToString("0.0") + HumUnit);
                        }
                    }
                    else
                    {
                        if (RcPar.DT_MaxH == 300f || RcPar.DT_MaxH == -300f)
                        {
                            dataHumMax.CreateCell(1).SetCellValue("--");
                        }
                        else
                        {
                            dataHumMax.CreateCell(1).SetCellValue(RcPar.DT_MaxH.ToString("0.0") + HumUnit);
                        }
                    }
                    dataHumMax.CreateCell(2).SetCellValue(string.Empty);
                    dataHumMax.CreateCell(3).SetCellValue(Language.LNG_LowH);//"最低湿度");
                    if (!FrmQuery.dtStart.HasValue)
                    {
                        if (RcPar.Record_minH == 300f || RcPar.Record_minH == -300f)
                        {
                            dataHumMax.CreateCell(4).SetCellValue("--");
                        }
                        else
                        {
                            dataHumMax.CreateCell(4).SetCellValue(RcPar.Record_minH.ToString("0.0") + HumUnit);
                        }
                    }
                    else
                    {
                        if (RcPar.DT_MinH == 300f || RcPar.DT_MinH == -300f)
                        {
                            dataHumMax.CreateCell(4).SetCellValue("--");
                        }
                        else
                        {
                            dataHumMax.CreateCell(4).SetCellValue(RcPar.DT_MinH.ToString("0.0") + HumUnit);
                        }
                    }

                    dataHumMax.GetCell(0).CellStyle = styleaverage;
                    dataHumMax.GetCell(1).CellStyle = styleaverage;
                    dataHumMax.GetCell(2).CellStyle = styleaverage;
                    dataHumMax.GetCell(3).CellStyle = styleaverage;
                    dataHumMax.GetCell(4).CellStyle = styleaverage;

                    HSSFRow dataHumAverage = (HSSFRow)sheet.CreateRow(r = r + 1);
                    dataHumAverage.HeightInPoints = 25;
                    dataHumAverage.CreateCell(0).SetCellValue(Language.LNG_AverageH);//"平均湿度");
                    // The average humidity has no marker test, so whatever value is stored is
                    // printed with one decimal and HumUnit.
                    if (!FrmQuery.dtStart.HasValue)
                    {
                        dataHumAverage.CreateCell(1).SetCellValue(RcPar.Record_averageH.ToString("0.0") + HumUnit);
                    }
                    else
                    {
                        dataHumAverage.CreateCell(1).SetCellValue(RcPar.DT_AverageH.ToString("0.0") + HumUnit);
                    }
                    dataHumAverage.CreateCell(2).SetCellValue(string.Empty);
                    dataHumAverage.CreateCell(3).SetCellValue(string.Empty);
                    dataHumAverage.CreateCell(4).SetCellValue(string.Empty);

                    dataHumAverage.GetCell(0).CellStyle = styleaverage;
                    dataHumAverage.GetCell(1).CellStyle = styleaverage;
                    dataHumAverage.GetCell(2).CellStyle = styleaverage;
                    dataHumAverage.GetCell(3).CellStyle = styleaverage;
                    dataHumAverage.GetCell(4).CellStyle = styleaverage;
                    // Two rows were added here, so p rises by 2 and the header stays directly
                    // under the blank rows.
                    p += 2;
                }
                // Two blank styled rows separate the summary from the reading table; they are
                // included in every p count above.
                HSSFRow data8 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data8.HeightInPoints = 25;
                data8.CreateCell(0).SetCellValue(string.Empty);
                data8.CreateCell(1).SetCellValue(string.Empty);
                data8.CreateCell(2).SetCellValue(string.Empty);
                data8.CreateCell(3).SetCellValue(string.Empty);
                data8.CreateCell(4).SetCellValue(string.Empty);

                data8.GetCell(0).CellStyle = styleaverage;
                data8.GetCell(1).CellStyle = styleaverage;
                data8.GetCell(2).CellStyle = styleaverage;
                data8.GetCell(3).CellStyle = styleaverage;
                data8.GetCell(4).CellStyle = styleaverage;
                HSSFRow data9 = (HSSFRow)sheet.CreateRow(r = r + 1);
                data9.HeightInPoints = 25;
                data9.CreateCell(0).SetCellValue(string.Empty);
                data9.CreateCell(1).SetCellValue(string.Empty);
                data9.CreateCell(2).SetCellValue(string.Empty);
                data9.CreateCell(3).SetCellValue(string.Empty);
                data9.CreateCell(4).SetCellValue(string.Empty);

                data9.GetCell(0).CellStyle = styleaverage;
                data9.GetCell(1).CellStyle = styleaverage;
                data9.GetCell(2).CellStyle = styleaverage;
                data9.GetCell(3).CellStyle = styleaverage;
                data9.GetCell(4).CellStyle = styleaverage;
            }
            #endregion
            // The reading-table header is written at row p, not at r + 1; the counts above keep
            // the two equal, so a row added to or removed from the summary needs a matching change
            // to p.
            if (DicInformation.Count == 1)
            {
                //表体             

                dataRow = (HSSFRow)sheet.CreateRow(p);
                // One bold style (weight 700) is created here for all the header cells.
                HSSFCellStyle cs = (HSSFCellStyle)workbook.CreateCellStyle();
                HSSFFont font = (HSSFFont)workbook.CreateFont();
                font.FontHeightInPoints = 10; //字号
                font.Boldweight = 700;        //设置字体粗细
                cs.SetFont(font);
                cs.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                //填写列
                dataRow.CreateCell(0).SetCellValue(Language.LNG_HeaderTextID);// "记录号");                
                dataRow.GetCell(0).CellStyle = cs;
                dataRow.CreateCell(1).SetCellValue(Language.LNG_Time);//"时间（年/月/日 时：分：秒）");
                dataRow.GetCell(1).CellStyle = cs;
                dataRow.CreateCell(2).SetCellValue(Language.LNG_Temperature + TemUnit);//"温度");
                dataRow.GetCell(2).CellStyle = cs;
                // Column 3 gets the humidity heading only for the two humidity models; other
                // models get a three-column table.
                if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                {
                    dataRow.CreateCell(3).SetCellValue(Language.LNG_Humidity + HumUnit); //"湿度");
                    dataRow.GetCell(3).CellStyle = cs;
                }
            }
            //数据行处理逻辑            
            HSSFCellStyle stylecen = (HSSFCellStyle)workbook.CreateCellStyle();
            HSSFCellStyle stylecenTime = (HSSFCellStyle)workbook.CreateCellStyle();
            // Readings start on the row right after the header, p + 1; the comparison layout does
            // not use p after this.
            p = p + 1;
            if (DicInformation.Count == 1)
            {
                //数据
                foreach (DataRow dr in RcPar.RecordDT.Rows)
                {
                    // One sheet row per RecordDT row, in the table's own order, with no sorting or
                    // filtering here.
                    dataRow = (HSSFRow)sheet.CreateRow(p);
                    // Unboxing needs Temp to be stored as float and Pause and Mark as bool,
                    // otherwise it throws InvalidCastException. Readings equal to one of the three
                    // sentinel settings, or paused, are greyed first, so the limit tests never
                    // colour them.
                    if ((float)dr["Temp"] == RC.Properties.Settings.Default.ErrorTempNegative || (float)dr["Temp"] == RC.Properties.Settings.Default.USBTemp || (float)dr["Temp"] == RC.Properties.Settings.Default.LOW || (bool)dr["Pause"])
                    {
                        stylecen = styleMark1;
                        stylecenTime = styleNormal1;
                    }
                    else if (RcPar.AlarmModeTText == Language.LNG_NoAlarm)
                    {
                        // With the no-alarm mode every reading that passed the sentinel test is
                        // black, whatever its value.
                        stylecen = styleMarkBk;
                        stylecenTime = styleUpError;
                    }
                    else
                    {
                        // Limits come from DicInformation[frmDataSelectdDgv], not from RcPar, and
                        // the comparisons are strict: with an upper limit of 8.0, a reading of 8.0
                        // stays black and 8.1 turns red.
                        if ((float)dr["Temp"] > DicInformation[frmDataSelectdDgv].UpLimitT[0])
                        {
                            stylecen = styleMarkRd;
                            stylecenTime = styleNormalError;
                        }
                        else if ((float)dr["Temp"] < DicInformation[frmDataSelectdDgv].DownLimitT[0])
                        {
                            stylecen = styleMarkBu;
                            stylecenTime = styleMarkError;
                        }
                        else
                        {
                            // Humidity is tested only when temperature is in range, so a reading
                            // above the temperature limit is red even when its humidity is below
                            // the humidity limit.
                            if (DicInformation[frmDataSelectdDgv].Model == "RC-51H" || DicInformation[frmDataSelectdDgv].Model == "MSL-51H")
                            {
                                if ((float)dr["Hum"] > DicInformation[frmDataSelectdDgv].UpLimitH[0])
                                {
                                    stylecen = styleMarkRd;
                                    stylecenTime = styleNormalError;
                                }
                                else if ((float)dr["Hum"] < DicInformation[frmDataSelectdDgv].DownLimitH[0])
                                {
                                    stylecen = styleMarkBu;
                                    stylecenTime = styleMarkError;
                                }
                                else
                                {
                                    stylecen = styleMarkBk;
                                    stylecenTime = styleUpError;
                                }
                            }
                            else
                            {
                                stylecen = styleMarkBk;
                                stylecenTime = styleUpError;
                            }
                        }
                    }
                    // A marked reading is green whatever colour was chosen above, grey, red and
                    // blue included.
                    if ((bool)dr["Mark"])
                    {
                        stylecen = styleMarkNormal;
                        stylecenTime = styleNormal;
                    }
                    HSSFCell cell0 = (HSSFCell)dataRow.CreateCell(0);
                    // The id is written as text, so Excel treats this column as strings.
                    cell0.SetCellValue(dr["Id"].ToString());
                    cell0.CellStyle = stylecen;                  
                    // For the LOW sentinel the time column shows LNG_LOWBA instead of a timestamp,
                    // in the number style rather than the date style.
                    if ((float)dr["Temp"] == RC.Properties.Settings.Default.LOW)
                    {
                        HSSFCell cell1 = (HSSFCell)dataRow.CreateCell(1);
                        cell1.SetCellValue(Language.LNG_LOWBA);
                        cell1.CellStyle = stylecen;
                    }
                    else 
                    {
                        HSSFCell cell1 = (HSSFCell)dataRow.CreateCell(1);                        
                        // Convert.ToDateTime throws for a DBNull or unparsable Time value, which
                        // stops the whole export.
                        cell1.SetCellValue(Convert.ToDateTime(dr["Time"]).ToString(datetype+" "+timetype));
                        cell1.CellStyle = stylecenTime;
                    }
                    // Temperature text follows a fixed precedence: pause, then USB, then LOW
                    // (blank), then NC, and only then the value itself.
                    if ((bool)dr["Pause"])
                    {
                        HSSFCell cell2 = (HSSFCell)dataRow.CreateCell(2);
                        cell2.SetCellValue(Language.LNG_Pause);
                        cell2.CellStyle = stylecen;
                    }
                    else if ((float)dr["Temp"] == RC.Properties.Settings.Default.USBTemp)
                    {
                        HSSFCell cell2 = (HSSFCell)dataRow.CreateCell(2);
                        cell2.SetCellValue(Language.LNG_USB);
                        cell2.CellStyle = stylecen;
                    }
                    else if ((float)dr["Temp"] == RC.Properties.Settings.Default.LOW)
                    {
                        HSSFCell cell2 = (HSSFCell)dataRow.CreateCell(2);
                        cell2.SetCellValue("");
                        cell2.CellStyle = stylecen;                        
                    }
                    else if ((float)dr["Temp"] == RC.Properties.Settings.Default.ErrorTempNegative)
                    {
                        HSSFCell cell2 = (HSSFCell)dataRow.CreateCell(2);
                        cell2.SetCellValue(Language.LNG_NC);
                        cell2.CellStyle = stylecen;
                    }                       
                    else 
                    {
                        HSSFCell cell2 = (HSSFCell)dataRow.CreateCell(2);
                        // The float is written with its default ToString, so a reading keeps its
                        // own decimals, e.g. 23.5 as "23.5", and is stored as text rather than a
                        // number.
                        cell2.SetCellValue(dr["Temp"].ToString());
                        cell2.CellStyle = stylecen;
                    }
                    // The humidity column repeats the tests on Temp, not on Hum, so a temperature
                    // sentinel also hides the humidity value.
                    if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                    {
                        HSSFCell cell3 = (HSSFCell)dataRow.CreateCell(3);
                        if ((bool)dr["Pause"])
                        {
                            cell3.SetCellValue(Language.LNG_Pause);
                            cell3.CellStyle = stylecen;
                        }
                        else if ((float)dr["Temp"] == RC.Properties.Settings.Default.USBTemp)
                        {
                            cell3.SetCellValue(Language.LNG_USB);
                            cell3.CellStyle = stylecen;
                        }
                        else if ((float)dr["Temp"] == RC.Properties.Settings.Default.LOW)
                        {
                            cell3.SetCellValue("");
                            cell3.CellStyle = stylecen;
                        }
                        else if ((float)dr["Temp"] == RC.Properties.Settings.Default.ErrorTempNegative)
                        {
                            cell3.SetCellValue(Language.LNG_NC);
                            cell3.CellStyle = stylecen;
                        }                           
                        else 
                        {                          
                            cell3.SetCellValue(dr["Hum"].ToString());
                            cell3.CellStyle = stylecen;
                        }
                    }
                    // p advances once per reading, so each reading lands on its own row.
                    p = p + 1;
                }
            }
            else
            {
                // With any DicInformation count other than one, the comparison block starts right
                // after the spacer at row 3, using r; its header leaves columns 0 and 1 blank and
                // labels the time and number columns.
                dataRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                dataRow.HeightInPoints = 25;
                dataRow.CreateCell(0).SetCellValue(string.Empty);
                dataRow.CreateCell(1).SetCellValue(string.Empty);
                dataRow.CreateCell(2).SetCellValue(Language.LNG_Time);//"年/月/日 时:分:秒");
                dataRow.CreateCell(3).SetCellValue(Language.LNG_Number);//"编码");
                dataRow.GetCell(0).CellStyle = styletime;
                dataRow.GetCell(1).CellStyle = styletime;
                dataRow.GetCell(2).CellStyle = styletime;
                dataRow.GetCell(3).CellStyle = styletime;
                {
                    dataRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                    dataRow.HeightInPoints = 25;
                    dataRow.CreateCell(0).SetCellValue(Language.LNG_HighestTem);
                    // The statistical fields use the same markers as the single-device report:
                    // when the maximum equals -300, value, time and record number all show "--".
                    if (statistical_Y_MaxVT == -300f)
                    {
                        dataRow.CreateCell(1).SetCellValue("--");
                        dataRow.CreateCell(2).SetCellValue("--");
                        dataRow.CreateCell(3).SetCellValue("--");
                    }
                    else
                    {
                        dataRow.CreateCell(1).SetCellValue(statistical_Y_MaxVT.ToString("0.0") + TemUnit);
                        // For a real extreme, its time and record number are written beside the
                        // value so the reading can be found in the data.
                        dataRow.CreateCell(2).SetCellValue(statisticalMaxTimeT.ToString(datetype+" "+timetype));//"时间");
                        dataRow.CreateCell(3).SetCellValue(statisticalMaxSerialT);//"记录号");
                    }
                    dataRow.GetCell(0).CellStyle = styleaverage;
                    dataRow.GetCell(1).CellStyle = styleaverage;
                    dataRow.GetCell(2).CellStyle = styleaverage;
                    dataRow.GetCell(3).CellStyle = styleaverage;
                    dataRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                    dataRow.HeightInPoints = 25;
                    dataRow.CreateCell(0).SetCellValue(Language.LNG_LowTemp);
                    if (statistical_Y_MinVT == 300f)
                    {
                        dataRow.CreateCell(1).SetCellValue("--");
                        dataRow.CreateCell(2).SetCellValue("--");
                        dataRow.CreateCell(3).SetCellValue("--");
                    }
                    else
                    {
                        dataRow.CreateCell(1).SetCellValue(statistical_Y_MinVT.ToString("0.0") + TemUnit);
                        dataRow.CreateCell(2).SetCellValue(statisticalMinTimeT.ToString(datetype+" "+timetype));//"时间");
                        dataRow.CreateCell(3).SetCellValue(statisticalMinSerialT);//"记录号");
                    }
                    dataRow.GetCell(0).CellStyle = styleaverage;
                    dataRow.GetCell(1).CellStyle = styleaverage;
                    dataRow.GetCell(2).CellStyle = styleaverage;
                    dataRow.GetCell(3).CellStyle = styleaverage;
                    dataRow = (HSSFRow)sheet.CreateRow(r = r + 1);
                    dataRow.HeightInPoints = 25;
                    dataRow.CreateCell(0).SetCellValue(Language.LNG_Average);
                    // The average prints "--" for both the 300 marker and NaN; NaN needs its own
                    // float.IsNaN test because NaN never compares equal to anything, 300 included,
                    // and a 0/0 float division, for instance, yields NaN.
                    if (statisticalAverageVT == 300)
                    {
                        dataRow.CreateCell(1).SetCellValue("--");
                    }
                    else if (float.IsNaN(statisticalAverageVT))
                    {
                        dataRow.CreateCell(1).SetCellValue("--");
                    }
                    else
                    {
                        dataRow.CreateCell(1).SetCellValue(statisticalAverageVT.ToString("0.0") + TemUnit);
                    }

                    dataRow.GetCell(0).CellStyle = styleaverage;
                    dataRow.GetCell(1).CellStyle = styleaverage;
                }
            }

            // The workbook is serialized into memory; the caller receives the stream and is
            // responsible for disposing it.
            MemoryStream ms = new MemoryStream();
            try
            {
                workbook.Write(ms);
                ms.Flush(); //写数据流的最后
                // Write leaves the position at the end of the data; rewinding to 0 lets the caller
                // read or copy the workbook from its first byte, where a read from the end would
                // return nothing.
                ms.Position = 0;
                return ms;
            }
            catch
            {
                // Only a stream that failed to fill is disposed; the caller owns the returned one.
                if (ms != null)
                    ms.Dispose();
                // throw without an operand rethrows the original exception with its stack trace
                // intact.
                throw;
            }
        }
    }
}
