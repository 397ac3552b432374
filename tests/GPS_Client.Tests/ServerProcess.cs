using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The stand-in platform server (stubs/GpsServer) started with mono on free loopback ports, with a
    /// fresh store from its seed file. Disposing it stops the process.
    /// </summary>
    public sealed class ServerProcess : IDisposable
    {
        public readonly int TcpPort = ClientApp.FreePort();
        public readonly int HttpPort = ClientApp.FreePort();
        private readonly Process process;

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "GPS_Client.sln")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        public ServerProcess()
        {
            string exe = Path.Combine(RepoRoot, "stubs", "GpsServer", "bin", "Debug", "net48", "GpsServer.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" --tcp " + TcpPort + " --http " + HttpPort);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            process = Process.Start(psi);
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("ready"))
            {
            }
            Assert.NotNull(line);
            process.BeginErrorReadLine();
        }

        /// <summary>
        /// The web root the client uses, for direct checks of the server's store.
        /// </summary>
        public string WebRoot
        {
            get { return "http://127.0.0.1:" + HttpPort; }
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
