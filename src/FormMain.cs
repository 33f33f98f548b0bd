/*
 * Runs a four-page wizard inside panelPage. The constructor gives every page the shared
 * StringHandler and EnableArrow, then fills three arrays (pages, arrow handlers and redraw
 * actions) that are all indexed by _currentPage. Back and Next first offer the click to the
 * current page's handler and move one page only when it returns false; Next on the last page
 * closes the form. A language picked in the combo box reloads the shared strings and redraws just
 * the page on show.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DiscInstaller.Properties;

namespace DiscInstaller
{
    /// <summary>
    /// The wizard: shows the pages one at a time with a Back and a Next arrow, and offers the
    /// languages that ship.
    /// </summary>
    public partial class FormMain : Form
    {
        private readonly Settings _appSettings = Settings.Default;
        private readonly StringHandler _strings = new StringHandler();
        /// <summary>
        /// Read once; the combo box items are added in this order, so a combo index is also an
        /// index into this array.
        /// </summary>
        private readonly string[] _languages = StringHandler.Languages();
        private readonly CtrlPrinterSetup _printerSetup = new CtrlPrinterSetup();
        private readonly CtrlSoftwareInstaller _softwareInstaller = new CtrlSoftwareInstaller();
        private readonly CtrlPrinterSetupFinal _printerSetupFinal = new CtrlPrinterSetupFinal();
        private readonly CtrlRegistration _registration = new CtrlRegistration();
        /// <summary>
        /// _pages, _arrowHandlers and _redraws are parallel: entry n of each belongs to page n, so
        /// a page added to one must go into all three at the same place.
        /// </summary>
        private readonly UserControl[] _pages;
        private readonly Func<int, bool>[] _arrowHandlers;
        private readonly Action[] _redraws;
        private int _currentPage = -1;

        public FormMain()
        {
            InitializeComponent();
            Text = _appSettings.ProductName;

            _printerSetup.MyString = _strings;
            _printerSetup.MyArrowEnabler = EnableArrow;
            _softwareInstaller.myStringHandler = _strings;
            _softwareInstaller.myArrowEnabler = EnableArrow;
            // The package is looked for one folder above the program's folder, e.g. startup folder
            // D:\Setup and app name X give D:\Setup\..\X.msi.
            _softwareInstaller.SetApplication(_appSettings.PTPAppName, "", _appSettings.PTPAppName + ".exe",
                Path.GetFullPath(Application.StartupPath) + @"\..\" + _appSettings.PTPAppName + ".msi");
            _printerSetupFinal.MyString = _strings;
            _printerSetupFinal.MyArrowEnabler = EnableArrow;
            _registration.MyString = _strings;
            _registration.MyArrowEnabler = EnableArrow;

            _pages = new UserControl[] { _printerSetup, _softwareInstaller, _printerSetupFinal, _registration };
            _arrowHandlers = new Func<int, bool>[] { _printerSetup.HandlerArrow, _softwareInstaller.HandlerArrow, _printerSetupFinal.HandlerArrow, _registration.HandlerArrow };
            _redraws = new Action[] { _printerSetup.ChangeLanguage, _softwareInstaller.UpdateUIForState, _printerSetupFinal.ChangeLanguage, _registration.UpdateUIForStep };

            foreach (string language in _languages)
                comboBoxLanguage.Items.Add(StringHandler.DisplayName(language));
            // Setting the index raises SelectedIndexChanged while _currentPage is still -1; the
            // handler returns before indexing _redraws only because the picked language is already
            // the current one.
            comboBoxLanguage.SelectedIndex = Array.IndexOf(_languages, _strings.Language);
            ShowPage(0);
        }

        /// <summary>
        /// Turns the Back (0) or Next (1) arrow on or off; the pages call it through their
        /// ArrowEnabler.
        /// </summary>
        public void EnableArrow(int nArrow, bool fEnable)
        {
            if (nArrow == 0)
                buttonBack.Enabled = fEnable;
            else
                buttonNext.Enabled = fEnable;
        }

        /// <summary>
        /// Shows the page; a page that is shown for the first time loads and sets its arrows.
        /// </summary>
        private void ShowPage(int page)
        {
            if (_currentPage >= 0)
                _pages[_currentPage].Visible = false;
            _currentPage = page;
            // Both arrows are re-enabled before the new page shows, so an arrow one page turned
            // off does not stay off; the page can turn it off again through its arrow enabler.
            EnableArrow(0, true);
            EnableArrow(1, true);
            // Checked on every show, not just the first, so an installation found later still
            // moves the page to state 2.
            if (_pages[page] == _softwareInstaller && IsApplicationInstalled())
                _softwareInstaller.SetState(2);
            // A page is added to the panel on its first show only; later shows just toggle
            // Visible.
            if (_pages[page].Parent == null)
                panelPage.Controls.Add(_pages[page]);
            _pages[page].Visible = true;
        }

        /// <summary>
        /// The publishing application is installed when its settings file exists.
        /// </summary>
        private bool IsApplicationInstalled()
        {
            return File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + _appSettings.PTPAppDataFolder + "\\PTPublisherSettings.xml");
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // The handler gets 0 for Back and returns true when the page dealt with the click
            // itself; on the first page a false result does nothing.
            if (!_arrowHandlers[_currentPage](0) && _currentPage > 0)
                ShowPage(_currentPage - 1);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (_arrowHandlers[_currentPage](1))
                return;
            if (_currentPage == _pages.Length - 1)
                Close();
            else
                ShowPage(_currentPage + 1);
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxLanguage.SelectedIndex < 0 || _languages[comboBoxLanguage.SelectedIndex] == _strings.Language)
                return;
            _strings.SetLanguage(_languages[comboBoxLanguage.SelectedIndex]);
            _redraws[_currentPage]();
        }
    }
}
