using System;
using System.Windows.Forms;

namespace RalroRa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormMain.logger.Start();
            Config.loadFromFile();
            FormStartup.LoadRes();
            Application.Run(new FormMain());
        }
    }
}
