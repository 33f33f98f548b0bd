/*
 * Drives the whole wizard window through its Back and Next buttons and its language list. The
 * current page is read from the one visible child of the page panel, and labels and fields are
 * found by control name. Each test builds a Host in a using block, so what it sets up is disposed
 * when the test ends. It then creates and shows FormMain and pumps the message queue, so the first
 * page is drawn before any assertion.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DiscInstaller.Properties;
using Xunit;

namespace DiscInstaller.Tests
{
    public class FormMainTests
    {
        private readonly StringHandler _strings = new StringHandler();
        private FormMain _form;

        private string CurrentPage
        {
            // Single requires exactly one visible page in panelPage and throws, failing the test,
            // when none or several are visible.
            get { return Ui.Find<Panel>(_form, "panelPage").Controls.Cast<Control>().Single(page => page.Visible).Name; }
        }

        private void Click(string arrow)
        {
            Ui.Find<ButtonX>(_form, arrow).PerformClick();
            // DoEvents lets the click handlers and any page switch run before the caller asserts
            // on the new state.
            Application.DoEvents();
        }

        private T Find<T>(string page, string name) where T : Control
        {
            return Ui.Find<T>(Ui.Find<UserControl>(_form, page), name);
        }

        [Fact]
        public void ArrowsChangePageOnlyWhenThePageLetsThemGo()
        {
            using (var host = new Host())
            {
                host.InstallPrinter();
                host.PlugIn();
                host.InstallApplication();
                // The registration address is built from a free local port, so the registration
                // page has somewhere to post that no other process holds.
                Settings.Default["RegistrationPage"] = "http://127.0.0.1:" + Ui.FreePort() + "/";
                _form = new FormMain();
                _form.Show();
                Application.DoEvents();

                Assert.Equal("CtrlPrinterSetup", CurrentPage);
                // Back on the first page leaves the wizard where it is.
                Click("buttonBack");
                Assert.Equal("CtrlPrinterSetup", CurrentPage);
                // Four Next presses walk the printer setup steps up to verification, with the
                // printer installed and plugged in beforehand.
                for (int step = 0; step < 4; step++)
                    Click("buttonNext");
                // Verification finishes later than the click, so the success text is waited for
                // through Ui.Pump, and a false result fails the test.
                Assert.True(Ui.Pump(() => Find<LabelX>("CtrlPrinterSetup", "labelXMsg").Text.StartsWith(_strings.Get("pVerifyDriverSuccess"))));
                Click("buttonNext");

                Assert.Equal("CtrlSoftwareInstaller", CurrentPage);
                Assert.StartsWith(Settings.Default.PTPAppName + " " + _strings.Get("cInstallComplete"), Find<LabelX>("CtrlSoftwareInstaller", "labelXMsg").Text);
                Click("buttonNext");

                Assert.Equal("CtrlPrinterSetupFinal", CurrentPage);
                // Five Next presses pass the five final-setup steps, and the fifth leaves that
                // page for registration.
                for (int step = 0; step < 5; step++)
                    Click("buttonNext");
                Assert.Equal("CtrlRegistration", CurrentPage);
                // Back from registration returns to the final-setup page, and Next goes straight
                // back.
                Click("buttonBack");
                Assert.Equal("CtrlPrinterSetupFinal", CurrentPage);
                Click("buttonNext");
                Assert.Equal("CtrlRegistration", CurrentPage);

                Find<TextBoxX>("CtrlRegistration", "textBoxXFirstName").Text = "Jane";
                Find<TextBoxX>("CtrlRegistration", "textBoxXLastName").Text = "Doe";
                Find<TextBoxX>("CtrlRegistration", "textBoxXEmail").Text = "jane@example.com";
                Find<ComboBoxEx>("CtrlRegistration", "comboBoxExCountry").SelectedItem = "Japan";
                // The first Next submits the details step and the second the purchase step, after
                // which the test waits for the result message.
                Click("buttonNext");
                Click("buttonNext");
                Assert.True(Ui.Pump(() => Find<LabelX>("CtrlRegistration", "labelXMsgStep3").Visible));
                Click("buttonNext");
                // Next on the result step closes the window, checked through IsDisposed.
                Assert.True(_form.IsDisposed);
            }
        }

        [Fact]
        public void ChoosingALanguageRedrawsTheCurrentPage()
        {
            using (new Host())
            {
                _form = new FormMain();
                _form.Show();
                Application.DoEvents();
                var languages = Ui.Find<ComboBox>(_form, "comboBoxLanguage");
                var title = Find<ReflectionLabel>("CtrlPrinterSetup", "reflectionLabel1");
                // The list must hold exactly these two languages, in this order.
                Assert.Equal(new[] { "Deutsch", "English" }, languages.Items.Cast<string>());
                Click("buttonNext");
                Assert.Equal(_strings.Get("pPowerCordTitle"), title.Text);

                // Selecting a language must retitle the page already shown, without changing page.
                languages.SelectedItem = "Deutsch";
                Assert.Equal("Netzkabel anschließen", title.Text);
                languages.SelectedItem = "English";
                Assert.Equal(_strings.Get("pPowerCordTitle"), title.Text);
            }
        }
    }
}
