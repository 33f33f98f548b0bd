/*
 * Tests the software installer page. SetApplication gives it the application name, the process
 * name to wait for and the installer path. Next starts the install with both arrows off, and the
 * page is expected to report completion and turn both arrows back on. Log lines added during a
 * test show the order in which commands ran.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DiscInstaller.Properties;
using Xunit;

namespace DiscInstaller.Tests
{
    public class SoftwareInstallerTests
    {
        private readonly StringHandler _strings = new StringHandler();
        /// <summary>
        /// Index 0 holds Back's last reported state, index 1 Next's.
        /// </summary>
        private readonly bool[] _arrows = new bool[2];

        private CtrlSoftwareInstaller ShowPage(string application, string waitFor, string installer)
        {
            var page = new CtrlSoftwareInstaller { myStringHandler = new StringHandler() };
            page.myArrowEnabler = (nArrow, fEnable) => _arrows[nArrow] = fEnable;
            page.SetApplication(application, "", waitFor, installer);
            Ui.Show(page);
            return page;
        }

        [Fact]
        public void MsiRunsThroughMsiexecAfterTheRuntime()
        {
            using (new Host())
            {
                string appName = Settings.Default.PTPAppName;
                string package = Path.GetFullPath(Application.StartupPath) + @"\..\" + appName + ".msi";
                // An empty file is enough to make the .msi path one folder above the start folder
                // exist.
                File.WriteAllText(package, "");
                int logLines = Host.Log().Length;
                var page = ShowPage(appName, appName + ".exe", package);
                var message = Ui.Find<LabelX>(page, "labelXMsg");
                Assert.StartsWith(_strings.Get("cSWInstallMsg").Replace("%APP%", appName), message.Text);

                Assert.True(page.HandlerArrow(1));
                // While installing, the page shows the waiting text and disables both arrows, yet
                // HandlerArrow(0) still returns true.
                Assert.Equal(_strings.Get("cWaiting"), message.Text);
                Assert.Equal(new[] { false, false }, _arrows);
                Assert.True(page.HandlerArrow(0));

                Assert.True(Ui.Pump(() => message.Text.StartsWith(appName + " " + _strings.Get("cInstallComplete"))));
                Assert.Equal(new[] { true, true }, _arrows);
                Assert.False(page.HandlerArrow(1));
                var log = Host.Log().Skip(logLines).ToList();
                int runtime = log.FindIndex(line => line.Contains(@"References\vcredist_x86.exe /quiet"));
                int msiexec = log.FindIndex(line => line.Contains("msiexec.exe /i"));
                // The runtime installer line must come before the msiexec line, and the line right
                // after msiexec must record exit code 0.
                Assert.InRange(runtime, 0, msiexec - 1);
                Assert.Equal("INFO  Exit code = 0", log[msiexec + 1]);
            }
        }

        [Fact]
        public void ExeInstallerIsWaitedForUntilItsProcessEnds()
        {
            using (new Host())
            {
                string installer = Path.Combine(Path.GetTempPath(), "waitfor.exe");
                // A copy of /bin/sleep named waitfor.exe is used as the installer, and
                // sCommandLine 2 keeps it running about two seconds.
                File.Copy("/bin/sleep", installer, true);
                var page = ShowPage("Tool", "waitfor.exe", installer);
                page.sCommandLine = "2";
                var message = Ui.Find<LabelX>(page, "labelXMsg");
                var started = DateTime.Now;

                page.HandlerArrow(1);
                Assert.True(Ui.Pump(() => message.Text.StartsWith("Tool " + _strings.Get("cInstallComplete"))));
                // Completion must be reported only after the process ends: at least two seconds
                // must pass, and no waitfor process may remain.
                Assert.True(DateTime.Now - started >= TimeSpan.FromSeconds(2));
                Assert.Empty(Process.GetProcessesByName("waitfor"));
                File.Delete(installer);
            }
        }
    }
}
