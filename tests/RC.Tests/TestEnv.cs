using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RC.Tests
{
    /// <summary>
    /// The program reads and writes its files beside the exe (Application.StartupPath). Under
    /// dotnet test that is the test host's folder, so the files the build copies beside RC.exe are
    /// copied there once, and the texts are loaded as the program loads them at its start.
    /// </summary>
    static class TestEnv
    {
        static bool ready;

        public static void Init()
        {
            if (ready) return;
            foreach (string name in new[] { "Language.lng" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Application.StartupPath, name), true);
            new Language();
            ready = true;
        }
    }
}
