using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RC.Tests
{
    /// <summary>
    /// The program reads and writes its files beside the exe (Application.StartupPath). Under
    /// dotnet test that is the test host's folder, so the files the build copies beside RC.exe are
    /// copied there once, and the texts are loaded as the program loads them at its start.
    /// A timer answers the modal windows the program opens, so that no dialog hangs a test:
    /// message boxes get <see cref="Answer"/> and their texts go to <see cref="Messages"/>;
    /// any other modal window is handed once to <see cref="OnModal"/> (closed when that is null).
    /// </summary>
    static class TestEnv
    {
        static bool ready;
        static Timer timer;
        static readonly HashSet<Form> seen = new HashSet<Form>();
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        public static Action<Form> OnModal;

        public static void Init()
        {
            Messages.Clear();
            Answer = DialogResult.OK;
            OnModal = null;
            if (ready) return;
            // Mono's file dialogs open in the last folder kept in ~/.mono/mwf_config; one that no
            // longer exists (an earlier checkout) hangs the next dialog.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
            // The database of an earlier run would still hold its data sets.
            File.Delete(Path.Combine(Application.StartupPath, "data.sdf"));
            foreach (string name in new[] { "Language.lng", "alarm.png", "ok.png", "noAlarm.png" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Application.StartupPath, name), true);
            new Language();
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerModals();
            timer.Start();
            ready = true;
        }

        /// <summary>Types a path into the save dialog and presses Save.</summary>
        public static void SaveAs(Form f, string path)
        {
            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        static void AnswerModals()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                if (f.GetType().DeclaringType == typeof(MessageBox))
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = Answer;
                }
                else if (OnModal != null) { seen.Add(f); OnModal(f); }
                else f.Close();
            }
        }
    }
}
