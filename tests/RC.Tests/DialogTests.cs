/*
 * Drives the program's dialogs with no person at the keyboard. Each test sets TestEnv.OnModal, the
 * handler given each dialog as it opens, which fills in and clicks the dialog's controls. The test
 * then checks what the dialog left behind: the shared Communal state, the files it wrote, or
 * TestEnv.Messages. Loaded puts a known data set into Communal.DicInformation before the export
 * and alarm dialogs read it. Later defers an answer, so that a dialog opened from inside that
 * answer can be answered too. The mail tests save settings to an XML file and read them back
 * through a second dialog, and one of them sends a real mail to a Python mail server on this
 * machine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using MarkControl;
using NPOI.HSSF.UserModel;
using Xunit;

namespace RC.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so TestEnv.Init runs before each one of
        /// them.
        /// </summary>
        public DialogTests() { TestEnv.Init(); }

        static void Answer(Form f, string text, string button)
        {
            // Controls[name] looks only at the form's direct children, so txt_Input and the named
            // button must sit on the form itself, as they do in InputBox and FrmPassword.
            f.Controls["txt_Input"].Text = text;
            ((Button)f.Controls[button]).PerformClick();
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            // With true, Find also searches nested containers. Single throws when no control or
            // more than one has the name, so a renamed control fails the test at once.
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the answer after the timer's tick has returned: Mono does not tick a timer again
        /// inside its own tick, so a dialog opened by the answer would not be answered.
        /// </summary>
        static Action<Form> Later(Action<Form> answer)
        {
            // BeginInvoke queues the answer on the message loop that is showing the dialog, so it
            // runs only once the current handler has returned.
            return f => f.BeginInvoke(answer, f);
        }

        /// <summary>A click on a picture that serves as a button.</summary>
        static void Click(Form f, string name)
        {
            // PictureBox has no PerformClick, so the protected Control.OnClick is called by
            // reflection to raise the Click event the form listens to.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(f, name), new object[] { EventArgs.Empty });
        }

        /// <summary>A loaded data set, records a minute apart, multiple alarm limits 50 40 30 / 0 -10.</summary>
        static RCParameter Loaded(string serial, params float[] temps)
        {
            var dt = new DataTable();
            // Each entry is Name:Type, and the type part gets a System. prefix for Type.GetType,
            // so Int32 becomes System.Int32.
            foreach (var c in new[] { "Id:Int32", "Time:DateTime", "Temp:Single", "Hum:Single", "Mark:Boolean", "Pause:Boolean", "Stop:Boolean" })
                dt.Columns.Add(c.Split(':')[0], Type.GetType("System." + c.Split(':')[1]));
            // Row i gets Id i+1 and a time i minutes after 13:00, humidity 50 and no mark, pause
            // or stop. Two temperatures give Ids 1 and 2 at 13:00 and 13:01.
            for (int i = 0; i < temps.Length; i++)
                dt.Rows.Add(i + 1, new DateTime(2024, 5, 7, 13, i, 0), temps[i], 50f, false, false, false);
            // Interval is 60 s to match the minute spacing of the rows, and ActualNumber equals
            // the number of rows.
            var p = new RCParameter
            {
                Model = "RC-51", SerialNum = serial, TravelNum = "7", ChannelType = "T", TemType = "°C", StopModeSet = new[] { 0, 1, 1 },
                Interval = 60, RecordBeginTime = new DateTime(2024, 5, 7, 13, 0, 0), ActualNumber = temps.Length, AlarmModeTValue = 1,
                UpLimitT = new[] { 30f, 40f, 50f }, DownLimitT = new[] { 0f, -10f, -20f }, RecordDT = dt
            };
            p.ComputePar(dt);
            // The dialogs read the chosen set from shared statics. Clearing drops sets left by
            // earlier tests, the set goes in as key 0, and frmDataSelectdDgv points at index 0.
            Communal.DicInformation.Clear();
            Communal.DicInformation.Add(0, p);
            Communal.frmDataSelectdDgv = 0;
            return p;
        }

        /// <summary>
        /// As the curve export runs it: the main window writes the full curve to tmp.bmp when the
        /// dialog asks (eventRefresh) and reloads after it (eventLoad).
        /// </summary>
        [Theory]
        [InlineData("rb_Excel", "X1.xls")]
        [InlineData("rb_Pdf", "X1.pdf")]
        public void ExportWritesTheShownDataSetAfterTheFullCurveIsDrawn(string format, string name)
        {
            Loaded("X1", 12.5f, 31.5f);
            string pic = Path.Combine(Application.StartupPath, "tmp.bmp"), file = Path.Combine(Application.StartupPath, name);
            // Both files are deleted first, so the checks read only what this export writes.
            File.Delete(pic);
            File.Delete(file);
            var events = new List<string>();
            var frm = new FrmExport(pic, true, false);
            // The handler does the main window's part: it records Communal.export at the moment of
            // the request and writes a 40 by 30 picture in JPEG form to tmp.bmp.
            frm.eventRefresh += () => { events.Add("refresh " + Communal.export); using (var b = new Bitmap(40, 30)) b.Save(pic, ImageFormat.Jpeg); };
            frm.eventLoad += () => events.Add("load");
            // One handler sees both dialogs. The export dialog gets the format and the Export
            // click, and any other dialog, the save dialog that Export opens, is given the target
            // path by TestEnv.SaveAs.
            TestEnv.OnModal = Later(f =>
            {
                if (f == frm) { Find<RadioButton>(f, format).Checked = true; Find<Button>(f, "btn_Export").PerformClick(); }
                else TestEnv.SaveAs(f, file);
            });

            frm.ShowDialog();

            // Exactly one refresh happens, seen while Communal.export was true, then one load. The
            // next check shows the flag is cleared again, so export mode lasts only for the
            // drawing.
            Assert.Equal(new[] { "refresh True", "load" }, events);
            Assert.False(Communal.export);
            string text;
            if (name.EndsWith(".xls"))
                using (var fs = File.OpenRead(file))
                {
                    var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    // The cells of every non-null row are joined with |, so a cell holding exactly
                    // 12.5 shows up as |12.5|, and a longer number that merely contains 12.5 does
                    // not count.
                    text = string.Join("|", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
                    Assert.Contains("|12.5|", text);
                }
            else
            {
                var reader = new PdfReader(file);
                // Page content streams are read as Windows-1252 text. Shown strings sit in them as
                // PDF literal strings in parentheses, which is why the expected texts carry
                // brackets: (X1_7) joins SerialNum and TravelNum with an underscore.
                text = string.Join("", Enumerable.Range(1, reader.NumberOfPages).Select(i => Encoding.GetEncoding(1252).GetString(reader.GetPageContent(i))));
                reader.Close();
                Assert.Contains("(X1_7)", text);
                Assert.Contains(" 12.5)", text);
                // The record table's columns fit: its header and whole times are written.
                Assert.Contains("(Time)", text);
                Assert.Contains("(13:01:00)", text);
            }
            Assert.Contains("31.5", text);
            // Exactly one message appears, the save notice built from the two texts around the
            // file path.
            Assert.Equal(Language.LNG_SaveSucess1 + " " + file + " " + Language.LNG_Success, TestEnv.Messages.Single());
        }

        [Fact]
        public void ChangedAlarmLimitsReachTheLoadedDataSetAndTheOwner()
        {
            RCParameter p = Loaded("M1", 12.5f, 31.5f);
            int raised = 0;
            var frm = new FrmModify();
            frm.eventAlarmModify += () => raised++;
            TestEnv.OnModal = f =>
            {
                Find<TextBox>(f, "txt_AlarmUp2").Text = "35.57";
                Find<TextBox>(f, "txt_AlarmDown2").Text = "-5.46";
                Find<Button>(f, "btn_Save").PerformClick();
            };

            frm.ShowDialog();

            Assert.Equal(1, raised);
            // The second up and down boxes feed index 0 of the limit arrays. Values keep one
            // decimal, cut off rather than rounded: 35.57 becomes 35.5 and -5.46 becomes -5.4.
            Assert.Equal(35.5f, p.UpLimitT[0]);
            Assert.Equal(-5.4f, p.DownLimitT[0]);
            Assert.Equal(Language.LNG_Modify, Communal.nowWork);
            // Saving the limits shows no message box at all.
            Assert.Empty(TestEnv.Messages);
        }

        [Fact]
        public void MailSettingsAndAddedRecipientComeBackFromTheSettingsFile()
        {
            string first = Path.Combine(Application.StartupPath, "mail1.xml"), copy = Path.Combine(Application.StartupPath, "mail2.xml");
            // Deleting the settings file makes the first dialog start from no saved settings.
            File.Delete(first);
            Communal.EmailCFGName = first;
            TestEnv.OnModal = Later(f =>
            {
                // pic_ADD opens an InputBox from inside this answer. Because of Later that box
                // comes back to this handler, which types the recipient and confirms.
                if (f is InputBox) { Answer(f, "ops@example.com", "btn_OK"); return; }
                Find<TextBox>(f, "txtSmtp").Text = "127.0.0.1";
                Find<TextBox>(f, "txtEmail").Text = "logger@example.com";
                Find<TextBox>(f, "txtPassword").Text = "pa55word";
                Find<TextBox>(f, "txt_Topic").Text = "Logger report";
                Find<CheckBox>(f, "chk_Pdf").Checked = true;
                Click(f, "pic_ADD");
                // The new recipient is item 0, and it is checked so that the saved list records it
                // as chosen.
                Find<CheckedListBox>(f, "clst_ReceiveAdd").SetItemChecked(0, true);
                Click(f, "pic_Save");
                f.Close();
            });
            new FrmSystemSet().ShowDialog();
            Assert.Equal(new[] { Language.LNG_Success }, TestEnv.Messages);
            // The file does not hold the typed password as typed, yet the second dialog shows it
            // again, so it is kept in some other form.
            Assert.DoesNotContain("pa55word", File.ReadAllText(first));

            // Pointing EmailCFGName at a copy makes the second dialog take every value from what
            // the file holds, under a path this dialog never wrote.
            File.Copy(first, copy, true);
            Communal.EmailCFGName = copy;
            var shown = new List<object>();
            TestEnv.OnModal = f =>
            {
                var list = Find<CheckedListBox>(f, "clst_ReceiveAdd");
                shown.AddRange(new object[] { Find<TextBox>(f, "txtSmtp").Text, Find<TextBox>(f, "txtEmail").Text, Find<TextBox>(f, "txtPassword").Text, Find<TextBox>(f, "txt_Topic").Text,
                    Find<CheckBox>(f, "chk_Pdf").Checked, Find<CheckBox>(f, "chk_Excel").Checked, list.Items.Count, list.Items[0], list.GetItemChecked(0) });
                f.Close();
            };
            new FrmSystemSet().ShowDialog();
            // The values are checked in order: server, sender, password, topic, PDF on, Excel off,
            // one recipient, its address, and checked.
            Assert.Equal(new object[] { "127.0.0.1", "logger@example.com", "pa55word", "Logger report", true, false, 1, "ops@example.com", true }, shown);
        }

        [Fact]
        public void PasswordBoxMasksAndReturnsTheTypedTextOrTheDefaultWhenCancelled()
        {
            // The mask starts as '\0', so the check on it fails if the handler never ran.
            char mask = '\0';
            TestEnv.OnModal = f => { mask = ((TextBox)f.Controls["txt_Input"]).PasswordChar; Answer(f, "1234", "btn_OK"); };
            Assert.Equal("1234", FrmPassword.Input(Language.LNG_InPutBoxPrompt, Language.LNG_PasswordPrompt, "Null"));
            Assert.Equal('*', mask);
            TestEnv.OnModal = f => Answer(f, "a@b.cn", "btn_Cancel");
            // Cancel returns the default passed in, Null, even though text was typed.
            Assert.Equal("Null", InputBox.Input(Language.LNG_Prompts, Language.LNG_EmailPrompt, "Null"));
        }

        [Fact]
        public void AboutBoxShowsTheAssemblyVersion()
        {
            string shown = null;
            TestEnv.OnModal = f => { shown = f.Controls["lb_Version"].Text; f.Close(); };
            new FrmAbout().ShowDialog();
            // The label is the version prefix, a space, then the assembly version as
            // Version.ToString prints it.
            Assert.Equal(Language.LNG_VersionNumber + " " + typeof(FrmAbout).Assembly.GetName().Version, shown);
        }

        /// <summary>
        /// For each drag direction the note box, placed as drawMark places it from CFG, lies in
        /// the dragged rectangle with its corner at the press point, the arrow ends at the release
        /// point and the note's lines are kept.
        /// </summary>
        [Theory]
        [InlineData(0, 100, 50, 180, 110)]
        [InlineData(1, 180, 50, 100, 110)]
        [InlineData(2, 100, 110, 180, 50)]
        [InlineData(3, 180, 110, 100, 50)]
        public void MarkGeometryFollowsTheDraggedRectangle(int direction, int pressX, int pressY, int releaseX, int releaseY)
        {
            // corner is the top-left of the dragged rectangle whatever the direction. For
            // direction 1, the press at (180,50) and release at (100,110) give corner (100,50),
            // and rect spans x 100..180 and y 50..110.
            var corner = new Point(System.Math.Min(pressX, releaseX), System.Math.Min(pressY, releaseY));
            var rect = new Rectangle(corner, new Size(80, 60));
            var mark = new markControl(60, 80, corner, new Point(releaseX, releaseY), direction, new Size(400, 300));
            // The newline must split the note into two entries of txtList.
            mark.Controls["rtb_Note"].Text = "door open\nat 10:00";
            var cfg = mark.CFG;
            Assert.Equal(direction, cfg.direction);
            Assert.Equal(corner, cfg.parentPoint);
            // arrStart and arrStop are relative to the corner, so adding the corner gives back the
            // press and release points.
            Assert.Equal(new Point(pressX, pressY), new Point(corner.X + cfg.arrStart.X, corner.Y + cfg.arrStart.Y));
            Assert.Equal(new Point(releaseX, releaseY), new Point(corner.X + cfg.arrStop.X, corner.Y + cfg.arrStop.Y));
            // The note box hangs from the press point. Directions 1 and 3 press on the right, so
            // the box extends left by txtWidth; directions 2 and 3 press at the bottom, so it
            // extends up by txtHeight; direction 0 extends right and down.
            int x = pressX - (direction == 1 || direction == 3 ? cfg.txtWidth : 0);
            int y = pressY - (direction >= 2 ? cfg.txtHeight : 0);
            var box = new Rectangle(x, y, cfg.txtWidth, cfg.txtHeight);
            Assert.True(rect.Contains(box) && box.Width > 0 && box.Height > 0, box + " in " + rect);
            Assert.Equal(new[] { "door open", "at 10:00" }, cfg.txtList);
        }

        /// <summary>
        /// The test mail goes through Communal.sendEmail to Python's debugging mail server on this
        /// machine (its port is set in the test's App.config), which prints what it receives.
        /// </summary>
        [Fact]
        public void TestMailReachesTheMailServerOnThisMachine()
        {
            var server = Process.Start(new ProcessStartInfo("python3", "-u -W ignore -m smtpd -n -c DebuggingServer 127.0.0.1:8025") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The loop waits until the server accepts connections: up to 101 tries 50 ms
                // apart, about five seconds, before the last SocketException is rethrown.
                for (int i = 0; ; i++)
                    try { new TcpClient("127.0.0.1", 8025).Close(); break; }
                    catch (SocketException) { if (i == 100) throw; Thread.Sleep(50); }
                Communal.EmailCFGName = Path.Combine(Application.StartupPath, "mail3.xml");
                // A fresh settings file means the dialog starts from no saved values.
                File.Delete(Communal.EmailCFGName);
                TestEnv.OnModal = Later(f =>
                {
                    if (f is InputBox) { Answer(f, "ops@example.com", "btn_OK"); return; }
                    Find<TextBox>(f, "txtSmtp").Text = "127.0.0.1";
                    Find<TextBox>(f, "txtEmail").Text = "logger@example.com";
                    Find<TextBox>(f, "txtPassword").Text = "pa55word";
                    Click(f, "pic_ADD");
                    Find<CheckedListBox>(f, "clst_ReceiveAdd").SetItemChecked(0, true);
                    // pic_Test sends the test mail with the values entered above, before the
                    // dialog is closed.
                    Click(f, "pic_Test");
                    f.Close();
                });
                new FrmSystemSet().ShowDialog();
                var waited = Stopwatch.StartNew();
                // The result message can arrive after the dialog has closed, so messages are
                // pumped for up to 20 s until one appears.
                while (TestEnv.Messages.Count == 0 && waited.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal(new[] { Language.LNG_EmailSuccess }, TestEnv.Messages);
            }
            finally { server.Kill(); }
            // The output is read after the process has ended, so ReadToEnd returns everything it
            // printed, including the headers checked below.
            string received = server.StandardOutput.ReadToEnd();
            Assert.Contains("From: logger@example.com", received);
            Assert.Contains("To: ops@example.com", received);
            Assert.Contains("Subject: TestEmail", received);
        }
    }
}
