using System;
using System.Windows.Forms;

namespace RC
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new Language();
        }
    }
}
