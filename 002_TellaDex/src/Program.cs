/*
 * Reads the start mode and language from the command line, then runs FormMain, showing any
 * escaping exception in a message box.
 */
using System;
using System.Windows.Forms;

namespace TellaDex
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            
            try
            {

                // No arguments, or two or more, set bSelfStart true; exactly one sets it false.
                // The first argument becomes str_lang only when it is en-US, zh-Hans or zh-Hant,
                // otherwise the language is left as it was.
                if (args.Length == 0)
                {
                    Config.bSelfStart = true;
                }              
                else if (args.Length == 1)
                {
                    Config.bSelfStart = false;

                    if (args[0] == "en-US" || args[0] == "zh-Hans" || args[0] == "zh-Hant")
                    {
                        FormMain.str_lang = args[0];
                    }

                }
                else
                {
                    Config.bSelfStart = true;

                    if (args[0] == "en-US" || args[0] == "zh-Hans" || args[0] == "zh-Hant")
                    {
                        FormMain.str_lang = args[0];
                    }
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
    }
}
