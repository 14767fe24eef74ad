/*
 * These tests drive the logger setup window and its calibration dialog against a LoggerStandIn,
 * using reflection to reach private fields and protected event methods. Each test calls Open,
 * which creates or reuses the shared Comm.usbHid and waits for the first read. It then acts
 * through Save or Raise and waits with NextRead or on TestEnv.Messages. Finally Close disposes the
 * device and sets Comm.usbHid to null, so the next Open searches again. Communal.Up_Timer_Enable
 * stays off after Open; tests switch it on when they need another read without saving.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RC.Tests
{
    /// <summary>
    /// The logger setup window and the calibration window against the stand-in logger, opened as
    /// the main window opens them and driven through their controls' events.
    /// </summary>
    public class ParameteTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestEnv.Init runs before each one.
        /// </summary>
        public ParameteTests() { TestEnv.Init(); }

        /// <summary>
        /// GetField with NonPublic does not return private fields declared on a base class, so the
        /// loop walks up BaseType until one declares the name. If none does, t becomes null and the
        /// next GetField throws NullReferenceException.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls the protected Control method named by onEvent (for example "OnClick") with
        /// EventArgs.Empty. The control's handlers run synchronously on this thread, as on a user
        /// click, without needing focus or a visible control.
        /// </summary>
        static void Raise(Control c, string onEvent)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        static void WaitFor(Func<bool> done, string what)
        {
            // The loop polls every 10 ms and pumps messages with DoEvents, so Invoke calls from
            // the reader thread and form timers get handled while the test waits. After 30 s it
            // fails and lists every message box text seen so far.
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.ElapsedMilliseconds < 30000, "timed out waiting for " + what + "; messages: " + string.Join(" | ", TestEnv.Messages));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// As FrmMain1.picSet_Click: the main window's timer has found the logger (Comm.usbHid,
        /// kept while the program runs) and read it, then the setup window is shown; it reads the
        /// logger's 13 blocks and fills its controls.
        /// </summary>
        static FrmParamete Open()
        {
            Communal.Up_Timer_Enable = false;
            // A device left by an earlier Open in the same test is reused; otherwise the search
            // must find exactly one logger.
            if (Comm.usbHid == null)
            {
                Comm.usbHid = new hid();
                Assert.Equal(1, Comm.usbHid.searchDevice());
            }
            var f = new FrmParamete();
            f.StartPosition = FormStartPosition.CenterScreen;
            // Under Mono a form whose handle Show creates answers InvokeRequired false until Show
            // returns; a reply arriving then would be handled on the reader thread, which must
            // not make the window's controls.
            Thread ui = Thread.CurrentThread;
            bool onReader = false;
            // The handler is added before Show so it sees the first replies. The |= keeps onReader
            // true once any reply has arrived off the UI thread while the form said no Invoke was
            // needed.
            Comm.usbHid.DataReceived += (s, e) => onReader |= Thread.CurrentThread != ui && !f.InvokeRequired;
            f.Show();
            // The settings panel becoming enabled is taken as the end of the read.
            WaitFor(() => Get<Panel>(f, "pnl_Parameter").Enabled, "the settings");
            Assert.False(onReader);
            // Gives Communal.RCParUpLoad the parameters the window just read, as the main window's
            // own read would have left it.
            Communal.RCParUpLoad = Get<RCParameter>(f, "CFFPar");
            return f;
        }

        static void Close(FrmParamete f)
        {
            // Tests may already have closed the form, and Close on a disposed form throws
            // ObjectDisposedException. Comm.usbHid may also already be null after an unplug.
            if (!f.IsDisposed) f.Close();
            if (Comm.usbHid != null) Comm.usbHid.Dispose();
            Comm.usbHid = null;
        }

        /// <summary>Saves, answering the confirmation with Yes.</summary>
        static void Save(FrmParamete f)
        {
            TestEnv.Answer = DialogResult.Yes;
            Raise(Get<PictureBox>(f, "pic_Save"), "OnClick");
        }

        /// <summary>Waits until the window has read the logger again after <paramref name="old"/>.</summary>
        static RCParameter NextRead(FrmParamete f, RCParameter old)
        {
            // Any non-null object other than old counts as a new read. The check compares
            // references, so a read returning equal values still counts.
            WaitFor(() => Get<RCParameter>(f, "CFFPar") != null && Get<RCParameter>(f, "CFFPar") != old, "the next read");
            return Get<RCParameter>(f, "CFFPar");
        }

        /// <summary>Types a path into the program's file dialog and presses its Save/Open button.</summary>
        static void AnswerFileDialog(Form dialog, string path)
        {
            // The modal form keeps the file dialog object in its private owner field. Filling its
            // file name box and clicking its button ends the dialog as a user would.
            object fd = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Get<ComboBox>(fd, "fileNameComboBox").Text = path;
            Get<Button>(fd, "openSaveButton").PerformClick();
        }

        [Fact]
        public void ChangedSettingsAreWrittenAndComeBackOnTheNextRead()
        {
            using (new LoggerStandIn("RC2400000123"))
            {
                var f = Open();
                try
                {
                    RCParameter before = Get<RCParameter>(f, "CFFPar");
                    // 300 s appears as 0 H and 5 Min: 0 × 3600 + 5 × 60 = 300.
                    Assert.Equal(300, before.Interval);
                    Assert.Equal("0", Get<ComboBox>(f, "cbo_IntervalH").Text);
                    Assert.Equal("5", Get<ComboBox>(f, "cbo_IntervalMin").Text);
                    Assert.Equal("TRIP-1", Get<TextBox>(f, "txt_trvalIDV").Text);
                    Assert.Equal("30", Get<TextBox>(f, "txt_AlarmUp2").Text);

                    // 0 M holds the interval to 10 s; a typed 5 S does not go under it.
                    Get<ComboBox>(f, "cbo_IntervalMin").Text = "0";
                    Get<ComboBox>(f, "cbo_IntervalS").Text = "5";
                    Get<TextBox>(f, "txt_trvalIDV").Text = "TRIP42";
                    Get<TextBox>(f, "txt_AlarmUp2").Text = "28.5";
                    // Index 1 switches the password on; after the next read, PasswordAllowText
                    // equals LNG_Password.
                    Get<ComboBox>(f, "cbo_Password").SelectedIndex = 1;
                    Get<TextBox>(f, "txt_Password").Text = "abc123";
                    Save(f);

                    // Save's writes finish asynchronously, so the test waits for the read that
                    // follows them.
                    RCParameter after = NextRead(f, before);
                    WaitFor(() => TestEnv.Messages.Contains(Language.LNG_SetParSuccess), "the success message");
                    // 0 H, 0 M, 5 S was raised to the 10 s minimum, and the seconds box now shows
                    // "10".
                    Assert.Equal(10, after.Interval);
                    Assert.Equal("TRIP42", after.TravelNum);
                    Assert.Equal(28.5f, after.UpLimitT[0]);
                    Assert.Equal(Language.LNG_Password, after.PasswordAllowText);
                    Assert.Equal("abc123", after.Password);
                    Assert.Equal("10", Get<ComboBox>(f, "cbo_IntervalS").Text);
                    Assert.Equal("TRIP42", Get<TextBox>(f, "txt_trvalIDV").Text);

                    bool back = false;
                    // The handler is added just before Close, so back proves that closing the
                    // window raises returnFrmData.
                    f.returnFrmData += () => back = true;
                    f.Close();
                    Assert.True(back);
                }
                finally { Close(f); }
            }
        }

        [Fact]
        public void RefusedClockWriteIsReportedAndTheLoggerIsNotCleared()
        {
            using (new LoggerStandIn("RC2400000123"))
            {
                var f = Open();
                try
                {
                    RCParameter before = Get<RCParameter>(f, "CFFPar");
                    // The logger refuses the last of the six writes, the clock (address 0x28): a
                    // handler ahead of the window's sets that reply's status byte to 0.
                    var window = (EventHandler<report>)Delegate.CreateDelegate(typeof(EventHandler<report>), f,
                        typeof(FrmParamete).GetMethod("Parameter_DataReceived", BindingFlags.NonPublic | BindingFlags.Instance));
                    // DataReceived calls handlers in the order they were added. Removing the
                    // window's handler and adding it again after the patch makes the patch edit
                    // the shared report before the window reads it.
                    Comm.usbHid.DataReceived -= window;
                    // Only the reply matched by bytes 4 and 8 gets status byte 11 set to 0; all
                    // other replies pass unchanged.
                    Comm.usbHid.DataReceived += (s, e) => { if (e.reportBuff[4] == 4 && e.reportBuff[8] == 0x28) e.reportBuff[11] = 0; };
                    Comm.usbHid.DataReceived += window;
                    Save(f);
                    WaitFor(() => TestEnv.Messages.Contains(Language.LNG_CommError), "the failure message");

                    // With the timer on, the window reads again without saving. An unchanged
                    // ActualNumber shows the refused save left the logger as it was.
                    Communal.Up_Timer_Enable = true;
                    RCParameter after = NextRead(f, before);
                    Assert.Equal(before.ActualNumber, after.ActualNumber);
                    Assert.DoesNotContain(Language.LNG_SetParSuccess, TestEnv.Messages);
                }
                finally { Close(f); }
            }
        }

        [Fact]
        public void EmptyOrOutOfRangeLimitIsRefusedAndNothingIsWritten()
        {
            using (new LoggerStandIn("RC2400000123"))
            {
                var f = Open();
                try
                {
                    RCParameter before = Get<RCParameter>(f, "CFFPar");
                    Get<TextBox>(f, "txt_trvalIDV").Text = "NEWTRIP";
                    // Each refused Save shows its message inside the click itself, so Contains
                    // needs no wait. The three cases are an empty upper limit, 75 above the
                    // maximum of 70, and an empty humidity lower limit.
                    Get<TextBox>(f, "txt_AlarmUp2").Text = "";
                    Save(f);
                    Assert.Contains(Language.LNG_AlarmUpperLimit, TestEnv.Messages);
                    Get<TextBox>(f, "txt_AlarmUp2").Text = "75";
                    Save(f);
                    Assert.Contains(Language.LNG_Temperature + Language.LNG_LimitMax + "70", TestEnv.Messages);
                    Get<TextBox>(f, "txt_AlarmUp2").Text = "30";
                    Get<TextBox>(f, "txt_AlarmDown1H").Text = "";
                    Save(f);
                    Assert.Contains(Language.LNG_HumSetError, TestEnv.Messages);

                    Communal.Up_Timer_Enable = true;
                    RCParameter after = NextRead(f, before);
                    // "NEWTRIP" never reached the logger, so validation stopped each save before
                    // any write.
                    Assert.Equal("TRIP-1", after.TravelNum);
                    Assert.Equal(30f, after.UpLimitT[0]);
                    Assert.Equal(before.ActualNumber, after.ActualNumber);
                    Assert.DoesNotContain(Language.LNG_SetParSuccess, TestEnv.Messages);
                }
                finally { Close(f); }
            }
        }

        [Fact]
        public void EcfgExportThenImportRestoresTheSettings()
        {
            // A fresh GUID name keeps runs from sharing a file; the finally block deletes it.
            string path = Path.Combine(Path.GetTempPath(), "rc-" + Guid.NewGuid().ToString("N") + ".ecfg");
            using (new LoggerStandIn("RC2400000123"))
            {
                var f = Open();
                try
                {
                    Get<TextBox>(f, "txt_trvalIDV").Text = "TRIP7";
                    Get<ComboBox>(f, "cbo_IntervalH").Text = "1";
                    Get<ComboBox>(f, "cbo_IntervalMin").Text = "3";
                    Get<TextBox>(f, "txt_AlarmUp2").Text = "27.5";
                    Get<ComboBox>(f, "cbo_StartMode").SelectedIndex = 1;
                    Get<ComboBox>(f, "cbo_StartDelayH").Text = "2";
                    Get<ComboBox>(f, "cbo_PauseAllow").SelectedIndex = 1;
                    // The same OnModal answer serves both the export save dialog and the import
                    // open dialog, so the import reads the file just written.
                    TestEnv.OnModal = d => AnswerFileDialog(d, path);
                    Raise(Get<PictureBox>(f, "pic_Export"), "OnClick");
                    Assert.Contains(Language.LNG_Export + " " + Language.LNG_Success, TestEnv.Messages);
                    // Decoding the file directly shows the export wrote PauseAllow = 1 and did not
                    // only report success.
                    Assert.Equal(1, new DataElt().decodeEcfg(path).PauseAllow);

                    Get<TextBox>(f, "txt_trvalIDV").Text = "OTHER";
                    Get<ComboBox>(f, "cbo_IntervalH").Text = "0";
                    Get<ComboBox>(f, "cbo_IntervalMin").Text = "9";
                    Get<TextBox>(f, "txt_AlarmUp2").Text = "20";
                    Get<ComboBox>(f, "cbo_StartMode").SelectedIndex = 0;
                    Raise(Get<PictureBox>(f, "pic_Insert"), "OnClick");
                    Assert.Contains(Language.LNG_Insert + " " + Language.LNG_Success, TestEnv.Messages);

                    Assert.Equal("TRIP7", Get<TextBox>(f, "txt_trvalIDV").Text);
                    Assert.Equal("1", Get<ComboBox>(f, "cbo_IntervalH").Text);
                    Assert.Equal("3", Get<ComboBox>(f, "cbo_IntervalMin").Text);
                    Assert.Equal("27.5", Get<TextBox>(f, "txt_AlarmUp2").Text);
                    Assert.Equal(1, Get<ComboBox>(f, "cbo_StartMode").SelectedIndex);
                    Assert.Equal("2", Get<ComboBox>(f, "cbo_StartDelayH").Text);
                }
                finally { Close(f); File.Delete(path); }
            }
        }

        [Fact]
        public void CalibrationOffsetsReachTheLogger()
        {
            using (var logger = new LoggerStandIn("RC2400000123"))
            {
                var f = Open();
                try
                {
                    // The calibration dialog is modal, so its work happens inside OnModal. The
                    // write completes asynchronously, so a Forms timer polls on the dialog's
                    // message loop; a blocking wait would stall that loop.
                    TestEnv.OnModal = d =>
                    {
                        var reg = (FrmRegulate)d;
                        reg.Num_RegulateT.Value = 1.5m;
                        reg.Num_RegulateH.Value = -2m;
                        Get<Button>(reg, "btn_Set").PerformClick();
                        var poll = new System.Windows.Forms.Timer { Interval = 100 };
                        poll.Tick += (s, e) =>
                        {
                            // The window takes the set offsets as its result after the success box.
                            if (!TestEnv.Messages.Contains(Language.LNG_Success) || reg.RegulateH != -2f) return;
                            // The timer is disposed before the click so it cannot fire again while
                            // the dialog closes.
                            poll.Dispose();
                            Raise(Get<PictureBox>(reg, "pic_Close"), "OnClick");
                        };
                        poll.Start();
                    };
                    Raise(Get<PictureBox>(f, "pic_Regulate"), "OnClick");
                    // Closing the dialog copies its offsets into the setup window's own box.
                    Assert.Equal(1.5m, f.Num_RegulateT.Value);

                    // Closing without the helper keeps Comm.usbHid, so Open reuses it and reads
                    // the offsets back from the logger.
                    f.Close();
                    f = Open();
                    RCParameter read = Get<RCParameter>(f, "CFFPar");
                    Assert.Equal(1.5f, read.RegulateT);
                    Assert.Equal(-2f, read.RegulateH);

                    // Unplugged: the window's timer drops the device object; calibrating then
                    // reports the missing logger.
                    logger.Stop();
                    // Waits until the window's timer has set Comm.usbHid to null; the click before
                    // that would still find a device object.
                    WaitFor(() => Comm.usbHid == null, "the unplugged logger");
                    Raise(Get<PictureBox>(f, "pic_Regulate"), "OnClick");
                    Assert.Contains(Language.LNG_CommunicationError, TestEnv.Messages);
                }
                finally { Close(f); }
            }
        }
    }
}
