/*
 * Tests the final printer-setup page alone, outside the main window. Each test shows a fresh page
 * and records the Back and Next states the page reports through MyArrowEnabler. It steps the page
 * by calling HandlerArrow directly, with 0 for Back and 1 for Next. Expected texts come from a
 * StringHandler of the same kind the page is given.
 */
using System.Drawing;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DiscInstaller.Properties;
using Xunit;

namespace DiscInstaller.Tests
{
    public class PrinterSetupFinalTests
    {
        private readonly StringHandler _strings = new StringHandler();
        /// <summary>
        /// Index 0 holds the last enabled state reported for Back, index 1 for Next.
        /// </summary>
        private readonly bool[] _arrows = new bool[2];

        private CtrlPrinterSetupFinal ShowPage()
        {
            var page = new CtrlPrinterSetupFinal { MyString = new StringHandler() };
            page.MyArrowEnabler = (nArrow, fEnable) => _arrows[nArrow] = fEnable;
            Ui.Show(page);
            return page;
        }

        [Fact]
        public void NextWalksTheFiveStepsWithTheirTextsAndPictures()
        {
            using (new Host())
            {
                var page = ShowPage();
                var message = Ui.Find<LabelX>(page, "labelXMsg");
                var picture = Ui.Find<PanelEx>(page, "panelExPict");
                string[] keys = { "setupPrinterFinal_InstallDiscs_SE", "setupPrinterFinal_PressButton_SE", "setupPrinterFinal_OpenCartridge", "setupPrinterFinal_InstallCartridge_SE", "closeCover" };

                Assert.Equal(new[] { true, true }, _arrows);
                Assert.Equal(_strings.Get("mainFinish"), Ui.Find<ReflectionLabel>(page, "reflectionLabel1").Text);
                // Back on the first step is refused, returning false.
                Assert.False(page.HandlerArrow(0));
                var pictures = new Image[keys.Length];
                for (int step = 0; step < keys.Length; step++)
                {
                    // Step 0 is already on screen, so Next is pressed once per step only from the
                    // second step on.
                    if (step > 0)
                        Assert.True(page.HandlerArrow(1));
                    Assert.Equal(_strings.Get(keys[step]) + "<br/><br/>" + _strings.Get("cClickNextArrow"), message.Text);
                    pictures[step] = picture.Style.BackgroundImage;
                }
                // Every step must show a picture and no two steps the same one, which means five
                // non-null, distinct images.
                Assert.Equal(keys.Length, pictures.Where(image => image != null).Distinct().Count());

                // Next on the fifth step is refused, and Back then returns to the fourth step's
                // text.
                Assert.False(page.HandlerArrow(1));
                Assert.StartsWith(_strings.Get("closeCover"), message.Text);
                Assert.True(page.HandlerArrow(0));
                Assert.StartsWith(_strings.Get("setupPrinterFinal_InstallCartridge_SE"), message.Text);
            }
        }

        [Fact]
        public void DalriviaWebSiteSaysAllegro()
        {
            using (new Host())
            {
                // With this web-site setting the page swaps the publisher name in its title and
                // messages. The expected texts apply the same replacements to the plain strings.
                Settings.Default["WebUS"] = "https://www.Dalrivia.com";
                var page = ShowPage();
                var message = Ui.Find<LabelX>(page, "labelXMsg");

                Assert.Equal(_strings.Get("mainFinish").Replace("Publisher", "Allegro"), Ui.Find<ReflectionLabel>(page, "reflectionLabel1").Text);
                Assert.StartsWith(_strings.Get("setupPrinterFinal_InstallDiscs_SE").Replace("Disc Publisher", "Allegro"), message.Text);
                page.HandlerArrow(1);
                Assert.StartsWith(_strings.Get("setupPrinterFinal_PressButton_SE").Replace("Publisher", "Allegro"), message.Text);
                Assert.Contains("Allegro", message.Text);
            }
        }
    }
}
