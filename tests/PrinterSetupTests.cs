/*
 * Tests the printer setup page's steps: unpack, power cord, driver install, USB cord and verify.
 * The order of the driver and USB steps depends on whether a printer is already installed. After
 * each HandlerArrow call the title and message label are read back, and steps that finish in the
 * background are waited for with Ui.Pump. _arrows records what the page enables. The Host calls
 * set up the installed printer, plugged-in device and message-box answers each case needs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DiscInstaller.Properties;
using Xunit;

namespace DiscInstaller.Tests
{
    public class PrinterSetupTests
    {
        private readonly StringHandler _strings = new StringHandler();
        /// <summary>
        /// Index 0 holds Back's last reported state, index 1 Next's.
        /// </summary>
        private readonly bool[] _arrows = new bool[2];
        private CtrlPrinterSetup _page;

        private void ShowPage()
        {
            _page = new CtrlPrinterSetup { MyString = new StringHandler() };
            _page.MyArrowEnabler = (nArrow, fEnable) => _arrows[nArrow] = fEnable;
            Ui.Show(_page);
        }

        private string Title
        {
            get { return Ui.Find<ReflectionLabel>(_page, "reflectionLabel1").Text; }
        }

        private string Message
        {
            get { return Ui.Find<LabelX>(_page, "labelXMsg").Text; }
        }

        /// <summary>
        /// Presses Next until the step with this title shows.
        /// </summary>
        private void NextTo(string titleKey)
        {
            // Has no limit of its own: if the title never appears, it stops only when HandlerArrow
            // returns false and the assert fails.
            while (Title != _strings.Get(titleKey))
                Assert.True(_page.HandlerArrow(1));
        }

        [Fact]
        public void WithNoPrinterTheDriverIsInstalledBeforeTheUsbCordAndVerified()
        {
            using (new Host())
            {
                ShowPage();
                Assert.Equal(_strings.Get("pUnpackPrinterTitle"), Title);
                _page.HandlerArrow(1);
                Assert.Equal(_strings.Get("pPowerCordTitle"), Title);
                _page.HandlerArrow(1);
                Assert.Equal(_strings.Get("pInstallDriverTitle"), Title);

                // With no printer installed, Next on the driver step installs the driver and then
                // moves on to the USB step, which the test waits for. The configured driver name
                // is then found among the installed printers.
                Assert.True(_page.HandlerArrow(1));
                Assert.True(Ui.Pump(() => Title == _strings.Get("pUSBCordTitle")));
                Assert.Equal(Settings.Default.DriverName, UtilityFunctions.GetPrinterInstalled(Settings.Default.DriverName));

                _page.HandlerArrow(1);
                Assert.Equal(_strings.Get("pVerifyDriverTitle"), Title);
                Assert.True(Ui.Pump(() => Message.StartsWith(_strings.Get("pVerifyDriverSuccess"))));
                // After a successful verify both arrows are on, yet Next returns false because
                // verify is the last step.
                Assert.Equal(new[] { true, true }, _arrows);
                Assert.False(_page.HandlerArrow(1));

                // Back from Verify skips the USB step and lands on the driver step.
                Assert.True(_page.HandlerArrow(0));
                Assert.Equal(_strings.Get("pInstallDriverTitle"), Title);
            }
        }

        [Fact]
        public void WithAPrinterTheDriverWaitsForTheDeviceThenUpdates()
        {
            using (var host = new Host())
            {
                host.InstallPrinter();
                ShowPage();
                // Every message box is answered OK and its text collected, so the not-connected
                // warning can be counted.
                var messages = host.AnswerMessageBoxes(DialogResult.OK);
                NextTo("pUSBCordTitle");
                // With a printer already installed, the USB step comes before the driver step, the
                // reverse of the no-printer order.
                _page.HandlerArrow(1);
                Assert.Equal(_strings.Get("pInstallDriverTitle"), Title);

                Assert.True(_page.HandlerArrow(1));
                // With no device present, Next raises exactly one not-connected message, and the
                // page stays on the driver step with both arrows on.
                Assert.True(Ui.Pump(() => messages.Count == 1));
                Assert.Equal(_strings.Get("pNotConnected").Replace("%PRINTER%", Settings.Default.ProductName), messages[0]);
                Assert.Equal(_strings.Get("pInstallDriverTitle"), Title);
                Assert.Equal(new[] { true, true }, _arrows);

                host.PlugIn();
                // Once the device is plugged in, Next updates the driver and reaches a successful
                // verify without a second message box.
                Assert.True(_page.HandlerArrow(1));
                Assert.True(Ui.Pump(() => Message.StartsWith(_strings.Get("pVerifyDriverSuccess"))));
                Assert.Equal(_strings.Get("pVerifyDriverTitle"), Title);
                Assert.Single(messages);
            }
        }

        [Fact]
        public void AFailedUpdateIsTriedFiveTimesThenVerified()
        {
            using (var host = new Host())
            {
                host.InstallPrinter();
                // The device reports a hardware id other than the one the page updates with, so
                // each update attempt fails.
                host.PlugIn(@"USBPRINT\OtherPrinter");
                // Counting log lines first lets the check look only at the lines this test adds.
                int logLines = Host.Log().Length;
                ShowPage();
                NextTo("pInstallDriverTitle");
                var started = DateTime.Now;

                Assert.True(_page.HandlerArrow(1));
                Assert.True(Ui.Pump(() => Message.StartsWith(_strings.Get("pVerifyDriverSuccess"))));
                // The retries must take at least eight seconds in all, and the log must hold
                // exactly one failure line, carrying error code 0.
                Assert.True(DateTime.Now - started >= TimeSpan.FromSeconds(8));
                Assert.Single(Host.Log().Skip(logLines), line => line == "ERROR UpdateDriver FAILED. Error Code: 0");
            }
        }

        [Fact]
        public void WhenNoPrinterAppearsVerifyFailsAndNextStaysOff()
        {
            using (new Host())
            {
                // A missing INF keeps the driver install from adding any printer, and
                // VerifyDriverTimeout is set to 0 for the verify step.
                Settings.Default["InfFile"] = "missing.inf";
                Settings.Default["VerifyDriverTimeout"] = 0;
                ShowPage();
                NextTo("pInstallDriverTitle");
                _page.HandlerArrow(1);
                Assert.True(Ui.Pump(() => Title == _strings.Get("pUSBCordTitle")));
                _page.HandlerArrow(1);

                Assert.True(Ui.Pump(() => Message.StartsWith(_strings.Get("pVerifyDriverFailure"))));
                // On failure the message ends with the click-Back hint, and only Back stays
                // enabled.
                Assert.EndsWith(_strings.Get("cClickBackArrow"), Message);
                Assert.Equal(new[] { true, false }, _arrows);
            }
        }
    }
}
