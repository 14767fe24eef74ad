/*
 * Exercises the hid class against a LoggerStandIn that each test plugs in. A test searches and
 * opens the device, writes commands built by Communal, and waits through Take for the reports that
 * DataReceived puts into a BlockingCollection. Beyond single exchanges, it checks that the device
 * is opened only once, what happens when it is removed, and that Dispose can run while a reader is
 * blocked in Invoke. It also checks how parameter blocks are parsed into RCParameter and
 * RC61Parameter, and what the progress window shows for a packet count.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RC.Tests
{
    public class HidTests
    {
        public HidTests() { TestEnv.Init(); }

        static report Take(BlockingCollection<report> replies)
        {
            report r;
            // The test waits up to 10 s for the next delivered report; on timeout it fails with
            // "no reply" instead of blocking forever.
            Assert.True(replies.TryTake(out r, 10000), "no reply");
            return r;
        }

        [Fact]
        public void FoundLoggerOpensOnceAndAnswersAReadWithAReport()
        {
            using (var logger = new LoggerStandIn("RC2400000123"))
            {
                var usb = new hid();
                var replies = new BlockingCollection<report>();
                // Replies are queued in a BlockingCollection so the test can wait for each one
                // with a timeout.
                usb.DataReceived += (s, e) => replies.Add(e);
                try
                {
                    // The first search finds and opens the logger and returns 1. A second search
                    // while it is open returns 0, so the device is not opened twice.
                    Assert.Equal(1, usb.searchDevice());
                    Assert.Equal(0, usb.searchDevice());
                    Assert.True(hid.deviceOpened);
                    Assert.Equal(1, usb.CheckDevicePresent());
                    // This sends the first of the parameter-read commands, and the reply must be a
                    // full 64-byte report.
                    usb.Write(new report(0, Communal.ReadParameterCommand()[0]), Language.LNG_ReadParameter);
                    byte[] reply = Take(replies).reportBuff;
                    Assert.Equal(64, reply.Length);
                    Assert.Equal(new byte[] { 0x33, 0xCC, 0x00, 0x3C, 0x03 }, reply.Take(5));
                    // Bytes 11 and 12 form a big-endian number, and the serial follows as 12 ASCII
                    // bytes from offset 13.
                    Assert.Equal(307, reply[11] * 256 + reply[12]);
                    Assert.Equal("RC2400000123", Encoding.ASCII.GetString(reply, 13, 12));
                }
                finally { usb.Dispose(); }
                // deviceOpened is static, and Dispose must clear it so that later searches on any
                // instance see no open device.
                Assert.False(hid.deviceOpened);
            }
        }

        [Fact]
        public void ParameterReadsParseIntoRCParameterAndUploadBringsBackEveryRecord()
        {
            using (var logger = new LoggerStandIn("RC2400000123", 40))
            {
                var usb = new hid();
                var replies = new BlockingCollection<report>();
                usb.DataReceived += (s, e) => replies.Add(e);
                try
                {
                    Assert.Equal(1, usb.searchDevice());
                    var blocks = new List<byte[]>();
                    // Each parameter command gets exactly one reply, taken in order, and
                    // RCParameter parses the whole list of blocks.
                    foreach (byte[] command in Communal.ReadParameterCommand())
                    {
                        usb.Write(new report(0, command), Language.LNG_ReadParameter);
                        blocks.Add(Take(replies).reportBuff);
                    }
                    var par = new RCParameter(blocks);
                    // Parsing shows no message box.
                    Assert.Empty(TestEnv.Messages);
                    Assert.Equal("RC2400000123", par.SerialNum);
                    Assert.Equal(40, par.ActualNumber);

                    var records = new List<Dictionary<string, object>>();
                    // Each upload packet carries 6 records, so packets are requested while p*6 is
                    // below ActualNumber. For 40 records p runs 0 to 6, which is seven packets.
                    for (int p = 0; p * 6 < par.ActualNumber; p++)
                    {
                        usb.Write(new report(0, Communal.UpLoadCommand(p, 0x30)), Language.LNG_UpLoad);
                        records.AddRange(Communal.analysisRecord(Take(replies).reportBuff, 6));
                    }
                    Assert.Equal(40, records.Count);
                    var times = records.Select(r => (DateTime)r["Time"]).ToList();
                    // Each time minus the one before must equal Interval seconds, so no record is
                    // lost or repeated across packet borders.
                    Assert.All(times.Skip(1).Zip(times, (b, a) => b - a), d => Assert.Equal(TimeSpan.FromSeconds(par.Interval), d));
                    // Only the record at index 9, the tenth, carries a mark.
                    Assert.Equal(new[] { 9 }, Enumerable.Range(0, 40).Where(i => (int)records[i]["Mark"] == 1));
                    Assert.Contains(records, r => (float)r["Temp"] > par.UpLimitT[0]);
                }
                finally { usb.Dispose(); }
            }
        }

        [Fact]
        public void OldRC51StopModeOutsideItsThreePatternsReadsAsNoText()
        {
            var par = new RCParameter { Model = "RC-51", FirmVersion = "1.0", StopModeSet = new[] { 0, 0, 1 } };
            Assert.Equal("", par.StopModeSetText);
        }

        [Fact]
        public void RC61DelayedStartAddsTheDelayInHoursWhateverTheCulture()
        {
            var reply = new byte[160];
            reply[3] = 40;                                  // RC-4: 16000 records
            reply[6] = 1;                                   // every 60 s
            reply[19] = 3;                                  // delayed start
            reply[148] = 0x15;                              // 1.5 h
            foreach (int at in new[] { 20, 31 })
                new byte[] { 0x07, 0xE8, 5, 7, 13, 0, 0 }.CopyTo(reply, at);
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so running under it shows that the result does
            // not depend on the culture. The old culture is restored in finally.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var par = new RC61Parameter();
                Assert.True(par.connentPar(reply));
                // 16000 records at 60 s span 15999 intervals after the first one, plus the 1.5 h
                // delay of 5400 s. The result is formatted with the program's date and time
                // patterns.
                Assert.Equal(new DateTime(2024, 5, 7, 13, 0, 0).AddSeconds(15999 * 60 + 5400).ToString(Communal.datetype + " " + Communal.timetype), par.EstimationStopTime);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void EveryInputReportArrivesOnceInOrderInItsOwnReport()
        {
            using (var logger = new LoggerStandIn())
            {
                var usb = new hid();
                var replies = new BlockingCollection<report>();
                usb.DataReceived += (s, e) => replies.Add(e);
                try
                {
                    Assert.Equal(1, usb.searchDevice());
                    // A burst: the replies follow each other on the stream without a pause.
                    for (int p = 0; p < 40; p++)
                        usb.Write(new report(0, Communal.UpLoadCommand(p, 0x30)), Language.LNG_UpLoad);
                    // Forty replies are taken, then after 300 ms the queue must still be empty, so
                    // no report arrived twice.
                    var got = Enumerable.Range(0, 40).Select(p => Take(replies)).ToList();
                    Thread.Sleep(300);
                    Assert.Empty(replies);
                    // Byte 6 echoes the packet number, in the order the commands were sent.
                    Assert.Equal(Enumerable.Range(0, 40), got.Select(r => (int)r.reportBuff[6]));
                    // Bytes 7 and 8 hold p*6 big-endian, for example 18 for packet 3, so every
                    // reply matches its own request.
                    Assert.Equal(Enumerable.Range(0, 40).Select(p => p * 6), got.Select(r => r.reportBuff[7] * 256 + r.reportBuff[8]));
                    // Arrays compare by reference, so 40 distinct buffers means no report shares
                    // or reuses another's byte array.
                    Assert.Equal(40, got.Select(r => r.reportBuff).Distinct().Count());
                    Assert.Equal(40, got.Distinct().Count());
                }
                finally { usb.Dispose(); }
            }
        }

        [Fact]
        public void ClosedLoggerGivesMinusOneAndRaisesCloseDeviceOnceOnTheUiThread()
        {
            // A WinForms synchronization context is installed on this thread. The check below
            // needs de_CloseDevice raised here, and DoEvents in the loop lets queued work run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (var logger = new LoggerStandIn())
            {
                var usb = new hid();
                var raisedOn = new List<int>();
                usb.de_CloseDevice += () => raisedOn.Add(Thread.CurrentThread.ManagedThreadId);
                Assert.Equal(1, usb.searchDevice());
                // Stopping the logger removes it. The loop waits up to 100 × 50 ms for
                // de_CloseDevice while pumping messages.
                logger.Stop();
                for (int i = 0; i < 100 && raisedOn.Count == 0; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
                // With the logger gone, a search returns -1, and the event has been raised exactly
                // once, on this thread.
                Assert.Equal(-1, usb.searchDevice());
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, raisedOn);
                Assert.False(hid.deviceOpened);
                Assert.False(usb.InsertedDevice());
                usb.Dispose();
            }
        }

        [Fact]
        public void DisposeOnTheUiThreadDoesNotWaitForAReaderInInvokeAndEndsDelivery()
        {
            using (var logger = new LoggerStandIn())
            using (var ui = new Control())
            {
                // CreateControl gives ui a handle, so that Invoke from the reader thread can reach
                // this thread.
                ui.CreateControl();
                var usb = new hid();
                var received = new List<report>();
                bool disposed = false;
                // Each report is marshalled to this thread. The first one disposes usb inside the
                // Invoke, while the reader that raised it is still waiting for that Invoke to
                // return.
                usb.DataReceived += (s, e) => ui.Invoke(new Action(() =>
                {
                    received.Add(e);
                    if (received.Count == 1) { usb.Dispose(); disposed = true; }
                }));
                Assert.Equal(1, usb.searchDevice());
                // Five packets are requested, so more reports are pending when Dispose runs.
                for (int p = 0; p < 5; p++)
                    usb.Write(new report(0, Communal.UpLoadCommand(p, 0x30)), Language.LNG_UpLoad);
                // If Dispose waited for that blocked reader, this thread would never come back.
                // The timer fires on a pool thread after 20 s and ends the process instead of
                // hanging the run. Meanwhile the loop pumps messages for 40 × 25 ms so the Invokes
                // are served.
                using (new System.Threading.Timer(_ => Environment.FailFast("Dispose waited for the reader blocked in Invoke"), null, 20000, Timeout.Infinite))
                    for (int i = 0; i < 40; i++)
                    {
                        Thread.Sleep(25);
                        Application.DoEvents();
                    }
                // Only the first report is delivered; the ones after Dispose never reach the
                // handler.
                Assert.True(disposed);
                Assert.Single(received);
            }
        }

        [Fact]
        public void ProgressWindowShowsThePacketOfTheTotalAndTheRecords()
        {
            using (var progress = new FrmProgress())
            {
                // Packet 3 of 7 with 40 records gives a bar at value 3 of maximum 7, and labels
                // showing 3/7 and the record total.
                progress.frmProgress_MyEvent(3, 7, 40);
                var bar = progress.Controls.OfType<ProgressBar>().Single();
                Assert.Equal(new[] { 3, 7 }, new[] { bar.Value, bar.Maximum });
                var texts = string.Join("|", progress.Controls.OfType<Label>().Select(l => l.Text));
                Assert.Contains(Language.LNG_UploadingData + " 3/7", texts);
                Assert.Contains(Language.LNG_DataSum + ": 40", texts);
            }
        }
    }
}
