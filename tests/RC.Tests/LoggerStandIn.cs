using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace RC.Tests
{
    /// <summary>
    /// Starts the stand-in logger (stubs/logger/logger.py) on a pseudo-terminal under socat, at a
    /// temporary path, and points the setting LoggerDevice at it; Stop ends it, Dispose also
    /// clears the setting.
    /// </summary>
    sealed class LoggerStandIn : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rclogger-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;

        public LoggerStandIn(string serial = "RC0000000001", int records = 40)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(System.IO.Path.Combine(dir, "stubs/logger/logger.py")))
                dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/'));
            string script = System.IO.Path.Combine(dir, "stubs/logger/logger.py");
            socat = Process.Start(new ProcessStartInfo("socat", "PTY,rawer,link=" + Path + " \"EXEC:python3 " + script + " " + serial + " " + records + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Path); i++) Thread.Sleep(50);
            Properties.Settings.Default["LoggerDevice"] = Path;
        }

        [DllImport("libc")]
        static extern int kill(int pid, int signal);

        /// <summary>
        /// Sends socat SIGTERM, so that it removes its link, from this process: Mono did not always
        /// see a separate kill process exit, and waiting for it hung the test.
        /// </summary>
        public void Stop()
        {
            if (socat.HasExited) return;
            kill(socat.Id, 15);
            socat.WaitForExit(5000);
        }

        public void Dispose()
        {
            Stop();
            Properties.Settings.Default["LoggerDevice"] = "";
        }
    }
}
