/*
 * Integration tests for the data layer, run against the real database. Runs built in memory are
 * saved through Communal and read back from the parameter table and each run's record table, and
 * FrmQuery is driven through its controls. Modal forms are never left open: TestEnv.OnModal
 * records each one's type and closes it, TestEnv.Answer gives the reply to confirmation prompts,
 * and TestEnv.Messages keeps the texts shown. The constructor resets statics shared between tests,
 * such as the query range. Expected times are written as Begin plus minutes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ecfg;
using iTextSharp.text.pdf;
using NPOI.HSSF.UserModel;
using Xunit;

namespace RC.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// Start of every built run; record i of Run is stamped Begin plus i minutes.
        /// </summary>
        static readonly DateTime Begin = new DateTime(2024, 5, 7, 13, 0, 0);
        /// <summary>
        /// Types of the modal forms opened during one test, in order. xUnit makes a new instance
        /// for each test, so the list starts empty each time.
        /// </summary>
        readonly List<Type> shown = new List<Type>();

        public DataLayerTests()
        {
            TestEnv.Init();
            // Each modal form is recorded and closed at once, so ShowDialog returns and no test
            // waits on a window.
            TestEnv.OnModal = f => { shown.Add(f.GetType()); f.Close(); };
            // The query range is static: the query window sets it and tests set it before
            // ComputePar, so one test's range must not reach the next.
            FrmQuery.dtStart = null;
            FrmQuery.dtEnd = null;
            // The connection is shared and opened only when closed; the test requires ConnDataBase
            // to return 0 when it does open it.
            if (Communal.CEConn.State != ConnectionState.Open)
                Assert.Equal(0, Communal.ConnDataBase());
        }

        /// <summary>A run as the upload builds it (Comm.CreateTable's columns), one record a minute.</summary>
        static RCParameter Run(string serial, params float[] temps)
        {
            var dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Time", typeof(DateTime));
            dt.Columns.Add("Temp", typeof(float));
            dt.Columns.Add("Hum", typeof(float));
            dt.Columns.Add("Mark", typeof(bool));
            dt.Columns.Add("Pause", typeof(bool));
            dt.Columns.Add("Stop", typeof(bool));
            // Row i gets Id i+1, time Begin+i minutes, the given temperature, humidity 50+i and a
            // mark only on the second record. Run("S1", 20.5f, 35f, 21.25f) thus gives marks
            // false, true, false and humidities 50, 51, 52.
            for (int i = 0; i < temps.Length; i++)
                dt.Rows.Add(i + 1, Begin.AddMinutes(i), temps[i], 50f + i, i == 1, false, false);
            var p = new RCParameter
            {
                Model = "RC-51", SerialNum = serial, TravelNum = "7", TravelDSC = "trip", ChannelType = "T", TemType = "°C",
                StopModeSet = new[] { 0, 1, 1 }, Interval = 60, RecordBeginTime = Begin, ActualNumber = temps.Length,
                UpLimitT = new[] { 30f, 40f, 50f }, DownLimitT = new[] { 0f, -10f, -20f }, RecordDT = dt
            };
            // The highest temperature, e.g. 35 for 20.5, 35, 21.25. Max throws on an empty array,
            // so every run needs at least one temperature.
            p.Record_MaxT = temps.Max();
            return p;
        }

        /// <summary>Saves as the main window does; an independent-mode run under its own name (serial_trip_X1).</summary>
        static bool Save(RCParameter p, bool independent = false)
        {
            // The save methods take only a name, so the run is put in DicInformation under key 0
            // with nothing else beside it.
            Communal.DicInformation.Clear();
            Communal.DicInformation.Add(0, p);
            // The name is serial_travel, e.g. S1_7, which is both the record table's name and the
            // DataName of the parameter row.
            string name = p.SerialNum + "_" + p.TravelNum;
            return independent ? Communal.ManualSave_2(name + "_X1") : Communal.ManualSave(name);
        }

        static DataTable Read(string sql)
        {
            var dt = new DataTable();
            Communal.ReadDT_ADP(sql, dt);
            return dt;
        }

        static DataRow Stored(string name)
        {
            // SingleOrDefault gives null when no parameter row has the name and throws when two
            // do, so a duplicate row fails the test.
            return Communal.parameterDT.Select("DataName='" + name + "'").SingleOrDefault();
        }

        [Fact]
        public void SavedDataSetComesBackWithItsRecordsAndParameters()
        {
            Save(Run("S1", 20.5f, 35f, 21.25f));

            // Exactly one modal form, the success notice, means no confirmation or error was shown
            // for a new name.
            Assert.Equal(new[] { typeof(FrmUpSucess) }, shown);
            DataRow par = Stored("S1_7");
            // Trim allows for padding on the stored model text.
            Assert.Equal("RC-51", par["Model"].ToString().Trim());
            // StopModeSet {0,1,1} from Run is stored as the digits 011, and MaxT below is 35, the
            // highest of the three temperatures.
            Assert.Equal("011", par["StopMode"].ToString());
            Assert.Equal("N/A", par["ReasonableTimeH"].ToString());
            Assert.Equal(Begin, (DateTime)par["RecordBeginTime"]);
            Assert.Equal(35f, (float)par["MaxT"]);
            Assert.Equal(3, (int)par["ActualNumber"]);
            // The records live in a table named after the set, bracketed in SQL.
            DataTable rec = Read("select * from [S1_7] order by time");
            Assert.Equal(new[] { 20.5f, 35f, 21.25f }, rec.Rows.Cast<DataRow>().Select(r => (float)r["Temp"]));
            Assert.Equal(Begin.AddMinutes(2), (DateTime)rec.Rows[2]["Time"]);
            Assert.Equal(new[] { false, true, false }, rec.Rows.Cast<DataRow>().Select(r => (bool)r["Mark"]));
        }

        [Fact]
        public void TimeRangeQueryWithCultureFormattedDatesSelectsTheRecordsInside()
        {
            Save(Run("S2", 1f, 2f, 3f, 4f));
            // Records are at Begin+0..3 minutes with temperatures 1..4. BETWEEN is inclusive, so
            // minutes 1 and 2 give temperatures 2 and 3, which holds only if the stored times
            // compare correctly with the culture-formatted text.
            DateTime? start = Begin.AddMinutes(1), end = Begin.AddMinutes(2);

            // As the main window builds it (FrmMain1.QueryAndPolling.cs): the dates in the current culture's text.
            DataTable rec = Read("select * from [S2_7] where time between '" + start + "' and '" + end + "' order by time");

            Assert.Equal(new[] { 2f, 3f }, rec.Rows.Cast<DataRow>().Select(r => (float)r["Temp"]));
        }

        [Fact]
        public void SavingTheSameRunWithMoreRecordsAppendsThemAfterConfirmation()
        {
            // The stored set has two records and the newer run four, with the same start and name,
            // so the second save asks before writing.
            RCParameter p = Run("S3", 1f, 2f);
            Save(p);
            RCParameter more = Run("S3", 1f, 2f, 3f, 4f);
            // Declining must leave the stored two records as they were.
            TestEnv.Answer = DialogResult.No;
            Save(more);
            Assert.Equal(2, Read("select * from [S3_7]").Rows.Count);

            TestEnv.Answer = DialogResult.Yes;
            // Accepting must add only records 3 and 4. The ordered read expects 1, 2, 3, 4 with no
            // repeat of the first two, and the parameter row's count becomes 4.
            Save(more);

            // The last prompt names the set between the two parts of the coverage note.
            Assert.Equal(Language.LNG_DataCoverageNote1 + "S3_7" + Language.LNG_DataCoverageNote2, TestEnv.Messages.Last());
            Assert.Equal(new[] { 1f, 2f, 3f, 4f }, Read("select * from [S3_7] order by time").Rows.Cast<DataRow>().Select(r => (float)r["Temp"]));
            Assert.Equal(4, (int)Stored("S3_7")["ActualNumber"]);
        }

        [Fact]
        public void SavingAnotherRunUnderTheSameNameReplacesTheStoredOne()
        {
            Save(Run("S4", 1f, 2f, 3f));
            RCParameter other = Run("S4", 7f);
            // A start one day later makes it a different run under the same name S4_7.
            other.RecordBeginTime = Begin.AddDays(1);
            TestEnv.Answer = DialogResult.Yes;

            Save(other);

            // After Yes, both the parameter row and the record table hold only the new run: its
            // start time and its single record 7.
            Assert.Equal(Begin.AddDays(1), (DateTime)Stored("S4_7")["RecordBeginTime"]);
            Assert.Equal(new[] { 7f }, Read("select * from [S4_7]").Rows.Cast<DataRow>().Select(r => (float)r["Temp"]));
        }

        [Fact]
        public void AnIndependentModeRunIsSavedUnderItsOwnName()
        {
            Assert.True(Save(Run("I1", 1f, 2f), true));

            Assert.Equal(new[] { typeof(FrmUpSucess) }, shown);
            // The records go to I1_7_X1, and again the success notice is the only form shown.
            Assert.Equal(new[] { 1f, 2f }, Read("select * from [I1_7_X1] order by time").Rows.Cast<DataRow>().Select(r => (float)r["Temp"]));
        }

        [Fact]
        public void RecordsThatCannotBeWrittenAreReportedAndNotShownAsSaved()
        {
            // Records with a column that the run table lacks: their insert fails.
            RCParameter bad = Run("W1", 1f, 2f);
            bad.RecordDT.Columns.Add("Note", typeof(string));
            // Both save paths are tried with the bad run; their results are not checked, only that
            // nothing of W1_7 stays.
            Save(bad);
            Save(bad, true);
            // A good one-record W2 is stored first, so the failing save below goes through the
            // confirmed-append path.
            Assert.True(Save(Run("W2", 1f)));
            RCParameter more = Run("W2", 1f, 2f);
            more.RecordDT.Columns.Add("Note", typeof(string));
            TestEnv.Answer = DialogResult.Yes;

            Assert.False(Save(more));

            // Only the good W2 save showed the success notice; the three failed saves showed none.
            Assert.Equal(new[] { typeof(FrmUpSucess) }, shown);
            Assert.Null(Stored("W1_7"));
            Assert.Equal(Language.LNG_SaveError, TestEnv.Messages.Last());
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            // Controls.Find searches nested controls too, and Single throws unless exactly one
            // control has the name.
            return (T)f.Controls.Find(name, true).Single();
        }

        static FrmQuery OpenQuery(params string[] tick)
        {
            var f = new FrmQuery();
            // The form is shown first, which raises Load, before the grid rows are ticked.
            f.Show();
            var dgv = Find<DataGridView>(f, "dgv_Data");
            // Column 1 holds the set name and column 0 the tick box. Every row is set, so names
            // not given are unticked.
            foreach (DataGridViewRow row in dgv.Rows)
                row.Cells[0].Value = tick.Contains((string)row.Cells[1].Value);
            return f;
        }

        [Fact]
        public void QueryWindowHandsTheChosenSetsAndRangeToTheMainWindow()
        {
            Save(Run("Q1", 1f));
            Save(Run("Q2", 2f));
            bool selected = false, returned = false;
            FrmQuery f = OpenQuery("Q1_7", "Q2_7");
            f.eventSelectOK += () => selected = true;
            f.eventReturn += () => returned = true;
            Find<CheckBox>(f, "chk_Time").Checked = true;
            Find<DateTimePicker>(f, "dtp_Start").Value = Begin;
            Find<DateTimePicker>(f, "dtp_End").Value = Begin.AddHours(1);

            Find<Button>(f, "btn_OK").PerformClick();

            Assert.True(selected && returned && f.IsDisposed);
            // The chosen names are expected in the order Q2_7, Q1_7, the reverse of the order in
            // which they were saved and ticked.
            Assert.Equal(new[] { "Q2_7", "Q1_7" }, Communal.DataTableSelect.Cast<string>());
            Assert.Equal(Language.LNG_HistoricalRecord, Communal.nowWork);
            // The range entered in the pickers is kept in FrmQuery's static fields for the main
            // window.
            Assert.Equal(Begin, FrmQuery.dtStart);
            Assert.Equal(Begin.AddHours(1), FrmQuery.dtEnd);
        }

        [Fact]
        public void QueryWindowRefusesMixedUnitsMoreThanTenSetsNoneOrARangeWithoutRecords()
        {
            // U1 in °F against U2 in °C gives the mixed-unit case.
            RCParameter f1 = Run("U1", 1f);
            f1.TemType = "°F";
            Save(f1);
            Save(Run("U2", 1f));
            var names = new List<string>();
            // M0_7 to M10_7 make eleven sets, more than the ten the window accepts.
            for (int i = 0; i < 11; i++) { Save(Run("M" + i, 1f)); names.Add("M" + i + "_7"); }
            bool selected = false;

            // Four attempts in order: mixed units, eleven sets, none ticked, and U2_7 alone with a
            // range. Each is expected to add one refusal message, in that order.
            foreach (string[] tick in new[] { new[] { "U1_7", "U2_7" }, names.ToArray(), new string[0], new[] { "U2_7" } })
            {
                FrmQuery f = OpenQuery(tick);
                f.eventSelectOK += () => selected = true;
                // The last asks for the day after the set's records.
                Find<CheckBox>(f, "chk_Time").Checked = tick.Length == 1;
                // The range starts a day after Begin while U2_7's only record is at Begin, so the
                // range holds no record.
                Find<DateTimePicker>(f, "dtp_Start").Value = Begin.AddDays(1);
                Find<DateTimePicker>(f, "dtp_End").Value = Begin.AddDays(2);
                Find<Button>(f, "btn_OK").PerformClick();
                f.Close();
            }

            Assert.False(selected);
            // These are the last four messages; ticking nothing gives the same NoData text as the
            // empty range.
            Assert.Equal(new[] { Language.LNG_DiffentTemUnit, Language.LNG_6Table, Language.LNG_NoData, Language.LNG_NoData }, TestEnv.Messages.Skip(TestEnv.Messages.Count - 4));
        }

        [Fact]
        public void QueryWindowDeletesTheChosenSetAfterConfirmation()
        {
            Save(Run("D1", 1f));
            // Yes answers the deletion prompt whose text is checked below.
            TestEnv.Answer = DialogResult.Yes;
            FrmQuery f = OpenQuery("D1_7");

            Find<Button>(f, "btn_Delete").PerformClick();

            Assert.Equal(Language.LNG_DeleteSureDB, TestEnv.Messages.Last());
            Assert.Null(Stored("D1_7"));
            // Deletion removes the set from the cached parameterDT, the Parameter table and the
            // grid, and drops its record table, so selecting from it throws.
            Assert.Equal(0, Read("select * from Parameter where DataName='D1_7'").Rows.Count);
            Assert.ThrowsAny<Exception>(() => Read("select * from [D1_7]"));
            Assert.DoesNotContain("D1_7", Find<DataGridView>(f, "dgv_Data").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            f.Close();
        }

        [Fact]
        public void RecordsAreDecodedFromTheirPackedBytesAndEmptySlotsSkipped()
        {
            // An 11-byte block sits ahead of four 8-byte record slots at offsets 11, 19, 27 and
            // 35. analysisRecord is given the slot count 4, and the test expects three records
            // back, one slot being skipped as empty.
            var buf = new byte[11 + 4 * 8];
            new byte[] { 0x00, 0x24, 0x98, 0x3A, 0xAD, 0x1F, 0x84, 0x96 }.CopyTo(buf, 11);
            new byte[] { 0xFF, 0, 0, 0, 0, 0, 0, 0 }.CopyTo(buf, 19);
            new byte[] { 0x08, 0xE8, 0x18, 0xFE, 0xB7, 0x0F, 0x3B, 0x00 }.CopyTo(buf, 27);
            new byte[] { 0x07, 0x00, 0x18, 0x00, 0x00, 0x00, 0x00, 0x00 }.CopyTo(buf, 35);

            var list = Communal.analysisRecord(buf, 4);

            Assert.Equal(3, list.Count);
            Assert.Equal(new DateTime(2024, 5, 7, 13, 4, 9), list[0]["Time"]);
            Assert.Equal(25.3f, list[0]["Temp"]);
            Assert.Equal(60.2f, list[0]["Hum"]);
            Assert.Equal(new DateTime(2024, 12, 31, 23, 59, 58), list[1]["Time"]);
            Assert.Equal(-12.5f, list[1]["Temp"]);
            // Mark, Pause and Stop come back as int flags, 0 or 1, not bool, since boxed ints are
            // compared.
            Assert.Equal(new object[] { 0, 0, 0 }, new[] { list[1]["Mark"], list[1]["Pause"], list[1]["Stop"] });
            Assert.Equal(new DateTime(2001, 1, 1, 1, 1, 1), list[2]["Time"]);
            Assert.Equal(new object[] { 1, 1, 1 }, new[] { list[2]["Mark"], list[2]["Pause"], list[2]["Stop"] });
        }

        [Fact]
        public void StatisticsAndAlarmCountsComeFromTheRecords()
        {
            // Six records from Begin to Begin+5 minutes, with humidity 50 to 55.
            RCParameter p = Run("C1", 20f, 35f, 36f, 20f, 35f, -5f);
            p.AlarmModeTValue = 1;
            FrmQuery.dtStart = Begin;

            p.ComputePar(p.RecordDT);

            Assert.Equal(36f, p.DT_MaxT);
            Assert.Equal(-5f, p.DT_MinT);
            // The average is (20+35+36+20+35-5)/6 = 141/6 = 23.5, compared to three decimals.
            Assert.Equal(23.5f, p.DT_AverageT, 3);
            // 36 is the third record, at Begin+2 minutes.
            Assert.Equal(Begin.AddMinutes(2), p.DT_MaxVTime);
            // Above upper limit 30 are 35 and 36, then 35 again: three records in two stretches,
            // expected as 2 events, so an event is a stretch, not a record. None reaches 40, so
            // limit 2 has 0.
            Assert.Equal(2, p.AlarmEventUp[0]);
            Assert.Equal(0, p.AlarmEventUp[1]);
            // Only -5 is below lower limit 0, giving one event.
            Assert.Equal(1, p.AlarmEventDown[0]);
            Assert.Equal(Language.LNG_Alarm, p.AlarmStatusUp[0]);

            // A humidity logger that alarms on humidity only (records 50..55 %RH above 53).
            p.Model = "RC-51H";
            p.AlarmModeTValue = 0;
            p.AlarmModeH = 1;
            p.UpLimitH = new[] { 53f };
            p.ComputePar(p.RecordDT);
            // 54 and 55 are consecutive records above 53, so they make one event.
            Assert.Equal(1, p.AlarmEventUpH);
        }

        /// <summary>The curve picture the reports embed, written as the main window writes tmp.bmp (JPEG).</summary>
        static string Picture()
        {
            // Every call overwrites the same file in the start-up folder.
            string path = Path.Combine(Application.StartupPath, "tmp.bmp");
            using (var b = new Bitmap(40, 30)) b.Save(path, ImageFormat.Jpeg);
            return path;
        }

        [Fact]
        public void ExcelReportHoldsTheDataSetsValues()
        {
            RCParameter p = Run("E1", 12.5f, 31.5f);
            Communal.DicInformation.Clear();
            Communal.DicInformation.Add(0, p);
            Communal.frmDataSelectdDgv = 0;
            string file = Path.Combine(Application.StartupPath, "E1.xls");

            Communal.DataGridViewToExcel(p, file, "", Picture());

            var cells = new List<string>();
            using (var fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // LastRowNum is the last row's index, so the loop includes it. Rows never written
                // come back null from GetRow and are skipped.
                for (int r = 0; r <= sheet.LastRowNum; r++)
                    if (sheet.GetRow(r) != null) cells.AddRange(sheet.GetRow(r).Cells.Select(c => c.ToString()));
            }
            Assert.Contains("E1", cells);
            Assert.Contains("12.5", cells);
            Assert.Contains("31.5", cells);
            // The second record's time, formatted with the same date and time formats the report
            // uses.
            Assert.Contains(Begin.AddMinutes(1).ToString(Communal.datetype + " " + Communal.timetype), cells);
            // The in-memory export must name its first sheet after the data-table text.
            using (MemoryStream ms = Communal.DataTableToExcel(p, "", Picture()))
                Assert.Equal(Language.LNG_DataTable, new HSSFWorkbook(ms).GetSheetAt(0).SheetName);
        }

        [Fact]
        public void PdfReportHoldsTheDataSetsValuesAndPageHeader()
        {
            RCParameter p = Run("P1", 12.5f, 31.5f);
            p.ComputePar(p.RecordDT);
            Communal.DicInformation.Clear();
            Communal.DicInformation.Add(0, p);
            // Blank 8×8 icons are written to the start-up folder, where the report looks for them.
            foreach (string icon in new[] { "alarm.png", "ok.png", "noAlarm.png" })
                using (var b = new Bitmap(8, 8)) b.Save(Path.Combine(Application.StartupPath, icon), ImageFormat.Png);
            string file = Path.Combine(Application.StartupPath, "P1.pdf");

            Assert.True(Communal.savePdf(p, file, "", 8f, "", Picture()));

            var reader = new PdfReader(file);
            // Page content streams are read as code page 1252 text. PDF draws text from literal
            // strings in parentheses, so "(P1_7)" is the set name drawn on a page.
            string[] pages = Enumerable.Range(1, reader.NumberOfPages).Select(i => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(i))).ToArray();
            reader.Close();
            // The name must appear on every page, as a page header.
            Assert.All(pages, page => Assert.Contains("(P1_7)", page));
            // Both temperatures must appear on at least one page, each ending a text string.
            Assert.Contains(pages, page => page.Contains(" 12.5)") && page.Contains(" 31.5)"));
        }

        [Fact]
        public void PdfHeaderShowsTheAlarmIconForAnyAlarmedLimitOfTheMultipleAlarmMode()
        {
            RCParameter p = Run("P2", 12.5f, 31.5f);
            p.ComputePar(p.RecordDT);
            p.AlarmModeTValue = 1;
            Communal.DicInformation.Clear();
            Communal.DicInformation.Add(0, p);
            // The icons told apart by their widths.
            foreach (var icon in new[] { Tuple.Create("alarm.png", 8), Tuple.Create("ok.png", 9), Tuple.Create("noAlarm.png", 10) })
                using (var b = new Bitmap(icon.Item2, icon.Item2)) b.Save(Path.Combine(Application.StartupPath, icon.Item1), ImageFormat.Png);
            string file = Path.Combine(Application.StartupPath, "P2.pdf");
            string ok = Language.LNG_OK, alarm = Language.LNG_Alarm;

            // Upper limit 2 alarmed alone, then lower limit 2 alone, exported twice to one file.
            foreach (var status in new[] { Tuple.Create(new[] { ok, alarm, ok }, new[] { ok, ok }), Tuple.Create(new[] { ok, ok, ok }, new[] { ok, alarm }) })
            {
                // Three upper and two lower limit statuses, each the OK or alarm text, with one
                // alarmed entry per pass.
                p.AlarmStatusUp = status.Item1;
                p.AlarmStatusDown = status.Item2;
                Assert.True(Communal.savePdf(p, file, "", 8f, "", Picture()));

                var reader = new PdfReader(File.ReadAllBytes(file));
                // Only page 1's XObjects are read. Form XObjects are filtered out by Subtype, and
                // each image's width tells which icon it is.
                PdfDictionary images = reader.GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                int[] widths = images.Keys.Select(k => (PdfDictionary)PdfReader.GetPdfObject(images.Get(k)))
                    .Where(d => PdfName.Image.Equals(d.Get(PdfName.Subtype))).Select(d => d.GetAsNumber(PdfName.Width).IntValue).ToArray();
                reader.Close();
                // Width 8 is the alarm icon, expected in both passes.
                Assert.Contains(8, widths);
            }
        }

        [Fact]
        public void SettingsFileRoundTripsThroughItsEncoding()
        {
            var cfg = new RcCfg { StartTime = new DateTime(2024, 6, 1, 8, 0, 0) };
            int n = 0;
            // Each string field gets v0, v1, … and each int field n mod 3, with n counting across
            // both kinds; fields of other types keep their values.
            foreach (var f in typeof(RcCfg).GetFields())
                if (f.FieldType == typeof(string)) f.SetValue(cfg, "v" + n++);
                else if (f.FieldType == typeof(int)) f.SetValue(cfg, n++ % 3);
            // StopSet is set after the loop, which skips it because it is neither string nor int.
            cfg.StopSet[0] = 1; cfg.StopSet[2] = 1;
            // Non-ASCII text checks that the encoding carries any characters through.
            cfg.TravelDSC = "冷链 Kühlung";
            string file = Path.Combine(Application.StartupPath, "t.ecfg");

            Assert.True(new DataElt().codeingEcfg(file, cfg));
            RcCfg back = new DataElt().decodeEcfg(file);

            // The description must not appear as plain text in the file.
            Assert.DoesNotContain(cfg.TravelDSC, File.ReadAllText(file));
            // StopSet is left out of the field loop because Equals on arrays compares references;
            // it is checked by value below.
            foreach (var f in typeof(RcCfg).GetFields().Where(f => f.Name != "StopSet"))
                Assert.True(Equals(f.GetValue(cfg), f.GetValue(back)), f.Name);
            Assert.Equal(new[] { 1, 0, 1 }, back.StopSet);
        }

        [Fact]
        public void SavedFileComesBackWithItsMarks()
        {
            Communal.nowWork = Language.LNG_HistoricalRecord;
            string file = Path.Combine(Application.StartupPath, "F2.elt");
            // The same write-and-read round trip runs for both model strings.
            foreach (string model in new[] { "RC-51", "RC-51H" })
            {
                RCParameter p = Run("F2", 1f, 2f);
                p.Model = model;
                // The mark entries and MarkCount are set together, 2 for two entries.
                p.MarkRecord.Add("1:a");
                p.MarkRecord.Add("2:b");
                p.MarkCount = 2;

                Assert.True(new DataElt().createElt(file, p));
                Assert.True(new DataElt().openElt(file));

                // openElt puts the read set in DicInformation under key 0.
                Assert.Equal(new[] { "1:a", "2:b" }, Communal.DicInformation[0].MarkRecord);
                Assert.Equal(2, Communal.DicInformation[0].MarkCount);
            }
        }
    }
}
