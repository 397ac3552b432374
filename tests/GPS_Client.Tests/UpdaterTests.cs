/*
 * Drives the updater end to end as a separate mono process. Each test gets its own temp program
 * folder holding a copy of the updater's build output, old data files and an old local file list;
 * Setup then points the folder's config files at a freshly started server. The window is driven
 * from outside: xdotool lists the visible X windows, which are matched on their title text,
 * clicked, and polled until a step's label appears. Afterwards the tests compare the folder's
 * files and list with the server's update site. Dispose kills the updater and any client it
 * launched, then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace RalroRa.Tests
{
    /// <summary>
    /// The updater (002_TellaDex) as a user runs it: `mono TellaDex.exe` in a temp program folder (a copy of its
    /// build output, so GPS_Client.exe lies beside it) with client.xml/server.xml/update.xml pointing at the
    /// stand-in's update site (stubs/GpsServer/www/update). It runs in its own process; its buttons are clicked
    /// and its texts read through xdotool (Mono names each control's X window after its Text).
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        private const string OldList = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<UpdateList>"
            + "<UpdateNode Name=\"readme.txt\" Version=\"1.0.0.1\" Size=\"1KB\" Url=\"\" />"
            + "<UpdateNode Name=\"Data\\notice.txt\" Version=\"1.0.0.1\" Size=\"1KB\" Url=\"\" /></UpdateList>";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder under the
        /// temp path, and its Dispose removes it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        private readonly string app;
        /// <summary>
        /// Each updater process that Start launched, so Dispose can kill any still running when a
        /// test fails before they exit.
        /// </summary>
        private readonly List<Process> started = new List<Process>();

        public UpdaterTests()
        {
            app = Path.Combine(root, "app");
            string bin = Path.Combine(ServerProcess.RepoRoot, "002_TellaDex", "bin", "Debug", "net48");
            Directory.CreateDirectory(app);
            // Directory.GetFiles does not recurse, so only the top-level files of the build output
            // are copied, flat into app.
            foreach (string f in Directory.GetFiles(bin))
                File.Copy(f, Path.Combine(app, Path.GetFileName(f)));
            // The old data files and the list written here are what the updater compares against
            // the remote list; their texts "old readme" and "old notice" let the tests see whether
            // a file was replaced.
            Directory.CreateDirectory(Path.Combine(app, "Data"));
            File.WriteAllText(Path.Combine(app, "readme.txt"), "old readme");
            File.WriteAllText(Path.Combine(app, "Data", "notice.txt"), "old notice");
            File.WriteAllText(Path.Combine(app, "update.xml"), OldList);
        }

        /// <summary>
        /// Writes client.xml with the server's ports and server.xml naming the remote list under
        /// /update/ and the remote folder the files come from. remoteList selects the list the
        /// updater reads, e.g. "outside.xml" for the test with a name that leads out of the folder.
        /// </summary>
        private void Setup(ServerProcess server, string remoteList)
        {
            ClientApp.WriteClientXml(app, "127.0.0.1", server.TcpPort, server.HttpPort);
            File.WriteAllText(Path.Combine(app, "server.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<server><remote_update_file name=\"/update/"
                + remoteList + "\"/><remote_file_path name=\"/update/\"/></server>");
        }

        private Process Start(string args)
        {
            // The program folder is the working directory, so the relative config names and the
            // err log resolve inside it; args is passed through, e.g. "en-US" for the English
            // texts.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "TellaDex.exe " + args);
            psi.WorkingDirectory = app;
            psi.UseShellExecute = false;
            // MONO_IOMAP=all lets Mono resolve the backslash in names such as Data\notice.txt to a
            // path on this file system.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            Process p = Process.Start(psi);
            // Output and error are drained asynchronously and discarded, so the child cannot block
            // on a full pipe.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            started.Add(p);
            return p;
        }

        [Fact]
        public void NoArgument_UpdatesTheNewerFileAndStartsTheClient()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Setup(server, "update.xml");
                Process updater = Start("");

                // The same window id is reused after a click, because its title follows the
                // button's Text: the update text before the first click, the next-step text after
                // it.
                string next = WaitWindow("更新(&N)>");
                Assert.NotNull(WaitWindow("1个新文件，建议您立即升级"));
                string cancel = WaitWindow("取消(&C)");
                Click(next);
                WaitText(next, "下一步(&N)>");
                Click(next);
                // The second click runs the download; once it completes, the cancel button shows
                // the finish text, and the checks below run while the window is still open.
                Assert.NotNull(WaitWindow("升级完成"));
                WaitText(cancel, "完成");

                string site = Path.Combine(ServerProcess.RepoRoot, "stubs", "GpsServer", "www", "update");
                // Only the newer file is replaced: notice.txt now equals the site's copy,
                // readme.txt keeps its old text, no .bak files are left anywhere, and the local
                // list carries notice.txt at 1.0.0.2.
                Assert.Equal(File.ReadAllText(Path.Combine(site, "Data", "notice.txt")), File.ReadAllText(Path.Combine(app, "Data", "notice.txt")));
                Assert.Equal("old readme", File.ReadAllText(Path.Combine(app, "readme.txt")));
                Assert.Empty(Directory.GetFiles(app, "*.bak", SearchOption.AllDirectories));
                Assert.Contains("Name=\"Data\\notice.txt\" Version=\"1.0.0.2\"", File.ReadAllText(Path.Combine(app, "update.xml")));

                // Clicking the finish button closes the updater, which then starts GPS_Client from
                // the program folder; ClientProcesses finds it by that path.
                Click(cancel);
                Assert.True(updater.WaitForExit(10000), "updater closed");
                Assert.True(ClientApp.WaitFor(() => ClientProcesses().Any(), 15000), "GPS_Client started from the program folder");
            }
        }

        [Fact]
        public void English_ShowsEnglishTextsAndClosesItselfWhenNothingIsNewer()
        {
            using (ServerProcess server = new ServerProcess())
            {
                Setup(server, "update.xml");
                Process updater = Start("en-US");
                Assert.NotNull(WaitWindow("Automatic updates"));
                Assert.NotNull(WaitWindow("1new files, we recommend that you immediately upgrade"));
                Assert.NotNull(WaitWindow("Update(&N)>"));
                Click(WaitWindow("Cancel(&C)"));
                Assert.True(updater.WaitForExit(10000), "cancel closes it");

                string site = Path.Combine(ServerProcess.RepoRoot, "stubs", "GpsServer", "www", "update");
                // Copying the site's own list over the local one makes both lists equal, so the
                // second run has nothing newer: it must exit by itself with code 0 and leave
                // notice.txt untouched.
                File.Copy(Path.Combine(site, "update.xml"), Path.Combine(app, "update.xml"), true);
                updater = Start("en-US");
                Assert.True(updater.WaitForExit(15000), "closes itself when nothing is newer");
                Assert.Equal(0, updater.ExitCode);
                Assert.Equal("old notice", File.ReadAllText(Path.Combine(app, "Data", "notice.txt")));
            }
        }

        [Fact]
        public void ServerGoneBeforeDownload_OffersRetryAndKeepsTheFiles()
        {
            string next;
            // next is declared outside the using, so the button can still be clicked after the
            // server is killed; by then the first click has already read the list, so only the
            // download meets a dead port.
            using (ServerProcess server = new ServerProcess())
            {
                Setup(server, "update.xml");
                Start("");
                next = WaitWindow("更新(&N)>");
                Click(next);
                WaitText(next, "下一步(&N)>");
            }
            Click(next);
            // After the failed download the button offers a retry, the error is logged, and
            // neither the data file nor the local list has changed.
            WaitText(next, "重试(&R)");
            Assert.True(ClientApp.WaitFor(() => ErrLog().Contains("下载文件失败:")), "the updater's log beside it");
            Assert.Equal("old notice", File.ReadAllText(Path.Combine(app, "Data", "notice.txt")));
            Assert.Equal(OldList, File.ReadAllText(Path.Combine(app, "update.xml")));
        }

        [Fact]
        public void FileNameOutsideTheProgramFolder_IsRefused()
        {
            using (ServerProcess server = new ServerProcess())
            {
                // outside.xml names a file whose relative path leads out of the program folder;
                // the expected log line names "..\outside.txt".
                Setup(server, "outside.xml");
                Start("");
                string next = WaitWindow("更新(&N)>");
                Click(next);
                WaitText(next, "下一步(&N)>");
                Click(next);
                WaitText(next, "重试(&R)");
                Assert.True(ClientApp.WaitFor(() => ErrLog().Contains("无效的文件名:..\\outside.txt")), "GetLocalPath refused the name");
                // The search starts at root, one level above app, where "..\outside.txt" would
                // land, and the pattern also catches partial or renamed copies.
                Assert.Empty(Directory.GetFiles(root, "outside.txt*", SearchOption.AllDirectories));
                Assert.Equal(OldList, File.ReadAllText(Path.Combine(app, "update.xml")));
            }
        }

        private string ErrLog()
        {
            // Returns "" while the log does not exist yet, so callers that poll it through WaitFor
            // keep waiting instead of throwing.
            string log = Path.Combine(app, "err", "GPS_Client.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        /// <summary>
        /// GPS_Client processes started from this test's program folder (matched on their command line).
        /// </summary>
        private IEnumerable<int> ClientProcesses()
        {
            string exe = Path.Combine(app, "GPS_Client.exe");
            foreach (Process p in Process.GetProcesses())
            {
                string cmd = "";
                try
                {
                    // /proc/<pid>/cmdline exists only on Linux; a process that exits meanwhile or
                    // denies access throws, and it is skipped with an empty command line.
                    cmd = File.ReadAllText("/proc/" + p.Id + "/cmdline");
                }
                catch (Exception)
                {
                }
                // Under mono the exe path is an argument, so matching the full path inside this
                // test's own folder finds only clients launched from here.
                if (cmd.Contains(exe))
                    yield return p.Id;
            }
        }

        /// <summary>
        /// The X window of the shown control whose text is exactly `text`.
        /// </summary>
        private static string WaitWindow(string text)
        {
            string found = null;
            // Polls for up to 20 s. When nothing matches, FirstOrDefault yields a default pair
            // whose Key is null, so the loop keeps going.
            Assert.True(ClientApp.WaitFor(() => (found = Windows().FirstOrDefault(w => w.Value == text).Key) != null, 20000), "window \"" + text + "\"");
            return found;
        }

        private static void WaitText(string window, string text)
        {
            // getwindowname prints the title followed by a newline, hence the appended "\n".
            Assert.True(ClientApp.WaitFor(() => Xdotool("getwindowname " + window) == text + "\n", 20000), "window " + window + " \"" + text + "\"");
        }

        private static Dictionary<string, string> Windows()
        {
            // search exits nonzero when no window matches; Xdotool lets that through for search
            // commands, which here gives an empty id list.
            string[] ids = Xdotool("search --onlyvisible --name .+").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (ids.Length == 0)
                return new Dictionary<string, string>();
            // All getwindowname commands are chained into one xdotool call, which prints one title
            // per line in id order; ids and titles are paired by position, bounded by the shorter
            // array.
            string[] names = Xdotool(string.Join(" ", ids.Select(id => "getwindowname " + id))).Split('\n');
            Dictionary<string, string> map = new Dictionary<string, string>();
            for (int i = 0; i < ids.Length && i < names.Length; i++)
                map[ids[i]] = names[i];
            return map;
        }

        private static void Click(string window)
        {
            // Moves the pointer to 40,3 relative to the control's own window and left-clicks
            // there.
            Xdotool("mousemove --window " + window + " 40 3 click 1");
        }

        private static string Xdotool(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardOutputEncoding = Encoding.UTF8;
            using (Process p = Process.Start(psi))
            {
                // stderr is drained asynchronously while stdout is read to its end, so neither
                // pipe can fill up and block the child.
                p.BeginErrorReadLine();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Any failing command other than search throws, so a click or title read on a
                // missing window fails the test at once.
                if (p.ExitCode != 0 && !args.StartsWith("search"))
                    throw new InvalidOperationException("xdotool " + args);
                return output;
            }
        }

        public void Dispose()
        {
            // Clients launched by the updater are not in started, so they are found through their
            // command line and killed first.
            foreach (int id in ClientProcesses().ToList())
                Process.GetProcessById(id).Kill();
            foreach (Process p in started)
            {
                if (!p.HasExited)
                    p.Kill();
            }
            try
            {
                // An IOException, e.g. from a file still held open, is ignored, leaving the temp
                // folder behind.
                Directory.Delete(root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
