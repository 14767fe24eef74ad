/*
 * Runs the main window end to end. The constructor connects the database, builds and shows
 * FrmMain1, and makes every dialog close at once while recording its type. Tests reach private
 * controls, timers and flags by field name through Get, raise their events through Raise, and pump
 * the message loop through Until until a state is reached. Upload plugs in a LoggerStandIn and
 * ticks the USB timer until the records are shown. The tests then drive the curve, table, marks,
 * saving, query, export and logger commands, and check labels, grids, bitmaps, Communal's shared
 * state and the stored rows. Dispose releases the window, the static USB handle and every logger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MarkControl;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace RC.Tests
{
    /// <summary>
    /// The main window as Program builds it (texts, database, FrmMain1), driven through its
    /// controls' events against the stand-in logger.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Non-public is included so that private fields and protected On* methods can be found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The types of the dialogs closed by the default handler, in the order they opened.
        /// </summary>
        readonly List<Type> shown = new List<Type>();
        readonly List<LoggerStandIn> loggers = new List<LoggerStandIn>();
        /// <summary>
        /// This gives a different 12-character serial on every run, M followed by 11 digits, so
        /// sets saved in the database by earlier runs are not found under it.
        /// </summary>
        readonly string serial = "M" + (DateTime.Now.Ticks / 1000 % 100000000000).ToString("D11");
        readonly FrmMain1 main;

        public MainWindowTests()
        {
            TestEnv.Init();
            TestEnv.OnModal = f => { shown.Add(f.GetType()); f.Close(); };
            // The query range is static on FrmQuery, so it is cleared to keep a range from an
            // earlier test from narrowing this test's query.
            FrmQuery.dtStart = null;
            FrmQuery.dtEnd = null;
            // The connection is static and stays open across tests. ConnDataBase is called only
            // when it is not open, and it must return 0.
            if (Communal.CEConn.State != ConnectionState.Open)
                Assert.Equal(0, Communal.ConnDataBase());
            main = new FrmMain1();
            // Showing the window creates its handles, which BeginInvoke, focus and the timers need
            // during the tests.
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
            // Comm.usbHid is static, so it is disposed and cleared to leave no open device for the
            // next test.
            if (Comm.usbHid != null) Comm.usbHid.Dispose();
            Comm.usbHid = null;
            foreach (LoggerStandIn l in loggers) l.Dispose();
        }

        T Get<T>(string name)
        {
            // A wrong name makes GetField return null, and the call then fails with a
            // NullReferenceException.
            return (T)typeof(FrmMain1).GetField(name, Any).GetValue(main);
        }

        /// <summary>Raises an event of a control or timer as it raises it itself (OnClick, OnTick, ...).</summary>
        static void Raise(object control, string on, EventArgs e = null)
        {
            // The method is looked up by the exact type of e, such as MouseEventArgs or
            // KeyEventArgs, since On* methods differ by it. With no e, EventArgs.Empty is passed.
            control.GetType().GetMethod(on, Any, null, new[] { e == null ? typeof(EventArgs) : e.GetType() }, null).Invoke(control, new object[] { e ?? EventArgs.Empty });
        }

        static MouseEventArgs Mouse(int x, int y, MouseButtons b = MouseButtons.Left)
        {
            return new MouseEventArgs(b, 1, x, y, 0);
        }

        /// <summary>Lets the window run (messages every pause ms) until done.</summary>
        static void Until(Func<bool> done, int pause = 10)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                // Each wait fails the test after 60 s instead of hanging.
                Assert.True(sw.Elapsed.TotalSeconds < 60, "timed out");
                Application.DoEvents();
                Thread.Sleep(pause);
            }
        }

        /// <summary>Answers after the timer's tick has returned, so that a window it opens is answered too.</summary>
        static Action<Form> Later(Action<Form> answer)
        {
            return f => f.BeginInvoke(answer, f);
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>Plugs a stand-in logger in and lets the poll find it; returns when the window shows its records.</summary>
        void Upload(string serialNumber, int records = 40)
        {
            // Earlier loggers are disposed, so only the new one is present.
            foreach (LoggerStandIn l in loggers) l.Dispose();
            loggers.Add(new LoggerStandIn(serialNumber, records));
            var refresh = Get<Timer>("tim_CurveRefresh");
            // Disabling tim_CurveRefresh first makes its enabling the sign that this upload
            // finished. The USB timer is ticked by hand only while no device is open.
            refresh.Enabled = false;
            Until(() => { if (!hid.deviceOpened) Raise(Get<Timer>("tim_UsbComm"), "OnTick"); return refresh.Enabled; });
        }

        string Text(string label)
        {
            return Get<Control>(label).Text;
        }

        static byte[] Pixels(Bitmap b)
        {
            // Encoding as BMP turns the picture into bytes that compare equal only for identical
            // pixels.
            using (var ms = new MemoryStream()) { b.Save(ms, ImageFormat.Bmp); return ms.ToArray(); }
        }

        [Fact]
        public void DetectedLoggerIsReadAndItsRecordsUploadedWithTheProgressWindowAndSaved()
        {
            var packets = new List<int>();
            // The lock keeps the adds in the handler and the later read from overlapping.
            main.processEvent += (now, total, records) => { lock (packets) packets.Add(total); };
            loggers.Add(new LoggerStandIn(serial, 40));

            Raise(Get<Timer>("tim_UsbComm"), "OnTick");
            Until(() => Get<Timer>("tim_CurveRefresh").Enabled, 60);

            Assert.Equal(serial, Text("Lb_SerialV"));
            Assert.Equal("RC-51H", Text("lb_ModelV"));
            Assert.Equal("0H 5M 0S", Text("Lb_IntervalV"));
            Assert.Equal(40, Communal.DicInformation[0].RecordDT.Rows.Count);
            // Every progress report gives 7 packets in total: 40 records at 6 per packet round up
            // to 7.
            lock (packets) Assert.Equal(new[] { 7 }, packets.Distinct());
            Assert.True(Get<FrmProgress>("frmPro").IsDisposed);
            Assert.Contains(typeof(FrmUpSucess), shown);
            // The set is stored in parameterDT as serial_TRIP-1 with all 40 records.
            DataRow saved = Communal.parameterDT.Select("DataName='" + serial + "_TRIP-1'").Single();
            Assert.Equal(40, Convert.ToInt32(saved["ActualNumber"]));
        }

        [Fact]
        public void LoggerRemovedDuringTheUploadClosesTheProgressWindowAndFreesTheTools()
        {
            // 3000 records take about 500 packets, which leaves time to remove the logger once
            // more than 5 have arrived.
            loggers.Add(new LoggerStandIn(serial, 3000));
            Raise(Get<Timer>("tim_UsbComm"), "OnTick");
            Until(() => Comm.upPacketNow > 5);
            loggers[0].Stop();
            // Removal must re-enable the left tools and dispose the progress window, and the
            // upload ends before its last packet.
            Until(() => Get<Panel>("pnl_LeftTool").Enabled && Get<FrmProgress>("frmPro").IsDisposed);
            Assert.True(Comm.upPacketNow < Comm.dataPacketSum);
        }

        [Fact]
        public void SummaryCurveAndTableShowTheRecords()
        {
            Upload(serial);

            Assert.Equal("40", Text("Lb_DataSumV"));
            Assert.Equal("31.5 °C", Text("Lb_MaxVT"));
            // The curve view is opened and tim_Cruve is ticked by hand so it draws, and bmp_Frame
            // then matches picCurve's size.
            Raise(Get<PictureBox>("pic_CurveFrm"), "OnClick");
            Raise(Get<Timer>("tim_Cruve"), "OnTick");
            Assert.True(Get<Panel>("pnl_Curve").Visible && Get<bool>("Pic_Load"));
            Assert.Equal(Get<PictureBox>("picCurve").Size, Get<Bitmap>("bmp_Frame").Size);
            Raise(Get<PictureBox>("pic_DataFrm2"), "OnClick");
            var grid = Get<DataGridView>("dgvPaging");
            Assert.True(Get<Panel>("pnl_DataDetail").Visible);
            // Row 0 is Id 1, and row 17, which is Id 18, holds the maximum of 31.5 in column 2.
            Assert.Equal(1, grid.Rows[0].Cells[0].Value);
            Assert.Equal(31.5f, grid.Rows[17].Cells[2].Value);
            Assert.Equal(40, grid.Rows[14].Cells[4].Value);
            Assert.Equal("40", Text("lblTotalCount"));
        }

        [Fact]
        public void TablePagesAndRefusesAPageOutOfRange()
        {
            // 250 records at 100 per page make 3 pages, starting at Ids 1, 101 and 201.
            Upload(serial, 250);
            Raise(Get<PictureBox>("pic_DataFrm"), "OnClick");
            var grid = Get<DataGridView>("dgvPaging");
            Func<object> first = () => grid.Rows[0].Cells[0].Value;

            Raise(Get<PictureBox>("pbNext"), "OnClick");
            Assert.Equal(101, first());
            Raise(Get<PictureBox>("pbEnd"), "OnClick");
            Assert.Equal(201, first());
            // The last page starts at Id 201, and column 8 of that row holds no value.
            Assert.Null(grid.Rows[0].Cells[8].Value);
            Raise(Get<PictureBox>("pbPrev"), "OnClick");
            Assert.Equal(101, first());
            Raise(Get<PictureBox>("pbFirst"), "OnClick");
            Assert.Equal(1, first());
            Get<TextBox>("txtPageNum").Text = "3";
            Raise(Get<PictureBox>("pbGo"), "OnClick");
            Assert.Equal(201, first());
            // Page 4 lies beyond the 3 pages, so it gives one LNG_SearchError message and the view
            // stays on page 3.
            Get<TextBox>("txtPageNum").Text = "4";
            Raise(Get<PictureBox>("pbGo"), "OnClick");

            Assert.Equal(new[] { Language.LNG_SearchError }, TestEnv.Messages);
            Assert.Equal("3", Text("lblCurrentPage"));
            Assert.Equal("3", Text("lblPageCount"));
        }

        [Fact]
        public void CurveZoomsStretchesCompressesRestoresAndShowsTheValueUnderTheCursor()
        {
            Upload(serial);
            Raise(Get<PictureBox>("pic_CurveFrm"), "OnClick");
            Raise(Get<Timer>("tim_Cruve"), "OnTick");
            var curve = Get<PictureBox>("picCurve");
            // Each zoom must change the pixels, and Restore must bring back exactly the first
            // drawing.
            byte[] full = Pixels(Get<Bitmap>("bmp_Frame"));
            foreach (string zoom in new[] { "pic_Largen", "pic_Diminish", "pic_XStretch", "pic_XCompress" })
            {
                Raise(Get<PictureBox>(zoom), "OnClick");
                Assert.NotEqual(full, Pixels(Get<Bitmap>("bmp_Frame")));
                Raise(Get<PictureBox>("pic_Restore"), "OnClick");
                Assert.Equal(full, Pixels(Get<Bitmap>("bmp_Frame")));
            }
            Get<RadioButton>("rbt_OnlyT").Checked = true;
            // A right click turns on the cursor readout, checked through pic_line below, before
            // the move to the centre of the curve.
            Raise(curve, "OnMouseClick", Mouse(10, 10, MouseButtons.Right));
            Raise(curve, "OnMouseMove", Mouse(curve.Width / 2, curve.Height / 2, MouseButtons.None));
            Curve drawn = Get<Curve>("DrawCurve");
            Assert.True(Get<bool>("pic_line") && Get<bool>("DrawTem"));
            // The part of ImmediateNum after its first three characters is the record number, and
            // that row is read back from the table.
            DataRow under = Communal.DicInformation[0].RecordDT.Rows[int.Parse(drawn.ImmediateNum.Substring(3)) - 1];
            // At the curve's horizontal centre the record lies near the middle of 40, so its Id is
            // between 18 and 22.
            Assert.InRange((int)under["Id"], 18, 22);
            Assert.Equal(under["Temp"] + "°C", drawn.ImmediateTem);
        }

        [Fact]
        public void ChannelsAndSpecialEventsToggle()
        {
            Upload(serial);
            Curve drawn = Get<Curve>("DrawCurve");
            // CurveShowType is 0 with both channels, 2 with humidity only and 1 with temperature
            // only.
            Assert.Equal(0, drawn.CurveShowType);

            Get<RadioButton>("rbt_OnlyRH").Checked = true;
            Assert.Equal(2, drawn.CurveShowType);
            Get<RadioButton>("rbt_OnlyT").Checked = true;
            Assert.Equal(1, drawn.CurveShowType);
            // The first click turns special events off and the second turns them on again.
            Raise(Get<Button>("btn_SpecialEvent"), "OnClick");
            Assert.False(Get<bool>("drawSpecialEvent"));
            Raise(Get<Button>("btn_SpecialEvent"), "OnClick");
            Assert.True(Get<bool>("drawSpecialEvent"));
            // btn_Log1 hides the first set's curve, both in the window's flags and in
            // Communal.curveState.
            Raise(Get<Button>("btn_Log1"), "OnClick");
            Assert.False(Get<bool[]>("allowDrawCurve")[0]);
            Assert.Equal(0, Communal.curveState[0]);
        }

        [Fact]
        public void MarksAreDrawnDeletedAndSavedForTheExport()
        {
            var panel = Get<Panel>("pnl_MarkFrom");
            // Before any data is loaded the mark button does nothing, and the panel stays hidden.
            Raise(Get<PictureBox>("picMark"), "OnClick");
            Assert.False(panel.Visible);
            Upload(serial);
            Raise(Get<PictureBox>("pic_DataFrm"), "OnClick");
            Raise(Get<PictureBox>("pic_CurveFrm"), "OnClick");
            Raise(Get<Timer>("tim_Cruve"), "OnTick");
            string picture = null;
            TestEnv.OnModal = f => { picture = (string)typeof(FrmExport).GetField("picPath", Any).GetValue(f); f.Close(); };

            Raise(Get<PictureBox>("picMark"), "OnClick");
            Assert.True(panel.Visible);
            // While marking, the end and curve-head panels are disabled.
            Assert.False(Get<Panel>("pnl_End").Enabled || Get<Panel>("pnl_CurveHead").Enabled);
            // There are two drags: down-right from (100,100) to (260,180), then up-left from
            // (600,400) to (500,300). Each one leaves one markControl.
            Raise(panel, "OnMouseDown", Mouse(100, 100));
            Raise(panel, "OnMouseUp", Mouse(260, 180));
            Raise(panel, "OnMouseDown", Mouse(600, 400));
            Raise(panel, "OnMouseUp", Mouse(500, 300));
            markControl[] marks = panel.Controls.OfType<markControl>().ToArray();
            Assert.Equal(2, marks.Length);
            marks[0].Controls.OfType<RichTextBox>().Single().Text = "door open";
            RichTextBox empty = marks[1].Controls.OfType<RichTextBox>().Single();
            // Focus takes effect only in the active window, so the main window is activated first.
            // Delete in the empty note then removes that mark and keeps the one with text.
            main.Activate();
            empty.Focus();
            Raise(empty, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { marks[0] }, panel.Controls.OfType<markControl>());
            // Saving the marks opens FrmExport, and the handler above reads its picPath.
            Raise(Get<PictureBox>("pic_SaveMark"), "OnClick");

            // Separators are normalised, so the check holds whichever one the path was built with.
            Assert.Equal(Path.Combine(Application.StartupPath, "mark.bmp"), picture.Replace('\\', '/'));
            using (var saved = new Bitmap(Path.Combine(Application.StartupPath, "mark.bmp")))
            {
                Assert.Equal(panel.Size, saved.Size);
                // The pixel just below the first press point must be red, so the mark appears in
                // the saved picture where it was dragged.
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(100, 100 + 1).ToArgb());
            }
            // A second click leaves marking mode: the panel is hidden and the other panels are
            // enabled again, and the next upload leaves no marks behind.
            Raise(Get<PictureBox>("picMark"), "OnClick");
            Assert.False(panel.Visible);
            Assert.True(Get<Panel>("pnl_End").Enabled && Get<Panel>("pnl_CurveHead").Enabled);
            Upload(serial);
            Assert.Empty(panel.Controls);
        }

        [Fact]
        public void SavingAnotherRunOfAStoredSetAsksBeforeOverwriting()
        {
            // A second upload of the same serial with 46 records does not replace the stored set,
            // which still holds 40.
            Upload(serial, 40);
            Upload(serial, 46);
            DataRow Stored() => Communal.parameterDT.Select("DataName='" + serial + "_TRIP-1'").Single();
            Assert.Equal(40, Convert.ToInt32(Stored()["ActualNumber"]));
            TestEnv.Answer = DialogResult.Yes;

            // Saving asks before covering serial_TRIP-1, and with Yes the stored row then holds
            // 46.
            Raise(Get<PictureBox>("picSaveData"), "OnClick");

            Assert.Equal(Language.LNG_DataCoverageNote1 + serial + "_TRIP-1" + Language.LNG_DataCoverageNote2, TestEnv.Messages.Single());
            Assert.Equal(46, Convert.ToInt32(Stored()["ActualNumber"]));
        }

        [Fact]
        public void QueryShowsTheChosenSetsAsCurvesAndColumns()
        {
            // second shares every character but the first with serial, so the suffix check below
            // selects both sets.
            string second = "N" + serial.Substring(1);
            Upload(serial, 40);
            Upload(second, 46);
            TestEnv.OnModal = Later(f =>
            {
                shown.Add(f.GetType());
                var list = Find<DataGridView>(f, "dgv_Data");
                foreach (DataGridViewRow row in list.Rows)
                    row.Cells[0].Value = ((string)row.Cells[1].Value).EndsWith(serial.Substring(1) + "_TRIP-1");
                Find<Button>(f, "btn_OK").PerformClick();
            });

            Raise(Get<PictureBox>("picInquery"), "OnClick");
            Raise(Get<PictureBox>("picInquery"), "OnClick");

            // The first two recorded dialogs come from the two uploads, and both query clicks must
            // show FrmQuery.
            Assert.Equal(new[] { typeof(FrmQuery), typeof(FrmQuery) }, shown.Skip(2));
            Assert.True(main.Visible && Get<Panel>("pnlComplex").Visible);
            // The sets appear with second first, and the grid's column headers follow the same
            // order.
            Assert.Equal(new[] { second, serial }, Communal.DicInformation.Values.Select(p => p.SerialNum));
            Assert.Equal(new[] { second + "_TRIP-1", serial + "_TRIP-1" }, Get<DataGridView>("dgv_ComplexPar").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            var grid = Get<DataGridView>("dgv_ComplexPar");
            Assert.Equal("46", grid.Rows[22].Cells[0].Value.ToString());
            // Every column is at least as wide as its content in row 1.
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.True(c.Width >= grid.Rows[1].Cells[c.Index].PreferredSize.Width));
            Raise(Get<PictureBox>("pic_CurveFrm"), "OnClick");
            // Two sets give two curve buttons and two drawing flags, while the third stays hidden
            // and off.
            Assert.True(Get<Button>("btn_Log1").Visible && Get<Button>("btn_Log2").Visible && !Get<Button>("btn_Log3").Visible);
            Assert.Equal(new[] { true, true, false }, Get<bool[]>("allowDrawCurve").Take(3));
            // The export also writes the curve picture, and its first bytes FF D8 are the JPEG
            // start marker, even though the file is named tmp.bmp.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, Export("rb_Excel", Path.Combine(Application.StartupPath, second + ".xls")).Take(2));
        }

        /// <summary>Exports through the export window in the given format to file; returns the curve picture written for it.</summary>
        byte[] Export(string format, string file)
        {
            string curve = Path.Combine(Application.StartupPath, "tmp.bmp");
            // The picture is deleted first, so the bytes read at the end come from this export.
            File.Delete(curve);
            TestEnv.OnModal = Later(f =>
            {
                // The export dialog gets the format and the click, and the save dialog it opens
                // gets the target file.
                if (f is FrmExport) { Find<RadioButton>(f, format).Checked = true; Find<Button>(f, "btn_Export").PerformClick(); return; }
                TestEnv.SaveAs(f, file);
            });
            Raise(Get<PictureBox>("picExport"), "OnClick");
            return File.ReadAllBytes(curve);
        }

        [Theory]
        [InlineData("rb_Excel", ".xls")]
        [InlineData("rb_Pdf", ".pdf")]
        public void ExportWritesTheUploadedRecords(string format, string extension)
        {
            Upload(serial);
            string file = Path.Combine(Application.StartupPath, serial + extension);

            Assert.Equal(new byte[] { 0xFF, 0xD8 }, Export(format, file).Take(2));
            byte[] written = File.ReadAllBytes(file);
            if (extension == ".pdf")
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(written, 0, 4));
            else
            {
                var book = new NPOI.HSSF.UserModel.HSSFWorkbook(new MemoryStream(written));
                // The first sheet must contain the 31.5 maximum as a cell text.
                Assert.Contains("31.5", Enumerable.Range(0, book.GetSheetAt(0).LastRowNum + 1).Select(book.GetSheetAt(0).GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
            }
        }

        [Fact]
        public void LoggerSetupOpensTheSettingsWindowAndComesBack()
        {
            Upload(serial);
            TestEnv.OnModal = Later(f => { shown.Add(f.GetType()); f.Close(); });

            Raise(Get<PictureBox>("picSet"), "OnClick");

            Assert.Contains(typeof(FrmParamete), shown);
            // After the settings window closes, the main window is shown again and USB polling has
            // resumed.
            Assert.True(main.Visible && Get<Timer>("tim_UsbComm").Enabled);
        }

        [Fact]
        public void StopRecordingStopsTheLoggersRun()
        {
            Upload(serial);
            Assert.Equal(Language.LNG_Recording, Communal.RCParUpLoad.StateText);
            // Yes answers the question that the stop button asks.
            TestEnv.Answer = DialogResult.Yes;

            Raise(Get<PictureBox>("pic_Stop"), "OnClick");
            // The wait ends when the prompt and the success message have both appeared.
            Until(() => TestEnv.Messages.Count == 2);
            Assert.True(Get<Panel>("pnl_LeftTool").Enabled);
            // Uploading again refreshes RCParUpLoad. Disabling tim_CurveRefresh first lets its
            // enabling mark the end of that upload.
            Get<Timer>("tim_CurveRefresh").Enabled = false;
            Raise(Get<PictureBox>("picUpLoad"), "OnClick");
            Until(() => Get<Timer>("tim_CurveRefresh").Enabled);

            Assert.Equal(new[] { Language.LNG_StopPrompt, Language.LNG_StopSuccess }, TestEnv.Messages);
            Assert.Equal(Language.LNG_Stop, Communal.RCParUpLoad.StateText);
        }

        [Fact]
        public void AlarmModifyRecomputesTheAlarms()
        {
            Upload(serial);
            var grid = Get<DataGridView>("dgvPaging");
            Raise(Get<PictureBox>("pic_DataFrm"), "OnClick");
            // 31.5 lies above the first up limit of 30, so the cell is shown in the alarm colour.
            Assert.Equal(Communal.AlarmTUp_color, grid.Rows[17].Cells[2].Style.ForeColor);
            // Setting txt_AlarmUp2 to 35 lifts the first up limit above 31.5.
            TestEnv.OnModal = f => { Find<TextBox>(f, "txt_AlarmUp2").Text = "35"; Find<Button>(f, "btn_Save").PerformClick(); };

            Raise(Get<PictureBox>("pic_modfiy"), "OnClick");
            Raise(Get<PictureBox>("pic_DataFrm"), "OnClick");

            // The label shows 35.0 °C, and the unchanged value falls back to Curve1_color because
            // it is no longer above the limit.
            Assert.Equal("35.0 °C", Text("Lb_LimtUpTV1"));
            Assert.Equal(31.5f, grid.Rows[17].Cells[2].Value);
            Assert.Equal(Communal.Curve1_color, grid.Rows[17].Cells[2].Style.ForeColor);
        }

        [Fact]
        public void AboutOpensAndClosingAsksFirst()
        {
            Raise(Get<PictureBox>("picAbout"), "OnClick");
            // Cancel on the exit warning keeps the window open, and the warning is the only
            // message shown.
            TestEnv.Answer = DialogResult.Cancel;
            main.Close();

            Assert.Equal(new[] { typeof(FrmAbout) }, shown);
            Assert.Equal(new[] { Language.LNG_ExitSaveWarm }, TestEnv.Messages);
            Assert.True(main.Visible);
        }
    }
}
