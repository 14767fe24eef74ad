using System;
using System.Windows.Forms;

namespace RC
{
    static class Program
    {
        /// <summary>
        /// Reads the texts (Language.lng), creates or opens the database and runs the main window;
        /// a database that cannot be opened ends the program after a message.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Language();
            if (Communal.ConnDataBase() != 0)
            {
                MessageBox.Show(Language.LNG_OpenDateError);
                return;
            }
            Application.Run(new FrmMain1());
        }
    }
}
