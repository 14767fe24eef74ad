using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HidSharp;
using RC.USBHID;

namespace RC
{
    /// <summary>
    /// One report exchanged with the logger: the report ID and its 64 data bytes. Every input
    /// report arrives in a new object with a new array, because the receivers keep them.
    /// </summary>
    public class report : EventArgs
    {
        public byte reportID;
        public byte[] reportBuff;

        public report(byte id, byte[] data)
        {
            reportID = id;
            reportBuff = data;
        }
    }

    public delegate void CloseDevice();

    /// <summary>
    /// The logger's USB HID connection. It finds the logger by the VID/PID of the language file,
    /// or, when the setting LoggerDevice names a device file (a hidraw node, or the pseudo-terminal
    /// of the stand-in logger), opens that file. A background thread reads the input reports and
    /// raises DataReceived on that thread, once per report. A device file follows hidraw: an
    /// output report is written as the report ID and 64 data bytes, an input report is read as its
    /// 64 data bytes (reports without a number carry no ID on input).
    /// </summary>
    public class hid : IDisposable
    {
        private const int ReportLength = 64;

        /// <summary>
        /// True while a logger is open.
        /// </summary>
        public static bool deviceOpened = false;

        public event EventHandler<report> DataReceived;

        /// <summary>
        /// Raised on the UI thread, once, when an open logger goes away.
        /// </summary>
        public event CloseDevice de_CloseDevice;

        private Stream input;
        private Stream output;
        private bool hidStream;
        private int inputLength;
        private int outputLength;
        private volatile bool lost;
        private volatile bool disposed;
        private bool closeRaised;
        /// <summary>
        /// The UI thread that creates the object, where the reader posts de_CloseDevice.
        /// </summary>
        private readonly SynchronizationContext ui = SynchronizationContext.Current as WindowsFormsSynchronizationContext;

        /// <summary>
        /// 1 when the logger has been found and opened by this call, 0 when it was already open,
        /// -1 when there is none or it has gone (then de_CloseDevice is raised).
        /// </summary>
        public int searchDevice()
        {
            if (input != null)
            {
                if (!lost)
                {
                    return 0;
                }
                Close();
                RaiseCloseDevice();
                return -1;
            }
            if (disposed)
            {
                return -1;
            }
            try
            {
                string path = Properties.Settings.Default.LoggerDevice;
                if (!string.IsNullOrEmpty(path))
                {
                    if (!File.Exists(path))
                    {
                        return -1;
                    }
                    input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                    output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                    hidStream = false;
                    inputLength = ReportLength;
                    outputLength = ReportLength + 1;
                }
                else
                {
                    DeviceID id = new DeviceID(Convert.ToUInt16(Language.LNG_PID, 16), Convert.ToUInt16(Language.LNG_VID, 16));
                    HidDevice device = DeviceList.Local.GetHidDevices(id.VID, id.PID).FirstOrDefault();
                    HidStream stream;
                    if (device == null || !device.TryOpen(out stream))
                    {
                        return -1;
                    }
                    stream.ReadTimeout = Timeout.Infinite;
                    input = output = stream;
                    hidStream = true;
                    inputLength = device.GetMaxInputReportLength();
                    outputLength = device.GetMaxOutputReportLength();
                }
            }
            catch (Exception)
            {
                Close();
                return -1;
            }
            lost = false;
            closeRaised = false;
            deviceOpened = true;
            Stream reading = input;
            Thread reader = new Thread(() => ReadReports(reading));
            reader.IsBackground = true;
            reader.Start();
            return 1;
        }

        /// <summary>
        /// 1 while the logger is open and usable, -1 otherwise.
        /// </summary>
        public int CheckDevicePresent()
        {
            return InsertedDevice() ? 1 : -1;
        }

        public bool InsertedDevice()
        {
            return input != null && !lost;
        }

        /// <summary>
        /// Sends r as one output report. The tag names the exchange and is not sent.
        /// </summary>
        public void Write(report r, string commandType)
        {
            Stream stream = output;
            if (stream == null || lost)
            {
                return;
            }
            byte[] buffer = new byte[outputLength];
            buffer[0] = r.reportID;
            Array.Copy(r.reportBuff, 0, buffer, 1, Math.Min(r.reportBuff.Length, outputLength - 1));
            try
            {
                stream.Write(buffer, 0, buffer.Length);
                stream.Flush();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the logger without waiting for the reader, which may be blocked in a receiver's
        /// Invoke on the thread that calls this. The reader ends when its read fails or returns.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
            Close();
        }

        private void Close()
        {
            Stream i = input, o = output;
            input = null;
            output = null;
            deviceOpened = false;
            try
            {
                if (i != null) i.Dispose();
                if (o != null && o != i) o.Dispose();
            }
            catch (Exception)
            {
            }
        }

        private void ReadReports(Stream stream)
        {
            while (!disposed)
            {
                byte id = 0;
                byte[] data = new byte[ReportLength];
                try
                {
                    if (hidStream)
                    {
                        byte[] raw = new byte[inputLength];
                        int n = stream.Read(raw, 0, raw.Length);
                        if (n <= 0) break;
                        id = raw[0];
                        Array.Copy(raw, 1, data, 0, Math.Min(n - 1, ReportLength));
                    }
                    else
                    {
                        // A hidraw node returns one report per read; a pseudo-terminal may split it.
                        for (int n = 0, k; n < ReportLength; n += k)
                        {
                            k = stream.Read(data, n, ReportLength - n);
                            if (k <= 0) throw new EndOfStreamException();
                        }
                    }
                }
                catch (Exception)
                {
                    break;
                }
                if (disposed) return;
                EventHandler<report> received = DataReceived;
                if (received != null)
                {
                    received(this, new report(id, data));
                }
            }
            if (disposed) return;
            lost = true;
            deviceOpened = false;
            if (ui != null)
            {
                ui.Post(delegate { RaiseCloseDevice(); }, null);
            }
        }

        private void RaiseCloseDevice()
        {
            if (closeRaised) return;
            closeRaised = true;
            CloseDevice handler = de_CloseDevice;
            if (handler != null) handler();
        }
    }
}
