/*
 * Builds a PDF report of a recorder's data with iTextSharp, writes it to the given path and tells
 * the user the outcome in a message box. savePdf chooses a base font and counts the configured
 * alarm limits that are in alarm to pick a status icon, then fills a ten-column header table. When
 * DicInformation holds exactly one entry, it adds device, trip, configuration, alarm and summary
 * sections and the chart, then an 18-column grid of RcPar.RecordDT readings on later pages.
 * Otherwise it adds a short block from the class-level statistical_ fields and the chart.
 * HeaderEvent shares its template through the static HeaderEvent.tpl. Every failure is caught,
 * reported and returned as false.
 */
using System;
using RC.Properties;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace RC
{
    public partial class Communal
    {
        /// <summary>
        /// 保存pdf报告
        /// </summary>
        /// <param name="pdfFile">路径</param>
        public static bool savePdf(RCParameter RcPar, string pdfFile, string fontPath, float fontSize, string time, string picPath)
        {
            // cnfs is the single BaseFont behind most of the fonts built below. Whichever branch
            // of the try sets it decides which characters every cnfs-based font can draw, so the
            // alarm rows, summary values and reading grid all depend on it.
            BaseFont cnfs;//中文方式
            // timeText holds the text for the time cell of the reading being written in the grid.
            // It is filled once per reading and cleared right after its cell is added.
            string timeText = string.Empty;
            // pdfStream starts as null so the catch block can tell whether the output file was
            // opened before it tries to close it. It is assigned inline in the
            // PdfWriter.GetInstance call.
            FileStream pdfStream = null;
            try
            {
                // A4 with left and right margins of 5 points and top and bottom margins of 30
                // points. The tables flow between these margins, and the 30-point top and bottom
                // margins are the figures the rows-per-block arithmetic further down relies on.
                Document document = new Document(PageSize.A4, 5, 5, 30, 30);

                // chineseFontName is the name handed to FontFactory for the three fonts built by
                // name. It starts as Arial and becomes fontPath only when the CN branch loads that
                // font without throwing.
                string chineseFontName = "Arial";
                try
                {
                    // For CN the font comes from the fontPath file, and otherwise Arial is used.
                    // If creating either fails, the code falls back to Helvetica with CP1252,
                    // which cannot show Chinese characters.
                    if (Language.LNG_Language == "CN")
                    {
                        // IDENTITY_H selects Unicode horizontal encoding, so characters are
                        // addressed by glyph rather than through a single-byte code page. A
                        // Chinese font file therefore needs this encoding to show CJK text.
                        cnfs = BaseFont.CreateFont(fontPath, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        // The same path is then given to FontFactory for the marker and 6-point
                        // fonts below. Because it is set only after CreateFont succeeds, a failing
                        // file never reaches FontFactory.
                        chineseFontName = fontPath;
                    }
                    else
                    {
                        // Outside CN, a font named Arial is requested by name. If BaseFont cannot
                        // resolve that name, the exception moves control to the catch below, and
                        // cnfs becomes Helvetica.
                        cnfs = BaseFont.CreateFont("Arial", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                        chineseFontName = "Arial";
                    }
                }
                catch (Exception)
                {
                    // Helvetica is one of the standard PDF fonts, so this call needs no font file.
                    // CP1252 limits it to Western single-byte characters.
                    cnfs = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                    chineseFontName = "Arial";
                }

                // These fonts are looked up by name through FontFactory, not through cnfs, so they
                // do not follow the fallback above.
                iTextSharp.text.Font fsMarked = FontFactory.GetFont(chineseFontName, fontSize, iTextSharp.text.Font.NORMAL, new BaseColor(50, 205, 50));
                // The two 6-point fonts are also looked up by name. fsNoChineseRedS uses the same
                // green as fsMarked, and fsNoChineseRecord uses the same grey as fsRecord.
                iTextSharp.text.Font fsNoChineseRedS = FontFactory.GetFont(chineseFontName, 6, iTextSharp.text.Font.NORMAL, new BaseColor(50, 205, 50));
                iTextSharp.text.Font fsNoChineseRecord = FontFactory.GetFont(chineseFontName, 6, iTextSharp.text.Font.NORMAL, new BaseColor(155, 155, 155));
                // The grey fsRecord is used for readings that are special values or paused, and
                // for the SZ rows placed between the upper and lower limits in the alarm table.
                iTextSharp.text.Font fsRecord = new iTextSharp.text.Font(cnfs, fontSize, iTextSharp.text.Font.NORMAL, new BaseColor(155, 155, 155));
                // Red marks readings above the first upper limit and upper-limit rows whose status
                // is not OK. fsBlue, below, does the same for lower limits.
                iTextSharp.text.Font fsRed = new iTextSharp.text.Font(cnfs, fontSize, iTextSharp.text.Font.NORMAL, new BaseColor(255, 0, 0));
                iTextSharp.text.Font fsBlue = new iTextSharp.text.Font(cnfs, fontSize, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 255));
                // fsFont_Time has the caller's fontSize in the default colour. It is the neutral
                // font for readings in range, unset alarm rows, no-alarm rows and the grid's
                // caption row.
                iTextSharp.text.Font fsFont_Time = new iTextSharp.text.Font(cnfs, fontSize);
                // fsReading is left unassigned here. Every reading in the grid chooses it afresh
                // through the branches below before its first use, so no colour carries from one
                // reading to the next.
                iTextSharp.text.Font fsReading;
                // fsFont_RED1 is a 7-point cnfs font in the default colour. It carries the label
                // and value cells of the device, travel, configuration and summary sections, and
                // the statistics rows.
                iTextSharp.text.Font fsFont_RED1 = new iTextSharp.text.Font(cnfs, 7);
                // fsFont, at 10 points, is used for the grey section titles, the alarm caption row
                // and the statistics captions.
                iTextSharp.text.Font fsFont = new iTextSharp.text.Font(cnfs, 10);
                // Style 3 combines iTextSharp's BOLD (1) and ITALIC (2) flags.
                iTextSharp.text.Font fsFont3 = new iTextSharp.text.Font(cnfs, 20, 3);
                iTextSharp.text.Font fsFont2_fine = new iTextSharp.text.Font(cnfs, 10);
                // fsTitle, a 26-point blue font, sets the report title in the header cell. The
                // generation timestamp follows it in the 10-point blue fsFont_fine.
                iTextSharp.text.Font fsTitle = new iTextSharp.text.Font(cnfs, 26, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 255));
                iTextSharp.text.Font fsFont_fine = new iTextSharp.text.Font(cnfs, 10, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 255));

                // The chart is loaded before the output FileStream exists. A missing or unreadable
                // picture therefore throws before any file is created or overwritten, and the
                // catch block finds pdfStream still null.
                Image chart = Image.GetInstance(picPath);
                // The output file is created or overwritten here, before any content is written. A
                // failure later on can therefore leave a partial file behind.
                PdfWriter writer = PdfWriter.GetInstance(document, pdfStream = new FileStream(pdfFile, FileMode.Create));

                // The page event receives the serial and trip number together with the record
                // table, and uses them on every page.
                writer.PageEvent = new HeaderEvent(cnfs, RcPar.SerialNum + "_" + RcPar.TravelNum, RcPar.RecordDT);
                // Content can be added only after Open. The page event attached just above is
                // already in place when the first page starts.
                document.Open();
                // The shared template is created right after Open and before any content is added,
                // so the page event has it available from the first page.
                HeaderEvent.tpl = writer.DirectContent.CreateTemplate(100, 100);
                // i, temp and yy serve as counters for several separate loops below. Each loop
                // sets its counter at the start, so no value carries between uses.
                int i, temp, yy;
                int chartY = 3;
                // The default cell settings (border, colspan, background) carry from one AddCell
                // call to the next. Each section sets its colspan before adding cells, so every
                // row adds up to 10.
                PdfPTable datatable = new PdfPTable(10);
                // NO_BORDER is the starting default. The alarm caption row later switches to
                // BOTTOM_BORDER, and BorderWidth 0.8 then sets the thickness of that underline.
                datatable.DefaultCell.Border = PdfPCell.NO_BORDER;
                datatable.DefaultCell.BorderWidth = 0.8f;
                // Ten equal relative widths make each colspan unit a tenth of the table width. The
                // 2 and 3 spans used below therefore give 20% and 30% of the width.
                datatable.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                // infotable holds only the header block: the status icon, the title row and the
                // blank spacer rows. It is added to the document before datatable in both layouts.
                PdfPTable infotable = new PdfPTable(10);
                infotable.SetWidths(new int[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10 });
                infotable.DefaultCell.Border = PdfPCell.NO_BORDER;

                // The widths repeat 6, 5, 5 six times, giving the time column a little more room
                // than the temperature and humidity columns in each group.
                PdfPTable datatable_fine = new PdfPTable(18);
                // SetWidths needs exactly as many entries as the table has columns, so this array
                // has 18 entries to match the constructor.
                datatable_fine.SetWidths(new int[] { 6, 5, 5, 6, 5, 5, 6, 5, 5, 6, 5, 5, 6, 5, 5, 6, 5, 5 });

                //PDF头部
                PdfPCell pdfCell;
                // The first header row is an empty 16-point paragraph spanning 8 columns. It
                // reserves height at the top of the header beside the icon.
                Paragraph FPs1 = new Paragraph(string.Empty, new iTextSharp.text.Font(cnfs, 16));
                pdfCell = new PdfPCell(FPs1);
                pdfCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                pdfCell.BorderWidth = 1;
                pdfCell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                pdfCell.Colspan = 8;
                pdfCell.Rowspan = 1;
                // Adding this 8-column cell first leaves columns 9 and 10 of the first row free.
                // The icon cell that follows takes them and spans down three rows.
                infotable.AddCell(pdfCell);

                // alarmCount tallies configured limits whose status text equals LNG_Alarm. Only
                // whether it ends above zero matters, since it picks between two icons.
                int alarmCount = 0;
                // The default icon is replaced in every branch below. Only modes other than single
                // or multiple alarm end up with noAlarm.png.
                Image statusIcon = Image.GetInstance(Application.StartupPath + "\\alarm.png");
                // The mode is compared after Trim, so spaces around the stored mode text do not
                // change which branch runs. The same trimmed comparison chooses the alarm-table
                // layout later.
                if (RcPar.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
                {
                    // Three upper temperature limits are checked here, and the next loop checks
                    // two lower ones. Example: UpLimitT of {30, 300, 300} with AlarmStatusUp[0]
                    // equal to LNG_Alarm counts 1. The two 300 entries are skipped whatever their
                    // status, so the header shows alarm.png.
                    for (temp = 0; temp < 3; temp++)//多种报警 高温报警
                    {
                        // A temperature limit of 300 (upper) or -300 (lower) is treated as unset
                        // and does not count. Any counted limit makes the header show alarm.png
                        // instead of ok.png.
                        if (RcPar.UpLimitT[temp] != 300f && RcPar.AlarmStatusUp[temp] == Language.LNG_Alarm)
                        {
                            alarmCount++;
                        }
                    }
                    for (temp = 0; temp < 2; temp++)//多种报警 低温报警
                    {
                        if (RcPar.DownLimitT[temp] != -300f && RcPar.AlarmStatusDown[temp] == Language.LNG_Alarm)
                        {
                            alarmCount++;
                        }
                    }
                    // A humidity limit counts only when it is neither 300 nor -300, so either
                    // marker value on either end turns that check off.
                    if ((RcPar.UpLimitH[0] != 300f && RcPar.UpLimitH[0] != -300f) && RcPar.AlarmStatusUpH == Language.LNG_Alarm)
                    {
                        alarmCount++;
                    }
                    if ((RcPar.DownLimitH[0] != 300f && RcPar.DownLimitH[0] != -300f) && RcPar.AlarmStatusDownH == Language.LNG_Alarm)
                    {
                        alarmCount++;
                    }
                    if (alarmCount > 0)
                        statusIcon = Image.GetInstance(Application.StartupPath + "\\alarm.png");
                    else
                        statusIcon = Image.GetInstance(Application.StartupPath + "\\ok.png");
                }
                else if (RcPar.AlarmModeTText.Trim() == Language.LNG_SingleAlarm)
                {
                    // Single mode looks only at index 0 of each temperature array. Humidity never
                    // affects the icon in this mode.
                    if (RcPar.UpLimitT[0] != 300f && RcPar.AlarmStatusUp[0] == Language.LNG_Alarm)
                    {
                        alarmCount++;
                    }
                    if (RcPar.DownLimitT[0] != -300f && RcPar.AlarmStatusDown[0] == Language.LNG_Alarm)
                    {
                        alarmCount++;
                    }
                    if (alarmCount > 0)
                    {
                        statusIcon = Image.GetInstance(Application.StartupPath + "\\alarm.png");
                    }
                    else
                    {
                        statusIcon = Image.GetInstance(Application.StartupPath + "\\ok.png");
                    }
                }
                else
                {
                    // Any other mode text, including the no-alarm text or an unknown value, uses
                    // noAlarm.png without looking at any limit or status.
                    statusIcon = Image.GetInstance(Application.StartupPath + "\\noAlarm.png");
                }
                // The icon spans 2 columns and 3 rows, so it sits beside the three 8-column header
                // cells that follow. The 10-column widths must keep 8 + 2 per row.
                statusIcon.ScaleAbsolute(40, 40);
                // The icon is placed in its own cell. HorizontalAlignment 2 pushes it to the right
                // edge of its two columns.
                PdfPCell FPc1 = new PdfPCell(statusIcon);
                FPc1.Border = iTextSharp.text.Rectangle.NO_BORDER;
                FPc1.BorderWidth = 1;
                FPc1.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                FPc1.Colspan = 2;	// it takes up 2 cells
                FPc1.Rowspan = 3;
                infotable.AddCell(FPc1);

                PdfPCell FPc2;
                // The second 8-column row is another empty 16-point spacer. It fills the second
                // row beside the icon, so the title lands in the third row, level with the bottom
                // of the icon.
                Paragraph FPs2 = new Paragraph(string.Empty, new iTextSharp.text.Font(cnfs, 16));
                FPc2 = new PdfPCell(FPs2);
                FPc2.Border = iTextSharp.text.Rectangle.NO_BORDER;
                FPc2.BorderWidth = 1;
                FPc2.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                FPc2.Colspan = 8;
                FPc2.Rowspan = 1;
                infotable.AddCell(FPc2);

                PdfPCell FPc;
                Paragraph FPs = new Paragraph(string.Empty);
                // The title chunk and the timestamp chunk share one paragraph, so they flow on the
                // same line when the 8 columns leave room.
                FPs.Add(new Chunk(Language.LNG_PDFTitle2, fsTitle));
                // The timestamp is the time of export, not a time from the recording. It is
                // formatted with the class-level datetype and timetype patterns joined by a space.
                FPs.Add(new Chunk(Language.LNG_PDFTitle1 + System.DateTime.Now.ToString(datetype + " " + timetype), fsFont_fine));
                FPc = new PdfPCell(FPs);
                // Only this header cell has a border, a 1-point line along its bottom that
                // underlines the title across its 8 columns.
                FPc.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                FPc.BorderWidth = 1;
                FPc.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                FPc.Colspan = 8;
                FPc.Rowspan = 1;
                infotable.AddCell(FPc);

                // Seven empty full-width rows push the tables below the header block.
                infotable.DefaultCell.Colspan = 10;
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));
                infotable.AddCell(new Paragraph(string.Empty, fsFont2_fine));

                // fsFont_Alarm is reassigned before each alarm row, so all cells of that row share
                // one colour chosen from its status.
                iTextSharp.text.Font fsFont_Alarm;
                // A single entry in DicInformation gives the full device report with the reading
                // grid on later pages. Any other count gives only the statistics block and the
                // chart.
                if (DicInformation.Count == 1)
                {
                    // Section title rows use colspan 10 with a grey background. The background is
                    // reset to white before the content rows because every AddCell call reuses
                    // these default cell settings.
                    datatable.DefaultCell.Colspan = 10;
                    datatable.DefaultCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    datatable.DefaultCell.HorizontalAlignment = 0;
                    datatable.DefaultCell.BackgroundColor = new BaseColor(155, 155, 155);
                    datatable.AddCell(new Paragraph(Language.LNG_DeviceInfo, fsFont));

                    datatable.DefaultCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    datatable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    // Device rows pair a 2-column label with a 3-column value, twice per row:
                    // 2+3+2+3 = 10.
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_Model + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(RcPar.Model, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_ProbeMode + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // The probe mode value is always the internal-temperature text from Language.
                    // It is not read from RcPar.
                    datatable.AddCell(new Paragraph(Language.LNG_TemperatureInternal, fsFont_RED1));

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_Number + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(RcPar.SerialNum, fsFont_RED1));
                    // A 5-column blank completes the serial-number row after its single 2+3 pair.
                    datatable.DefaultCell.Colspan = 5;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));

                    // A colspan-10 blank row separates sections. The span stays at 10 for the
                    // travel title and the three full-width travel rows that follow.
                    datatable.DefaultCell.Colspan = 10;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    datatable.DefaultCell.BackgroundColor = new BaseColor(155, 155, 155);
                    datatable.AddCell(new Paragraph(Language.LNG_TravelInformation, fsFont));
                    datatable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    // The travel ID and description each take a full row, with label and value
                    // joined in one paragraph.
                    datatable.AddCell(new Paragraph(Language.LNG_TravelID + ": " + RcPar.TravelNum, fsFont_RED1));
                    datatable.AddCell(new Paragraph(Language.LNG_TravelDSC + ": " + RcPar.TravelDSC, fsFont_RED1));
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));

                    datatable.DefaultCell.BackgroundColor = new BaseColor(155, 155, 155);
                    datatable.AddCell(new Paragraph(Language.LNG_Configuration, fsFont));
                    datatable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);
                    // Configuration uses three rows of 2+3+2+3: start mode with interval, delay
                    // with the LNG_MultipleSS value, and time zone with stop mode.
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_StartMode + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(RcPar.StartModeText, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_Interval + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // Interval and DelayTime both go through timeStr. The interval passes true and
                    // the delay passes false as the second argument.
                    datatable.AddCell(new Paragraph(timeStr(RcPar.Interval, true), fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_DelayStart + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(timeStr(RcPar.DelayTime, false), fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_MultipleSS + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(RcPar.ContinuousWorkText, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_TimeZone + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // TimeZone is trimmed before display, so stored padding around the text does
                    // not show.
                    datatable.AddCell(new Paragraph(RcPar.TimeZone.Trim(), fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_StopModeSet + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(RcPar.StopModeSetText, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 10;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));

                    // The caption row has five 2-column cells, each with a bottom border. They
                    // head the limit rows below in order: setting, delay, total time, events and
                    // status.
                    datatable.DefaultCell.Colspan = 2;
                    datatable.DefaultCell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    datatable.AddCell(new Paragraph(Language.LNG_AlarmSetting, fsFont));
                    datatable.AddCell(new Paragraph(Language.LNG_AlarmDelay, fsFont));
                    datatable.AddCell(new Paragraph(Language.LNG_TotalTime, fsFont));
                    datatable.AddCell(new Paragraph(Language.LNG_AlarmEvents, fsFont));
                    datatable.AddCell(new Paragraph(Language.LNG_AlarmStatus, fsFont));
                    // Borders go back to none before the limit rows, so only the caption row is
                    // underlined.
                    datatable.DefaultCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    // In multiple-alarm mode, rows run from the highest upper limit down to the
                    // lowest lower limit: Up3, Up2, Up1, the SZ row, Below1, Below2, then the
                    // humidity rows for the two humidity models.
                    if (RcPar.AlarmModeTText.Trim() == Language.LNG_MultipleAlarm)
                    {

                        // An unset limit (300) leaves only the label, followed by four empty cells
                        // that inherit the current colspan of 2. The row still totals 10 columns.
                        if (RcPar.UpLimitT[2] == 300f)
                        {
                            fsFont_Alarm = fsFont_Time;
                            datatable.AddCell(new Paragraph(Language.LNG_Up3, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                        }
                        else
                        {
                            // A status equal to LNG_OK keeps the neutral font. Any other status
                            // text, not only LNG_Alarm, turns the whole row red.
                            if (RcPar.AlarmStatusUp[2] == Language.LNG_OK)
                                fsFont_Alarm = fsFont_Time;
                            else
                                fsFont_Alarm = fsRed;
                            datatable.AddCell(new Paragraph(Language.LNG_Up3 + Language.LNG_HOver + "  " + RcPar.UpLimitT[2] + RcPar.TemType, fsFont_Alarm));
                            // Set rows split the 2-column space into delay (1) and alarm type (1),
                            // then reset to 2 for the last three cells: 2+1+1+2+2+2 = 10 columns.
                            datatable.DefaultCell.Colspan = 1;
                            // Converts the delay in seconds into hours, minutes and seconds. For
                            // example, 3725 becomes "1h 2m 5s".
                            datatable.AddCell(new Paragraph((RcPar.UpDelayAlarmT[2] / 3600) + "h " + (RcPar.UpDelayAlarmT[2] % 3600 / 60) + "m " + (RcPar.UpDelayAlarmT[2] % 3600 % 60) + "s", fsFont_Alarm));
                            // alarmTypeString converts the stored alarm-type text for display, and
                            // the result is wrapped in brackets in its own 1-column cell.
                            datatable.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeUpTText[2]) + ")", fsFont_Alarm));
                            datatable.DefaultCell.Colspan =2;
                            // TotalTimeUp holds ready-made text shown as stored. The event count
                            // is an array element turned into text with ToString.
                            datatable.AddCell(new Paragraph(RcPar.TotalTimeUp[2], fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmEventUp[2].ToString(), fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmStatusUp[2], fsFont_Alarm));
                        }

                        if (RcPar.UpLimitT[1] == 300f)
                        {
                            fsFont_Alarm = fsFont_Time;
                            datatable.AddCell(new Paragraph(Language.LNG_Up2, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusUp[1] == Language.LNG_OK)
                                fsFont_Alarm = fsFont_Time;
                            else
                                fsFont_Alarm = fsRed;
                            datatable.AddCell(new Paragraph(Language.LNG_Up2 + Language.LNG_HOver + "  " + RcPar.UpLimitT[1] + RcPar.TemType, fsFont_Alarm));
                            datatable.DefaultCell.Colspan = 1;
                            datatable.AddCell(new Paragraph((RcPar.UpDelayAlarmT[1] / 3600) + "h " + (RcPar.UpDelayAlarmT[1] % 3600 / 60) + "m " + (RcPar.UpDelayAlarmT[1] % 3600 % 60) + "s", fsFont_Alarm));
                            datatable.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeUpTText[1])+")", fsFont_Alarm));
                            datatable.DefaultCell.Colspan =2;
                            datatable.AddCell(new Paragraph(RcPar.TotalTimeUp[1], fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmEventUp[1].ToString(), fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmStatusUp[1], fsFont_Alarm));
                        }

                        // Up1 has no unset check in this mode. Its row is always written with
                        // limit, delay, type, total time, events and status.
                        if (RcPar.AlarmStatusUp[0] == Language.LNG_OK)
                            fsFont_Alarm = fsFont_Time;
                        else
                            fsFont_Alarm = fsRed;
                        datatable.AddCell(new Paragraph(Language.LNG_Up1 + Language.LNG_HOver + "  " + RcPar.UpLimitT[0] + RcPar.TemType, fsFont_Alarm));
                        // The Up1 row ends with colspan reset to 2, and the SZ row that follows
                        // relies on that for its five 2-column cells.
                        datatable.DefaultCell.Colspan = 1;
                        datatable.AddCell(new Paragraph((RcPar.UpDelayAlarmT[0] / 3600) + "h " + (RcPar.UpDelayAlarmT[0] % 3600 / 60) + "m " + (RcPar.UpDelayAlarmT[0] % 3600 % 60) + "s", fsFont_Alarm));
                        datatable.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeUpTText[0]) + ")", fsFont_Alarm));
                        datatable.DefaultCell.Colspan =2;
                        datatable.AddCell(new Paragraph(RcPar.TotalTimeUp[0], fsFont_Alarm));
                        datatable.AddCell(new Paragraph(RcPar.AlarmEventUp[0].ToString(),fsFont_Alarm));
                        datatable.AddCell(new Paragraph(RcPar.AlarmStatusUp[0], fsFont_Alarm));

                        // This row sits between the upper and lower limits and uses the grey
                        // record font. Its five 2-column cells fill the 10 columns.
                        datatable.AddCell(new Paragraph(Language.LNG_SZ + ":", fsRecord));
                        datatable.AddCell(new Paragraph(Language.LNG_Unlimited, fsRecord));
                        // ReasonableTime is shown as stored text in the third pair of columns,
                        // under the total-time caption. LNG_Unlimited sits under the delay
                        // caption.
                        datatable.AddCell(new Paragraph(RcPar.ReasonableTime, fsRecord));
                        datatable.AddCell(new Paragraph(string.Empty, fsRecord));
                        datatable.AddCell(new Paragraph(string.Empty, fsRecord));


                        // Lower-limit rows use blue instead of red when their status is not OK.
                        // Like Up1, Below1 has no unset check here and always gets a full row.
                        if (RcPar.AlarmStatusDown[0] == Language.LNG_OK)
                            fsFont_Alarm = fsFont_Time;
                        else
                            fsFont_Alarm = fsBlue;
                        datatable.AddCell(new Paragraph(Language.LNG_Below1 + Language.LNG_LBelow + "  " + RcPar.DownLimitT[0] + RcPar.TemType, fsFont_Alarm));
                        datatable.DefaultCell.Colspan = 1;
                        datatable.AddCell(new Paragraph((RcPar.DownDelayAlarmT[0] / 3600) + "h " + (RcPar.DownDelayAlarmT[0] % 3600 / 60) + "m " + (RcPar.DownDelayAlarmT[0] % 3600 % 60) + "s", fsFont_Alarm));
                        datatable.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeDownTText[0]) + ")", fsFont_Alarm));
                        datatable.DefaultCell.Colspan =2;
                        datatable.AddCell(new Paragraph(RcPar.TotalTimeDown[0], fsFont_Alarm));
                        datatable.AddCell(new Paragraph(RcPar.AlarmEventDown[0].ToString(), fsFont_Alarm));
                        datatable.AddCell(new Paragraph(RcPar.AlarmStatusDown[0], fsFont_Alarm));
                        // Below2 is tested against -300, the unset marker for lower limits,
                        // mirroring the 300 test used for upper limits.
                        if (RcPar.DownLimitT[1] == -300f)
                        {
                            fsFont_Alarm = fsFont_Time;
                            datatable.AddCell(new Paragraph(Language.LNG_Below2, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusDown[1] == Language.LNG_OK)
                                fsFont_Alarm = fsFont_Time;
                            else
                                fsFont_Alarm = fsBlue;
                            datatable.AddCell(new Paragraph(Language.LNG_Below2 + Language.LNG_LBelow + "  " + RcPar.DownLimitT[1] + RcPar.TemType, fsFont_Alarm));
                            datatable.DefaultCell.Colspan = 1;
                            datatable.AddCell(new Paragraph((RcPar.DownDelayAlarmT[1] / 3600) + "h " + (RcPar.DownDelayAlarmT[1] % 3600 / 60) + "m " + (RcPar.DownDelayAlarmT[1] % 3600 % 60) + "s", fsFont_Alarm));
                            datatable.AddCell(new Paragraph("(" + alarmTypeString(RcPar.AlarmTypeDownTText[1]) + ")", fsFont_Alarm));
                            datatable.DefaultCell.Colspan =2;
                            datatable.AddCell(new Paragraph(RcPar.TotalTimeDown[1], fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmEventDown[1].ToString(), fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmStatusDown[1], fsFont_Alarm));
                        }

                        // Humidity limit rows appear only for the two humidity models. Other
                        // models end the alarm table after the temperature rows.
                        if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                        {
                            // This row treats only 300 as the unset value for the upper humidity
                            // limit. In that case it shows just the label and four blank 2-column
                            // cells.
                            if (RcPar.UpLimitH[0] == 300f)
                            {
                                fsFont_Alarm = fsFont_Time;
                                datatable.AddCell(new Paragraph(Language.LNG_UpH, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            }
                            else
                            {
                                if (RcPar.AlarmStatusUpH == Language.LNG_OK)
                                    fsFont_Alarm = fsFont_Time;
                                else
                                    fsFont_Alarm = fsRed;
                                datatable.AddCell(new Paragraph(Language.LNG_UpH + Language.LNG_HOver + "  " + RcPar.UpLimitH[0] + RcPar.HumType, fsFont_Alarm));
                                datatable.DefaultCell.Colspan = 1;
                                // The humidity delay, type, total time, events and status are
                                // single fields rather than array elements, as there is one
                                // humidity limit on each side.
                                datatable.AddCell(new Paragraph((RcPar.DelayAlarmUpH / 3600) + "h " + (RcPar.DelayAlarmUpH % 3600 / 60) + "m " + (RcPar.DelayAlarmUpH % 3600 % 60) + "s", fsFont_Alarm));
                                // A humidity alarm type of 0 means single; any other value is
                                // shown as cumulative.
                                string strAlarmType = RcPar.AlarmUpTypeH == 0 ? Language.LNG_Single : Language.LNG_Cumulative;
                                datatable.AddCell(new Paragraph("(" + alarmTypeString(strAlarmType) + ")", fsFont_Alarm));
                                datatable.DefaultCell.Colspan =2;
                                datatable.AddCell(new Paragraph(RcPar.TotalTimeUpH, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(RcPar.AlarmEventUpH.ToString(), fsFont_Alarm));
                                datatable.AddCell(new Paragraph(RcPar.AlarmStatusUpH, fsFont_Alarm));
                            }
                            // The humidity SZ row mirrors the temperature one and shows
                            // ReasonableTimeH between the upper and lower humidity rows, again in
                            // grey.
                            datatable.AddCell(new Paragraph(Language.LNG_SZ + ":", fsRecord));
                            datatable.AddCell(new Paragraph(Language.LNG_Unlimited, fsRecord));
                            datatable.AddCell(new Paragraph(RcPar.ReasonableTimeH, fsRecord));
                            datatable.AddCell(new Paragraph(string.Empty, fsRecord));
                            datatable.AddCell(new Paragraph(string.Empty, fsRecord));

                            // As with temperature, -300 marks an unset lower humidity limit and
                            // leaves only the label and four blank cells.
                            if (RcPar.DownLimitH[0] == -300f)
                            {
                                fsFont_Alarm = fsFont_Time;
                                datatable.AddCell(new Paragraph(Language.LNG_BelowH, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(string.Empty, fsFont_Alarm));
                            }
                            else
                            {
                                if (RcPar.AlarmStatusDownH == Language.LNG_OK)
                                    fsFont_Alarm = fsFont_Time;
                                else
                                    fsFont_Alarm = fsBlue;
                                datatable.AddCell(new Paragraph(Language.LNG_BelowH + Language.LNG_LBelow + "  " + RcPar.DownLimitH[0] + RcPar.HumType, fsFont_Alarm));
                                datatable.DefaultCell.Colspan = 1;
                                datatable.AddCell(new Paragraph((RcPar.DelayAlarmDownH / 3600) + "h " + (RcPar.DelayAlarmDownH % 3600 / 60) + "m " + (RcPar.DelayAlarmDownH % 3600 % 60) + "s", fsFont_Alarm));
                                string strAlarmType = RcPar.AlarmDownTypeH == 0 ? Language.LNG_Single : Language.LNG_Cumulative;
                                datatable.AddCell(new Paragraph("(" + alarmTypeString(strAlarmType) + ")", fsFont_Alarm));
                                datatable.DefaultCell.Colspan =2;
                                datatable.AddCell(new Paragraph(RcPar.TotalTimeDownH, fsFont_Alarm));
                                datatable.AddCell(new Paragraph(RcPar.AlarmEventDownH.ToString(), fsFont_Alarm));
                                datatable.AddCell(new Paragraph(RcPar.AlarmStatusDownH, fsFont_Alarm));
                            }
                        }
                    }
                    else if (RcPar.AlarmModeTText.Trim() == Language.LNG_SingleAlarm)
                    {
                        // Single-alarm mode keeps colspan 2 for every cell, so the delay and alarm
                        // type are combined into one cell to keep five cells per row.
                        if (RcPar.UpLimitT[0] == 300f)
                        {
                            datatable.AddCell(new Paragraph(Language.LNG_Up1, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusUp[0] == Language.LNG_OK)
                                fsFont_Alarm = fsFont_Time;
                            else
                                fsFont_Alarm = fsRed;
                            datatable.AddCell(new Paragraph(Language.LNG_Up1 + Language.LNG_HOver + "  " + RcPar.UpLimitT[0] + RcPar.TemType, fsFont_Alarm));
                            // The delay text and the bracketed alarm type share one 2-column cell.
                            // For example, a delay of 600 seconds gives "0h 10m 0s", followed
                            // directly by the bracket with no space.
                            datatable.AddCell(new Paragraph((RcPar.UpDelayAlarmT[0] / 3600) + "h " + (RcPar.UpDelayAlarmT[0] % 3600 / 60) + "m " + (RcPar.UpDelayAlarmT[0] % 3600 % 60) + "s" + "(" + alarmTypeString(RcPar.AlarmTypeUpTText[0]) + ")", fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.TotalTimeUp[0], fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmEventUp[0].ToString(), fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.AlarmStatusUp[0], fsFont_Alarm));
                        }
                        // This blank 10-column row takes the place of the SZ row used in
                        // multiple-alarm mode, so the lower limit lines up on the same row.
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));

                        // The lower row mirrors the upper one, with -300 as the unset marker and
                        // blue as the alarm colour.
                        if (RcPar.DownLimitT[0] == -300f)
                        {
                            datatable.AddCell(new Paragraph(Language.LNG_Below1, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                            datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        }
                        else
                        {
                            if (RcPar.AlarmStatusDown[0] == Language.LNG_OK)
                                fsFont_Alarm = fsFont_Time;
                            else
                                fsFont_Alarm = fsBlue;
                            datatable.AddCell(new Paragraph(Language.LNG_Below1 + Language.LNG_LBelow + "  " + RcPar.DownLimitT[0] + RcPar.TemType, fsFont_Alarm));
                            datatable.AddCell(new Paragraph((RcPar.DownDelayAlarmT[0] / 3600) + "h " + (RcPar.DownDelayAlarmT[0] % 3600 / 60) + "m " + (RcPar.DownDelayAlarmT[0] % 3600 % 60) + "s" + "(" + alarmTypeString(RcPar.AlarmTypeDownTText[0]) + ")", fsFont_Alarm));
                            datatable.AddCell(new Paragraph(RcPar.TotalTimeDown[0], fsFont_Alarm));//已报警时间
                            datatable.AddCell(new Paragraph(RcPar.AlarmEventDown[0].ToString(), fsFont_Alarm));//累计报警
                            datatable.AddCell(new Paragraph(RcPar.AlarmStatusDown[0], fsFont_Alarm));
                        }
                    }
                    else
                    {
                        // In no-alarm mode the label takes 1 column and a blank cell takes 9,
                        // followed by five full-width blank rows to keep the section height.
                        datatable.DefaultCell.Colspan = 1;
                        datatable.AddCell(new Paragraph(Language.LNG_NoAlarm, fsFont_Time));
                        datatable.DefaultCell.Colspan = 9;
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.DefaultCell.Colspan = 10;
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_Time));
                    }

                    // After the alarm section, a colspan-10 blank row and the grey LNG_LogSummary
                    // title start the summary. The background goes back to white for its rows.
                    datatable.DefaultCell.Colspan = 10;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.BackgroundColor = new BaseColor(155, 155, 155);
                    datatable.AddCell(new Paragraph(Language.LNG_LogSummary, fsFont));
                    datatable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 255);

                    // The summary lays out 2-column labels and 3-column values, two pairs per row.
                    // A temperature or humidity figure sits on the left and a time, count or
                    // trigger value on the right.
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_HighestTem+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // A null dtStart means the whole recording is summarised using the Record_
                    // values. Otherwise the DT_ values are used, which hold the selected time
                    // range.
                    if (FrmQuery.dtStart == null)
                    {
                        // A maximum of -300 or a minimum of 300 means no reading was found, and
                        // "--" is shown instead.
                        if (RcPar.Record_MaxT == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            // ToString("0.0") rounds to one decimal, so 23.46 shows as 23.5.
                            // TemUnit is appended straight after the number with no space.
                            datatable.AddCell(new Paragraph(RcPar.Record_MaxT.ToString("0.0") + TemUnit, fsFont_RED1));
                        }
                    }
                    else
                    {
                        if (RcPar.DT_MaxT == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.DT_MaxT.ToString("0.0") + TemUnit, fsFont_RED1));
                        }
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_BeginTime+": ", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // The begin time comes from RecordBeginTime for the whole recording and from
                    // Dt_FirstTime for a selected range. Both use the datetype and timetype
                    // patterns.
                    if (FrmQuery.dtStart == null)
                    {
                        datatable.AddCell(new Paragraph(RcPar.RecordBeginTime.ToString(datetype + " " + timetype), fsFont_RED1));
                    }
                    else
                    {
                        datatable.AddCell(new Paragraph(RcPar.Dt_FirstTime.ToString(datetype + " " + timetype), fsFont_RED1));
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_LowTemp + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        // The minimum uses 300 as its empty marker, the opposite of the -300 used
                        // for the maximum.
                        if (RcPar.Record_MinT == 300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.Record_MinT.ToString("0.0") + TemUnit, fsFont_RED1));
                        }
                    }
                    else
                    {
                        if (RcPar.DT_MinT == 300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.DT_MinT.ToString("0.0") + TemUnit, fsFont_RED1));
                        }
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_EndTime + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // The end time has no range variant, so RecordEndTime is used in both modes. A
                    // fixed marker DateTime leaves the cell blank. Otherwise the actual stop-mode
                    // text follows in brackets.
                    if (RcPar.RecordEndTime == new DateTime(2001, 1, 1, 1, 1, 1))//如果为0就显示空
                        datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    else
                    {
                        datatable.AddCell(new Paragraph(RcPar.RecordEndTime.ToString(datetype + " " + timetype) + "(" + RcPar.StopModeActualText + ")", fsFont_RED1));
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_Average+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        // The temperature average uses 300 as its empty marker, like the minimum.
                        if (RcPar.Record_averageT != 300f)
                        {
                            datatable.AddCell(new Paragraph(RcPar.Record_averageT.ToString("0.0") + TemUnit, fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                    }
                    else
                    {
                        if (RcPar.DT_AverageT != 300f)
                        {
                            datatable.AddCell(new Paragraph(RcPar.DT_AverageT.ToString("0.0") + TemUnit, fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_ElapsedTime+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // For the whole recording, the stored ElapsedTime text is shown as it is, with
                    // no recalculation.
                    if (FrmQuery.dtStart == null)
                        datatable.AddCell(new Paragraph(RcPar.ElapsedTime, fsFont_RED1));
                    else
                    {
                        // For a selected range, the elapsed time is worked out from the first and
                        // last reading times in whole seconds. For example, 90061 seconds of
                        // difference is passed to timeStr.
                        datatable.AddCell(new Paragraph(timeStr(Convert.ToInt32((RcPar.Dt_LastTime - RcPar.Dt_FirstTime).TotalSeconds), false), fsFont_RED1));
                    }
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_MKT+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        // MKT is joined to TemUnit with the value's default ToString, not the
                        // "0.0" format used for the other figures, so the number of decimals shown
                        // follows the stored value.
                        if (RcPar.MKT != 300f)
                        {
                            datatable.AddCell(new Paragraph(RcPar.MKT + TemUnit, fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                    }
                    else
                    {
                        // MKTcalculate is a double, so it is compared with 300d. A value of 300
                        // shows "--".
                        if (RcPar.MKTcalculate != 300d)
                        {
                            datatable.AddCell(new Paragraph(RcPar.MKTcalculate + TemUnit, fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_DataSum+": ", fsFont_RED1));

                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        // ActualNumber counts the whole recording. DT_DataCount counts the
                        // selected range and also sets how many readings the grid below walks
                        // through.
                        datatable.AddCell(new Paragraph(RcPar.ActualNumber.ToString(), fsFont_RED1));
                    }
                    else
                    {
                        datatable.AddCell(new Paragraph(RcPar.DT_DataCount.ToString(), fsFont_RED1));
                    }
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_FirstTiggered+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    // First-triggered values come from index 0 of the upper temperature array and
                    // from the single upper humidity field, the same in both modes. ToString turns
                    // each into text.
                    datatable.AddCell(new Paragraph(RcPar.FirstTiggeredUp[0].ToString(), fsFont_RED1));

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_FirstTiggeredH+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(RcPar.FirstTiggeredUpH.ToString(), fsFont_RED1));

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_HighestH + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        // For humidity, -300 is used as the empty marker for the maximum, minimum
                        // and average alike.
                        if (RcPar.Record_maxH == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.Record_maxH.ToString("0.0") + HumUnit, fsFont_RED1));
                        }
                    }
                    else
                    {
                        if (RcPar.DT_MaxH == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.DT_MaxH.ToString("0.0") + HumUnit, fsFont_RED1));
                        }
                    }

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_LowH + ":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        if (RcPar.Record_minH == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.Record_minH.ToString("0.0") + HumUnit, fsFont_RED1));
                        }
                    }
                    else
                    {
                        if (RcPar.DT_MinH == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.DT_MinH.ToString("0.0") + HumUnit, fsFont_RED1));
                        }
                    }


                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_AverageH+":", fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    if (FrmQuery.dtStart == null)
                    {
                        if (RcPar.Record_averageH == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.Record_averageH.ToString("0.0") + HumUnit, fsFont_RED1));
                        }
                    }
                    else
                    {
                        if (RcPar.DT_AverageH == -300f)
                        {
                            datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        }
                        else
                        {
                            datatable.AddCell(new Paragraph(RcPar.DT_AverageH.ToString("0.0") + HumUnit, fsFont_RED1));
                        }
                    }

                    // These blank cells complete the last summary row to 10 columns: 2+3+2+3+5 =
                    // 20, which is two full rows.
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));

                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 3;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 5;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));

                    // The default cell height and padding apply to cells added as text. Cells
                    // built here set their own height and padding.
                    datatable_fine.DefaultCell.FixedHeight = 7.8f;
                    datatable_fine.DefaultCell.Padding = 0;
                    // Builds the header row as six repeats of the three-column group. The border
                    // masks use iTextSharp's values (top 1, bottom 2, left 4, right 8): 7 is top,
                    // bottom and left; 3 is top and bottom; 11 is top, bottom and right. Together
                    // they box each group.
                    for (i = 1; i <= 18; i++)
                    {
                        // i % 3 maps the 18 header positions onto the group columns: positions 1,
                        // 4, 7… get Time, 2, 5, 8… get the temperature unit, and 3, 6, 9…
                        // (remainder 0) get the humidity unit.
                        if (i % 3 == 1)
                        {
                            // The caption cells show RcPar.TemType and RcPar.HumType, the same
                            // unit text that is appended to the limits in the alarm table.
                            pdfCell = new PdfPCell(new Paragraph(Language.LNG_Time, fsFont_Time));
                            pdfCell.Padding = 0.5f;
                            pdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                            pdfCell.FixedHeight = 7.7f;
                            pdfCell.Border =  7;
                            datatable_fine.AddCell(pdfCell);

                        }
                        else if (i % 3 == 2)
                        {
                            pdfCell = new PdfPCell(new Paragraph(RcPar.TemType, fsFont_Time));
                            pdfCell.Padding = 0.5f;
                            pdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                            pdfCell.FixedHeight = 7.7f;
                            pdfCell.Border =  3;
                            datatable_fine.AddCell(pdfCell);
                        }
                        else
                        {
                            pdfCell = new PdfPCell(new Paragraph(RcPar.HumType, fsFont_Time));
                            pdfCell.Padding = 0.5f;
                            pdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                            pdfCell.FixedHeight = 7.7f;
                            pdfCell.Border = 11;
                            datatable_fine.AddCell(pdfCell);
                        }
                    }

                    // Repeats the Time / temperature / humidity header row at the top of every
                    // page the grid spills onto.
                    datatable_fine.HeaderRows = 1;
                    // With 100 rows of fixed height 7.7 plus one header row, the grid is 101 × 7.7
                    // = 777.7 points tall. That fits inside the 782 points an A4 page leaves
                    // between the 30-point top and bottom margins, so each block of 600 stays on
                    // one page. Raising LineNum or the cell heights would split a block across
                    // pages.
                    int LineNum = 100;
                    // A is the index of the last row in a block, 99. The border choices test yy
                    // against 0 and A so that each block's box closes at its top and bottom.
                    int A = LineNum - 1;
                    // B numbers the six three-column groups across the page, 1 to 6.
                    int B;

                    //每页6列，每列100行
                    for (i = 0; i < RcPar.DT_DataCount; i += 6 * LineNum)
                    {
                        // i advances by 600 per block, so blocks start at readings 0, 600 and
                        // 1200. Example: 1250 readings make three blocks, and the last one fills
                        // readings 1200 to 1249 in the top 50 rows of its first group, with filler
                        // elsewhere. With no readings the loop never runs, and the grid holds only
                        // its caption row.
                        for (yy = 0; yy <= A; yy++)
                        {
                            // Cells enter the table row by row, but the index i + yy + 100(B-1)
                            // runs down each group first, so row yy holds readings yy, yy+100, …
                            // yy+500 of the block. Example: i = 600, yy = 5, B = 3 gives reading
                            // 805.
                            for (B = 1; B <= 6; B++)
                            {
                                // When the last block is only partly filled, the slots past
                                // DT_DataCount still get blank cells (the else branch). This keeps
                                // each row at 18 cells and the column borders closed.
                                if (i + yy + LineNum * (B - 1) < RcPar.DT_DataCount)
                                {
                                    // Readings equal to any of the configured special temperature
                                    // values, or marked as paused, are greyed out. They are never
                                    // coloured against the alarm limits.
                                    if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.ErrorTempNegative | (float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.USBTemp | (float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.LOW)
                                    {
                                        // Each Temp value is unboxed with a (float) cast, so the
                                        // column must hold floats. Any other stored type throws
                                        // InvalidCastException, and the export ends in the catch
                                        // block. The single | evaluates all three comparisons and
                                        // gives the same result as ||.
                                        fsReading = fsRecord;
                                    }
                                    else if ((bool)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Pause"])
                                    {
                                        // Pause and Mark are unboxed as bool, so those columns
                                        // must hold booleans. A paused reading is greyed here even
                                        // when its temperature is normal.
                                        fsReading = fsRecord;
                                    }
                                    else
                                    {
                                        // This test compares the mode text without Trim. Readings
                                        // keep the neutral font through this branch only when the
                                        // text equals LNG_NoAlarm exactly.
                                        if (RcPar.AlarmModeTText == Language.LNG_NoAlarm)
                                        {
                                            fsReading = fsFont_Time;
                                        }
                                        else
                                        {
                                            // Only the first upper and lower temperature limits
                                            // colour the readings, even in multiple-alarm mode.
                                            // Temperature is checked before humidity, so a reading
                                            // that breaks both is coloured by temperature.
                                            if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] > RcPar.UpLimitT[0])
                                            {
                                                // The comparisons are strict. For example, with
                                                // UpLimitT[0] at 8 and DownLimitT[0] at 2, a reading
                                                // of 8.5 is red, 1.9 is blue and 8 itself stays
                                                // neutral.
                                                fsReading = fsRed;
                                            }
                                            else if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] < RcPar.DownLimitT[0])
                                            {
                                                fsReading = fsBlue;
                                            }
                                            else
                                            {
                                                // Humidity colouring applies only to the two
                                                // humidity models, and only when the temperature is
                                                // within both limits.
                                                if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                                                {
                                                    if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Hum"] > RcPar.UpLimitH[0])
                                                    {
                                                        fsReading = fsRed;
                                                    }
                                                    else if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Hum"] < RcPar.DownLimitH[0])
                                                    {
                                                        fsReading = fsBlue;
                                                    }
                                                    else
                                                    {
                                                        fsReading = fsFont_Time;
                                                    }
                                                }
                                                else
                                                {
                                                    fsReading = fsFont_Time;
                                                }
                                            }
                                        }
                                    }

                                    // This runs after the alarm colouring, so a marked reading
                                    // always shows in the marker colour whatever its alarm state.
                                    if ((bool)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Mark"] )
                                    {
                                        fsReading = fsMarked;
                                    }

                                    // The first reading has no predecessor, so its own time is
                                    // passed in as the previous time. Every other reading passes
                                    // the time of the row before it.
                                    if (i + yy + LineNum * (B - 1) == 0)
                                    {
                                        // A reading at the LOW value replaces its time with
                                        // LNG_LOWBA, so that reading's own time is not shown.
                                        if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.LOW)
                                        {
                                            timeText = Language.LNG_LOWBA;
                                        }
                                        else
                                        {
                                            timeText = cellTimeStr(RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Time"].ToString(), i + yy + LineNum * (B - 1), RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Time"].ToString());
                                        }
                                    }
                                    else
                                    {
                                        if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.LOW)
                                        {
                                            timeText = Language.LNG_LOWBA;
                                        }
                                        else
                                        {
                                            // The previous time is read from the row at index
                                            // minus one. That row may sit in another group column
                                            // or an earlier block, so the lookup follows reading
                                            // order rather than table layout.
                                            timeText = cellTimeStr(RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Time"].ToString(), i + yy + LineNum * (B - 1), RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1) - 1]["Time"].ToString());
                                        }
                                    }

                                    // The time cell is right-aligned, with 0.5 points of padding
                                    // and a 7.7-point fixed height, slightly below the 7.8 default
                                    // set for text cells.
                                    pdfCell = new PdfPCell(new Paragraph(timeText, fsReading));
                                    pdfCell.Padding = 0.5f;
                                    pdfCell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                                    pdfCell.FixedHeight = 7.7f;
                                    // Time cells form the left edge of a group: 5 is top and left
                                    // on the first row, 6 is bottom and left on the last row, and
                                    // 4 is left only on the rows between.
                                    if (yy == 0)
                                    {
                                        pdfCell.Border = 5;

                                    }
                                    else if (yy == A)
                                    {
                                        pdfCell.Border = 6;

                                    }
                                    else
                                    {
                                        pdfCell.Border =  4;
                                    }

                                    datatable_fine.AddCell(pdfCell);

                                    // The time text is reset here so it cannot carry into the next
                                    // reading's cells.
                                    timeText = string.Empty;
                                    // Pause is tested before the special temperature values, so a
                                    // paused reading shows the pause text even when its
                                    // temperature matches one of them.
                                    if ((bool)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Pause"])
                                    {
                                        // The three leading spaces indent each value from the left
                                        // edge of its cell.
                                        pdfCell = new PdfPCell(new Paragraph("   " + Language.LNG_Pause, fsReading));
                                    }
                                    else
                                    {
                                        if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.USBTemp)
                                        {
                                            pdfCell = new PdfPCell(new Paragraph("   " + Language.LNG_USB, fsReading));
                                        }
                                        else if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.LOW)
                                        {
                                            // A LOW reading leaves the temperature cell blank,
                                            // matching the LNG_LOWBA text in its time cell.
                                            pdfCell = new PdfPCell(new Paragraph("   " , fsReading));
                                        }
                                        else if ((float)RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"] == Settings.Default.ErrorTempNegative)
                                        {
                                            pdfCell = new PdfPCell(new Paragraph("   " + Language.LNG_NC, fsReading));
                                        }
                                        else
                                        {
                                            // A normal temperature uses the stored value's default
                                            // ToString, with no fixed decimal format.
                                            pdfCell = new PdfPCell(new Paragraph("   " + RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Temp"].ToString(), fsReading));
                                        }
                                    }
                                    // Temperature cells carry only the top or bottom edge, so the
                                    // group's box stays closed on its first and last rows.
                                    if (yy == 0)
                                    {
                                        pdfCell.Border = iTextSharp.text.Rectangle.TOP_BORDER;
                                    }
                                    else if (yy == A)
                                    {
                                        pdfCell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                                    }
                                    else
                                    {
                                        pdfCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                                    }
                                    pdfCell.Padding = 0.5f;
                                    // The temperature text is left-aligned after its three-space
                                    // indent.
                                    pdfCell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                                    pdfCell.FixedHeight = 7.7f;
                                    datatable_fine.AddCell(pdfCell);
                                    // Only the RC-51H and MSL-51H models record humidity. Other
                                    // models show the NA text in the humidity column.
                                    if (RcPar.Model == "RC-51H" || RcPar.Model == "MSL-51H")
                                    {
                                        // For the humidity models, the Hum value is written with
                                        // its default ToString. Unlike Temp, it is not cast, so
                                        // its stored type does not matter here.
                                        pdfCell = new PdfPCell(new Paragraph("   " + RcPar.RecordDT.Rows[i + yy + LineNum * (B - 1)]["Hum"].ToString(), fsReading));
                                    }
                                    else
                                    {
                                        pdfCell = new PdfPCell(new Paragraph("   " + Language.LNG_NA, fsReading));
                                    }
                                    pdfCell.Padding = 0.5f;
                                    // Humidity cells form the right edge: 9 is top and right, 10
                                    // is bottom and right, and 8 is right only.
                                    if (yy == 0)
                                    {
                                        pdfCell.Border =  9;
                                    }
                                    else if (yy == A)
                                    {
                                        pdfCell.Border = 10;
                                    }
                                    else
                                    {
                                        pdfCell.Border =  8;
                                    }

                                    datatable_fine.AddCell(pdfCell);

                                }
                                else
                                {
                                    // Filler cells copy the same edge pattern. Position 0 takes
                                    // the left edge and position 2 the right edge, so an empty
                                    // slot still draws the group outline. chartY must stay 3,
                                    // matching the three columns of a group.
                                    for (temp = 0; temp < chartY; temp++)
                                    {
                                        // Filler cells hold empty text in the neutral font, with
                                        // the same fixed height as data cells, so partly filled
                                        // blocks keep even row heights.
                                        pdfCell = new PdfPCell(new Paragraph(string.Empty, fsFont_Time));
                                        pdfCell.FixedHeight = 7.7f;
                                        pdfCell.Padding = 0.5f;
                                        if (yy == 0)
                                        {
                                            if ((temp) == 0)
                                            {
                                                // Border flags combine by OR. LEFT_BORDER |
                                                // TOP_BORDER is 4 | 1 = 5, the same mask a real time
                                                // cell uses on the top row.
                                                pdfCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER | iTextSharp.text.Rectangle.TOP_BORDER;
                                            }
                                            else if ((temp) == 2)
                                            {
                                                pdfCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER | iTextSharp.text.Rectangle.TOP_BORDER;
                                            }
                                            else
                                            {
                                                pdfCell.Border = iTextSharp.text.Rectangle.TOP_BORDER;
                                            }
                                        }
                                        else if (yy == A)
                                        {
                                            if ((temp) == 0)
                                            {
                                                // Bottom-row fillers use BOTTOM_BORDER, 2, where the
                                                // top-row fillers use TOP_BORDER, so LEFT_BORDER |
                                                // BOTTOM_BORDER gives 6.
                                                pdfCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER | iTextSharp.text.Rectangle.BOTTOM_BORDER;
                                            }
                                            else if ((temp) == 2)
                                            {
                                                pdfCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER | iTextSharp.text.Rectangle.BOTTOM_BORDER;
                                            }
                                            else
                                            {
                                                pdfCell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                                            }
                                        }
                                        else
                                        {
                                            if ((temp) == 0)     
                                            {
                                                // Middle-row fillers keep only the side edges, so
                                                // each group's vertical lines run on down to the
                                                // bottom row.
                                                pdfCell.Border = iTextSharp.text.Rectangle.LEFT_BORDER;
                                            }
                                            else if ((temp) == 2)
                                            {
                                                pdfCell.Border = iTextSharp.text.Rectangle.RIGHT_BORDER;
                                            }
                                            else
                                            {
                                                pdfCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                                            }
                                        }
                                        datatable_fine.AddCell(pdfCell);
                                    }
                                }
                            }                            
                        }
                    }

                    // The chart is placed at a fixed position on the first page. It is added after
                    // the tables, and its position does not move with them.
                    chart.ScaleAbsolute(465, 300);
                    // The tables go in order, infotable then datatable, so the header block sits
                    // above the report sections in the page flow.
                    document.Add(infotable);
                    document.Add(datatable);
                    // SetAbsolutePosition measures from the bottom-left corner of the current page
                    // in points. The chart spans x 65 to 530 and y 80 to 380.
                    chart.SetAbsolutePosition(65, 80);
                    document.Add(chart);

                    // The reading grid always starts on a new page, after the summary and the
                    // chart.
                    document.NewPage();

                    document.Add(datatable_fine);
                }
                else
                {
                    // The statistics layout has no section titles. Spacer cells and the Time and
                    // Number captions head the rows for the highest, lowest and average
                    // temperature.
                    datatable.DefaultCell.HorizontalAlignment = 0;
                    datatable.DefaultCell.Colspan = 8;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont));
                    datatable.AddCell(new Paragraph(string.Empty, fsFont));
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont));
                    datatable.AddCell(new Paragraph(string.Empty, fsFont));
                    datatable.AddCell(new Paragraph(Language.LNG_Time, fsFont));
                    datatable.AddCell(new Paragraph(Language.LNG_Number, fsFont));
                    datatable.DefaultCell.Colspan = 8;
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    // Each statistics row starts with a 2-column label, followed by the value, the
                    // time it was seen and the statistical serial text.
                    datatable.AddCell(new Paragraph(Language.LNG_HighestTem, fsFont_RED1));
                    // In the statistics layout, a maximum of -300 or a minimum of 300 means there
                    // is no data. "--" then fills the value, time and serial cells.
                    if (statistical_Y_MaxVT == -300f)
                    {
                        // In the no-data branch the colspan stays 2, so the label, three dashes
                        // and the trailing blank make five 2-column cells, 10 in all.
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                    }
                    else
                    {
                        datatable.AddCell(new Paragraph(statistical_Y_MaxVT.ToString("0.0") + TemUnit, fsFont_RED1));
                        datatable.AddCell(new Paragraph(statisticalMaxTimeT.ToString(datetype + " " + timetype), fsFont_RED1));
                        // The serial cell spans 3 columns and the blank cell that follows inherits
                        // that span, so the row is 2+2+2+3+3 wide.
                        datatable.DefaultCell.Colspan = 3;
                        datatable.AddCell(new Paragraph(statisticalMaxSerialT, fsFont_RED1));
                    }
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    // Colspan must go back to 2 here because the data branch above left it at 3.
                    datatable.DefaultCell.Colspan = 2;
                    datatable.AddCell(new Paragraph(Language.LNG_LowTemp, fsFont_RED1));
                    if (statistical_Y_MinVT == 300f)
                    {
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                    }
                    else
                    {
                        datatable.AddCell(new Paragraph(statistical_Y_MinVT.ToString("0.0") + TemUnit, fsFont_RED1));
                        datatable.AddCell(new Paragraph(statisticalMinTimeT.ToString(datetype + " " + timetype), fsFont_RED1));
                        datatable.DefaultCell.Colspan = 3;
                        datatable.AddCell(new Paragraph(statisticalMinSerialT, fsFont_RED1));
                    }
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.DefaultCell.Colspan = 2;
                    // The average row has no time or serial. After the label and value, three
                    // blank 2-column cells complete it: 2+2+2+2+2 = 10.
                    datatable.AddCell(new Paragraph(Language.LNG_Average, fsFont_RED1));
                    // The average also falls back to "--" when it is NaN, which happens when it is
                    // computed over zero readings.
                    if (statisticalAverageVT == 300f | float.IsNaN(statisticalAverageVT))
                    {
                        datatable.AddCell(new Paragraph("--", fsFont_RED1));
                    }
                    else
                    {
                        datatable.AddCell(new Paragraph(statisticalAverageVT.ToString("0.0") + TemUnit, fsFont_RED1));
                    }
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));
                    datatable.AddCell(new Paragraph(string.Empty, fsFont_RED1));

                    chart.ScaleAbsolute(465, 300);
                    document.Add(infotable);
                    document.Add(datatable);
                    // In this layout the chart sits 20 points higher than in the single-device
                    // layout, spanning y 100 to 400.
                    chart.SetAbsolutePosition(65, 100);
                    document.Add(chart);
                }
                // Closing the document writes the PDF; the file is closed here, since the writer
                // leaves it open. The success message is shown only after every step has
                // completed without throwing an exception.
                document.Close();
                pdfStream.Close();
                // The path in the message comes from savePath in the class's shared state.
                MessageBox.Show(Language.LNG_SaveSucess1 + " " + savePath + " " + Language.LNG_Success);
                return true;

            }
            catch (Exception error)
            {
                // Any exception from font, image, file or table work ends up here. The output file
                // is closed, the message box is shown and the method returns false.
                if (pdfStream != null)
                    pdfStream.Close();
                // The error text joins "PDF", the localized error wording and the exception
                // message with no separators between them.
                MessageBox.Show("PDF"+Language.LNG_ExportError + error.Message);
                return false;
            }
        }

    }
}
