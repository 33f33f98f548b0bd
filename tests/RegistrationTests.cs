/*
 * Tests the registration page, which has a details step, a purchase-date step and a result step
 * shown as panels. The printer's serial is read when the page opens. Tests fill fields by control
 * name, press arrows through HandlerArrow, and check field colours, visible panels and _arrows.
 * Register walks the full path against a RegistrationListener that answers with a chosen HTTP
 * status and keeps the posted body. ShowRegistration reads the settings file back to see whether
 * the application's registration reminder was switched off.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DiscInstaller.Properties;
using Xunit;

namespace DiscInstaller.Tests
{
    public class RegistrationTests
    {
        private readonly StringHandler _strings = new StringHandler();
        /// <summary>
        /// Index 0 holds Back's last reported state, index 1 Next's.
        /// </summary>
        private readonly bool[] _arrows = new bool[2];
        private CtrlRegistration _page;

        private void ShowPage()
        {
            _page = new CtrlRegistration { MyString = new StringHandler() };
            _page.MyArrowEnabler = (nArrow, fEnable) => _arrows[nArrow] = fEnable;
            Ui.Show(_page);
        }

        private T Field<T>(string name) where T : Control
        {
            return Ui.Find<T>(_page, name);
        }

        /// <summary>
        /// The name fields hold an accented letter, an apostrophe and an ampersand, so the posted
        /// body shows how each is encoded.
        /// </summary>
        private void FillStep0(string email, string country)
        {
            Field<TextBoxX>("textBoxXFirstName").Text = "Renée";
            Field<TextBoxX>("textBoxXLastName").Text = "O'Neil & Co";
            Field<TextBoxX>("textBoxXEmail").Text = email;
            Field<ComboBoxEx>("comboBoxExCountry").SelectedItem = country;
        }

        [Fact]
        public void Step0KeepsMissingOrWrongFieldsInPink()
        {
            using (var host = new Host())
            {
                // Cancel on the prompt leaves no serial read, so the serial field stays editable
                // and empty.
                var answers = host.AnswerMessageBoxes(DialogResult.Cancel);
                ShowPage();
                // Opening the page while no printer answers raises exactly one prompt, asking for
                // the printer to be turned on.
                Assert.Equal(new[] { _strings.Get("makeSurePrinterOn") }, answers);
                var serial = Field<TextBoxX>("textBoxXSerialNum");
                var message = Field<LabelX>("labelXMsgStep1");
                Assert.True(serial.Enabled);
                Assert.Equal("", serial.Text);

                // Next with empty fields is handled, returning true, but stays on the details step
                // and marks every missing field, the serial included, in pink.
                Assert.True(_page.HandlerArrow(1));
                Assert.Equal(_strings.Get("regMissingFields"), message.Text);
                Assert.Equal(Color.LightPink, Field<TextBoxX>("textBoxXFirstName").BackColor);
                Assert.Equal(Color.LightPink, Field<ComboBoxEx>("comboBoxExCountry").BackColor);
                Assert.Equal(Color.LightPink, Field<ComboBoxEx>("comboBoxExState").BackColor);
                Assert.Equal(Color.LightPink, serial.BackColor);

                FillStep0("jane@", "Germany");
                // Picking this country fills the state box with Other.
                Assert.Equal("Other", Field<ComboBoxEx>("comboBoxExState").Text);
                serial.Text = "1012345678";
                _page.HandlerArrow(1);
                // Filled fields turn light yellow, while an email without a domain and this serial
                // stay pink. The serial set below is accepted, and the page stays on the details
                // step.
                Assert.Equal(Color.LightYellow, Field<TextBoxX>("textBoxXFirstName").BackColor);
                Assert.Equal(Color.LightYellow, Field<ComboBoxEx>("comboBoxExState").BackColor);
                Assert.Equal(Color.LightPink, Field<TextBoxX>("textBoxXEmail").BackColor);
                Assert.Equal(Color.LightPink, serial.BackColor);
                Assert.True(Field<PanelEx>("panelExStep1").Visible);

                // A domain written as a bracketed address literal is accepted along with the new
                // serial, and the page moves on to the purchase step.
                Field<TextBoxX>("textBoxXEmail").Text = "jane@[192.168.1.10]";
                serial.Text = "2012345678";
                Assert.True(_page.HandlerArrow(1));
                Assert.True(Field<PanelEx>("panelExStep2").Visible);
                Assert.Equal(new[] { true, true }, _arrows);
            }
        }

        [Fact]
        public void RetryReadsTheSerialOnceThePrinterAnswers()
        {
            using (var host = new Host())
            {
                // The prompt is answered Retry, and the callback plugs the device in before the
                // page tries again. One prompt is then enough, and the serial is read and locked.
                var answers = host.AnswerMessageBoxes(DialogResult.Retry, () => host.PlugIn());
                ShowPage();
                Assert.Single(answers);
                Assert.Equal("2012345678", Field<TextBoxX>("textBoxXSerialNum").Text);
                Assert.False(Field<TextBoxX>("textBoxXSerialNum").Enabled);
            }
        }

        [Fact]
        public void PurchaseDayListFollowsMonthAndYear()
        {
            using (var host = new Host())
            {
                host.PlugIn();
                ShowPage();
                FillStep0("jane@example.com", "Japan");
                _page.HandlerArrow(1);
                var year = Field<ComboBoxEx>("comboBoxEx_Year");
                var month = Field<ComboBoxEx>("comboBoxEx_Month");
                var day = Field<ComboBoxEx>("comboBoxEx_Day");

                // The day list follows the month length for the chosen year. A 31 picked in
                // January drops to 29 in a leap-year February and to 28 in the next year's
                // February. It stays 28 when March widens the list to 31.
                year.SelectedItem = "2020";
                month.SelectedItem = "01";
                day.SelectedItem = "31";
                month.SelectedItem = "02";
                Assert.Equal(29, day.Items.Count);
                Assert.Equal("29", day.Text);
                year.SelectedItem = "2019";
                Assert.Equal(28, day.Items.Count);
                Assert.Equal("28", day.Text);
                month.SelectedItem = "03";
                Assert.Equal(31, day.Items.Count);
                Assert.Equal("28", day.Text);
            }
        }

        /// <summary>
        /// Walks the page with the printer online to the result step, the registration posted to a
        /// listener that answers with the given status.
        /// </summary>
        private string Register(Host host, int status)
        {
            // The listener is disposed when this method returns, after its Body has been read.
            using (var listener = new RegistrationListener(status))
            {
                Settings.Default["RegistrationPage"] = listener.Url;
                host.PlugIn();
                host.InstallApplication();
                ShowPage();
                Assert.Equal("2012345678", Field<TextBoxX>("textBoxXSerialNum").Text);
                Assert.False(Field<TextBoxX>("textBoxXSerialNum").Enabled);
                FillStep0("jane.doe@example.com", "Canada");
                // For this country the state starts empty and must be picked from the list.
                Assert.Equal("", Field<ComboBoxEx>("comboBoxExState").Text);
                Field<ComboBoxEx>("comboBoxExState").SelectedItem = "Ontario";
                Assert.True(_page.HandlerArrow(1));

                Field<ComboBoxEx>("comboBoxEx_Year").SelectedItem = "2020";
                Field<ComboBoxEx>("comboBoxEx_Month").SelectedItem = "02";
                Field<ComboBoxEx>("comboBoxEx_Day").SelectedItem = "05";
                Field<TextBoxX>("textBoxXComments").Text = "Works; fine";
                Assert.True(_page.HandlerArrow(1));
                // Submitting shows the registering text and turns both arrows off while the post
                // runs, and the test then waits for the result panel.
                Assert.Equal(_strings.Get("regRegistering"), Field<ProgressBarX>("progressBarX1").Text);
                Assert.Equal(new[] { false, false }, _arrows);

                Assert.True(Ui.Pump(() => Field<PanelEx>("panelExStep3").Visible));
                return listener.Body;
            }
        }

        private static string ShowRegistration()
        {
            var settings = new XmlDocument();
            settings.Load(Host.ApplicationSettingsFile);
            // Returns the text of the SHOW_REGISTRATION element in the file at
            // Host.ApplicationSettingsFile, expected to be True or False.
            return settings.SelectSingleNode("//SHOW_REGISTRATION").InnerText;
        }

        [Fact]
        public void AcceptedRegistrationIsPostedAndTurnsTheApplicationsReminderOff()
        {
            using (var host = new Host())
            {
                string body = Register(host, 200);

                // The body is form-encoded in field order: the apostrophe becomes %27, the
                // ampersand %26 and spaces +, while the accented letter is sent as is.
                Assert.StartsWith("firstname=Renée&lastname=O%27Neil+%26+Co&", body);
                Assert.Contains("&state=Ontario&", body);
                Assert.Contains("&country=Canada&", body);
                // The purchase date goes out as year, month abbreviation and day without a leading
                // zero, so 02 and 05 become Feb and 5.
                Assert.Contains("&email=jane.doe%40example.com&prod_id=" + Settings.Default.RegistrationProduct + "&date_y=2020&date_m=Feb&date_d=5&prod_serial=2012345678&", body);
                // Comments are sent with a platform-name prefix and a dash, and the semicolon is
                // encoded as %3B.
                Assert.EndsWith("&comments=Windows++-+Works%3B+fine&button=Submit", body);
                Assert.Equal(_strings.Get("regSuccessful"), Field<LabelX>("labelXMsgStep3").Text);
                // A 200 answer switches the reminder off, and Next on the result step then returns
                // false.
                Assert.Equal("False", ShowRegistration());
                Assert.False(_page.HandlerArrow(1));
            }
        }

        [Fact]
        public void RefusedRegistrationFailsAndLeavesTheReminderOn()
        {
            using (var host = new Host())
            {
                Register(host, 400);

                // A 400 answer reports failure and keeps the reminder on, and Back returns to the
                // details step for another try.
                Assert.Equal(_strings.Get("regFailed"), Field<LabelX>("labelXMsgStep3").Text);
                Assert.Equal("True", ShowRegistration());
                Assert.True(_page.HandlerArrow(0));
                Assert.True(Field<PanelEx>("panelExStep1").Visible);
            }
        }
    }
}
