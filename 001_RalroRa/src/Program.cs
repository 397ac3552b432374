/*
 * The entry point sets WinForms visual styles and raises the per-host HTTP connection limit. It
 * then starts the logger and loads the config and language resources in that order. Finally it
 * runs FormMain's message loop on this STA thread.
 */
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
            // Mono 下界面线程上的同步请求（如登录后的 userPermission!getSwitch）要等被异步请求占着的连接，
            // 而那些异步请求要等界面线程空闲才结束；每台主机默认只有 2 个连接时两边互等到超时
            System.Net.ServicePointManager.DefaultConnectionLimit = 16;
            FormMain.logger.Start();
            Config.loadFromFile();
            FormStartup.LoadRes();
            Application.Run(new FormMain());
        }
    }
}
