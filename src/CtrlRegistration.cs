/*
 * Runs a three-step registration wizard that a host drives through HandlerArrow, supplying the
 * MyString text lookup and the MyArrowEnabler callback. Step 0 collects contact details and a
 * serial number, which it first tries to read from the printer. Step 1 collects company details
 * and a purchase date whose day list is rebuilt whenever the month or year changes. Step 2 shows
 * the outcome. Leaving step 1 builds a form-encoded string on the UI thread and posts it on a
 * BackgroundWorker, and only the worker's completion handler advances to step 2. The shared flag
 * _fRegistrationSent picks the step 2 message, lets Back skip step 1 after a failure, and decides
 * whether an XML settings file gets SHOW_REGISTRATION set to False.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Tracing;
using System.Net;
using BravoSE_3;
using System.Xml;


namespace DiscInstaller
{
    public partial class CtrlRegistration : UserControl
    {
        /// <summary>
        /// Supplies RegistrationProduct, PTPAppName and ProductName. SendRegistration reads
        /// RegistrationPage through Properties.Settings.Default directly, which is the same
        /// instance.
        /// </summary>
        readonly Properties.Settings _appSettings = Properties.Settings.Default;
        /// <summary>
        /// Called with 0 for the left (back) arrow and 1 for the right (next) arrow, the same
        /// numbering HandlerArrow receives. fEnable true enables that arrow.
        /// </summary>
        public delegate void ArrowEnabler(int nArrow, bool fEnable);
        /// <summary>
        /// Wizard position: 0 is contact details, 1 is company and purchase date, 2 is the result.
        /// UpdateUIForStep treats any value other than 0 and 1 as the result step.
        /// </summary>
        int _currentStep;
        /// <summary>
        /// The host must assign this before the control loads, because every caption, watermark and
        /// message on the panels is fetched through it by key.
        /// </summary>
        public StringHandler MyString;
        /// <summary>
        /// SendRegistration sets this on the worker thread, and the UI thread reads it after
        /// RunWorkerCompleted. True means neither the post nor its response raised an exception.
        /// </summary>
        bool _fRegistrationSent;
        /// <summary>
        /// It is invoked without a null check from Load onward, so it must be assigned before the
        /// control is shown.
        /// </summary>
        public ArrowEnabler MyArrowEnabler;
        /// <summary>
        /// SetWebRequestString builds this on the UI thread just before the worker starts, and
        /// SendRegistration reads it on the worker thread. Nothing writes it while the worker runs.
        /// </summary>
        string _sWebRequest;
        /// <summary>
        /// Maps the month combo's zero-based index to the abbreviation sent as date_m. Its 12
        /// entries also set how many month items are created.
        /// </summary>
        readonly string[] _months = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        readonly TracerST _trace;
        /// <summary>
        /// Holds the last non-negative index picked in the day combo, so the Month and Year
        /// handlers can restore the same day after they rebuild the list.
        /// </summary>
        int _dayIndex;
        SE3 _se3;
        /// <summary>
        /// Filled from the printer when step 0 is shown. It stays empty when no printer answered.
        /// </summary>
        string _serialNum;

        public CtrlRegistration()
        {
            // Creates the controls and wires their events. The wired handlers first see real data
            // when Load fills the lists.
            InitializeComponent();
            _trace = TracerST.Instance;
            _se3 = new SE3();
        }

        /// <summary>
        /// Resets to step 0 with the flag cleared and all panels hidden, then fills the date, state
        /// and country lists and lets UpdateUIForStep show the first panel. The state list is
        /// filled before the country list, so the country handler can always find "Other".
        /// </summary>
        private void CtrlRegistration_Load(object sender, EventArgs e)
        {
            _currentStep = 0;
            _fRegistrationSent = false;
            panelExStep1.Visible = false;
            panelExStep2.Visible = false;
            panelExStep3.Visible = false;
            AddPurchaseDateToList();
            AddStatesToList();
            AddCountriesToList();
            comboBoxExCountry.UseCustomBackColor = true;
            comboBoxExCountry.BackColor = Color.LightYellow;
            comboBoxExState.UseCustomBackColor = true;
            comboBoxExState.BackColor = Color.LightYellow;

            // Both arrows are disabled here. UpdateUIForStep enables them again once step 0 is
            // ready, which is after the printer lookup has finished or been cancelled.
            MyArrowEnabler(0, false);
            MyArrowEnabler(1, false);
            _serialNum = "";

            UpdateUIForStep();
        }
        /// <summary>
        /// Blocks the calling UI thread until the printer answers or the user cancels the prompt.
        /// On cancel, _serialNum keeps its previous value.
        /// </summary>
        void UpdateTorlafenSerialNumber()
        {
            _trace.LogMsg("Getting Printer Serial Number");
            bool fPrinterOnline = WaitForPrinterOnline();
            if (fPrinterOnline)
            {
                _serialNum = _se3.DeviceSerialNumber;
            }
            else
            {
                _trace.LogError("Cannot get serial number - no printers found");
            }
        }
        /// <summary>
        /// Fills the year items from the current year down to a fixed earliest year, and the month
        /// items "01" to "12", then selects today's date. Selecting the year fires its handler
        /// while the month list is still empty, so that handler returns at once. Selecting the
        /// month fires the month handler, which builds the day list and picks index 0, because
        /// _dayIndex is still 0. An exception is only logged, which can leave the lists partly
        /// filled.
        /// </summary>
        void AddPurchaseDateToList()
        {
            try
            {
                int iYear = DateTime.Now.Year;
                int iLastSelectableYear = 2016;
                while (iYear >= iLastSelectableYear)
                {
                    comboBoxEx_Year.Items.Add(iYear.ToString());
                    iYear--;
                }
                comboBoxEx_Year.SelectedItem = DateTime.Now.Year.ToString();

                // The loop uses _months only for its count. Each item is the two-digit month
                // number, e.g. "03" for March, so an item's index is its month minus one.
                int nMonth = 1;
                foreach (string sMonth in _months)
                {
                    comboBoxEx_Month.Items.Add(string.Format("{0:D2}", nMonth));
                    nMonth++;
                }
                comboBoxEx_Month.SelectedItem = string.Format("{0:D2}", DateTime.Now.Month);

                // Selecting today's day fires the day handler, and the index is also stored here,
                // e.g. day 17 gives 16. Later month or year changes restore that day.
                comboBoxEx_Day.SelectedItem = string.Format("{0:D2}", DateTime.Now.Day);
                _dayIndex = comboBoxEx_Day.SelectedIndex;
            }
            catch (Exception e)
            {
                _trace.LogException(e, false);
            }
        }
        /// <summary>
        /// Adds the country names in display order. "United States" is added first so it heads the
        /// drop-down, and it appears again in its alphabetical place.
        /// comboBoxExCountry_SelectedIndexChanged compares the selected Text with "United States"
        /// and "Canada", and SetWebRequestString sends the selected item as the country.
        /// </summary>
        void AddCountriesToList()
        {
            comboBoxExCountry.Items.Add("United States");
            comboBoxExCountry.Items.Add("Afganistan");
            comboBoxExCountry.Items.Add("Albania");
            comboBoxExCountry.Items.Add("Algeria");
            comboBoxExCountry.Items.Add("American Samoa");
            comboBoxExCountry.Items.Add("Andorra");
            comboBoxExCountry.Items.Add("Angola");
            comboBoxExCountry.Items.Add("Anguila");
            comboBoxExCountry.Items.Add("Antarctica");
            comboBoxExCountry.Items.Add("Antigua and Barbuda");
            comboBoxExCountry.Items.Add("Argentina");
            comboBoxExCountry.Items.Add("Armenia");
            comboBoxExCountry.Items.Add("Aruba");
            comboBoxExCountry.Items.Add("Australia");
            comboBoxExCountry.Items.Add("Austria");
            comboBoxExCountry.Items.Add("Azerjaijan");
            comboBoxExCountry.Items.Add("Bahamas");
            comboBoxExCountry.Items.Add("Bahrain");
            comboBoxExCountry.Items.Add("Bangladesh");
            comboBoxExCountry.Items.Add("Barbados");
            comboBoxExCountry.Items.Add("Belarus");
            comboBoxExCountry.Items.Add("Belgium");
            comboBoxExCountry.Items.Add("Belize");
            comboBoxExCountry.Items.Add("Benin");
            comboBoxExCountry.Items.Add("Bermuda");
            comboBoxExCountry.Items.Add("Bhutan");
            comboBoxExCountry.Items.Add("Bolivia");
            comboBoxExCountry.Items.Add("Bosnia and Herzegovina");
            comboBoxExCountry.Items.Add("Botswana");
            comboBoxExCountry.Items.Add("Bouvet Island");
            comboBoxExCountry.Items.Add("Brazil");
            comboBoxExCountry.Items.Add("British Indian Ocean territory");
            comboBoxExCountry.Items.Add("Brunei Darussalam");
            comboBoxExCountry.Items.Add("Bulgaria");
            comboBoxExCountry.Items.Add("Burkina Faso");
            comboBoxExCountry.Items.Add("Burma");
            comboBoxExCountry.Items.Add("Burundi");
            comboBoxExCountry.Items.Add("Cambodia");
            comboBoxExCountry.Items.Add("Cameroon");
            comboBoxExCountry.Items.Add("Canada");
            comboBoxExCountry.Items.Add("Cape Verde");
            comboBoxExCountry.Items.Add("Cayman Islands");
            comboBoxExCountry.Items.Add("Central African Republic");
            comboBoxExCountry.Items.Add("Chad");
            comboBoxExCountry.Items.Add("Chile");
            comboBoxExCountry.Items.Add("China");
            comboBoxExCountry.Items.Add("Christmas Island");
            comboBoxExCountry.Items.Add("Cocos (Keeling) Islands");
            comboBoxExCountry.Items.Add("Colombia");
            comboBoxExCountry.Items.Add("Comoros");
            comboBoxExCountry.Items.Add("Congo");
            comboBoxExCountry.Items.Add("Cook Islands");
            comboBoxExCountry.Items.Add("Costa Rica");
            comboBoxExCountry.Items.Add("Cote d'Ivoire (Ivory Coast)");
            comboBoxExCountry.Items.Add("Croatia (Hrvatska)");
            comboBoxExCountry.Items.Add("Cuba");
            comboBoxExCountry.Items.Add("Cyprus");
            comboBoxExCountry.Items.Add("Czech Republic");
            comboBoxExCountry.Items.Add("Denmark");
            comboBoxExCountry.Items.Add("Djibouti");
            comboBoxExCountry.Items.Add("Dominica");
            comboBoxExCountry.Items.Add("Dominican Republic");
            comboBoxExCountry.Items.Add("East Timor");
            comboBoxExCountry.Items.Add("Ecuador");
            comboBoxExCountry.Items.Add("Egypt");
            comboBoxExCountry.Items.Add("El Salvador");
            comboBoxExCountry.Items.Add("Equatorial Guinea");
            comboBoxExCountry.Items.Add("Eritrea");
            comboBoxExCountry.Items.Add("Estonia");
            comboBoxExCountry.Items.Add("Ethiopia");
            comboBoxExCountry.Items.Add("Falkland Islands");
            comboBoxExCountry.Items.Add("Faroe Islands");
            comboBoxExCountry.Items.Add("Fiji");
            comboBoxExCountry.Items.Add("Finland");
            comboBoxExCountry.Items.Add("France");
            comboBoxExCountry.Items.Add("French Guiana");
            comboBoxExCountry.Items.Add("French Polynesia");
            comboBoxExCountry.Items.Add("French Southern Territories");
            comboBoxExCountry.Items.Add("Gabon");
            comboBoxExCountry.Items.Add("Gambia");
            comboBoxExCountry.Items.Add("Georgia");
            comboBoxExCountry.Items.Add("Germany");
            comboBoxExCountry.Items.Add("Ghana");
            comboBoxExCountry.Items.Add("Gilbraltar");
            comboBoxExCountry.Items.Add("Greece");
            comboBoxExCountry.Items.Add("Greenland");
            comboBoxExCountry.Items.Add("Grenada");
            comboBoxExCountry.Items.Add("Guadaloupe");
            comboBoxExCountry.Items.Add("Guam");
            comboBoxExCountry.Items.Add("Guatamala");
            comboBoxExCountry.Items.Add("Guinea-Bissau");
            comboBoxExCountry.Items.Add("Guinea");
            comboBoxExCountry.Items.Add("Guyana");
            comboBoxExCountry.Items.Add("Haiti");
            comboBoxExCountry.Items.Add("Heard and McDonald Islands");
            comboBoxExCountry.Items.Add("Honduras");
            comboBoxExCountry.Items.Add("Hong Kong");
            comboBoxExCountry.Items.Add("Hungary");
            comboBoxExCountry.Items.Add("Iceland");
            comboBoxExCountry.Items.Add("India");
            comboBoxExCountry.Items.Add("Indonesia");
            comboBoxExCountry.Items.Add("Iran");
            comboBoxExCountry.Items.Add("Iraq");
            comboBoxExCountry.Items.Add("Ireland");
            comboBoxExCountry.Items.Add("Isle of Man");
            comboBoxExCountry.Items.Add("Israel");
            comboBoxExCountry.Items.Add("Italy");
            comboBoxExCountry.Items.Add("Jamaica");
            comboBoxExCountry.Items.Add("Japan");
            comboBoxExCountry.Items.Add("Jordan");
            comboBoxExCountry.Items.Add("Kazakhstan");
            comboBoxExCountry.Items.Add("Kenya");
            comboBoxExCountry.Items.Add("Kiribati");
            comboBoxExCountry.Items.Add("Korea (north)");
            comboBoxExCountry.Items.Add("Korea (south)");
            comboBoxExCountry.Items.Add("Kuwait");
            comboBoxExCountry.Items.Add("Kyrgyzstan");
            comboBoxExCountry.Items.Add("Laos");
            comboBoxExCountry.Items.Add("Latvia");
            comboBoxExCountry.Items.Add("Lebanon");
            comboBoxExCountry.Items.Add("Lesotho");
            comboBoxExCountry.Items.Add("Liberia");
            comboBoxExCountry.Items.Add("Libya");
            comboBoxExCountry.Items.Add("Liechtenstein");
            comboBoxExCountry.Items.Add("Lithuania");
            comboBoxExCountry.Items.Add("Luxembourg");
            comboBoxExCountry.Items.Add("Macau");
            comboBoxExCountry.Items.Add("Macedonia");
            comboBoxExCountry.Items.Add("Madagascar");
            comboBoxExCountry.Items.Add("Malaysia");
            comboBoxExCountry.Items.Add("Malawi");
            comboBoxExCountry.Items.Add("Maldives");
            comboBoxExCountry.Items.Add("Mali");
            comboBoxExCountry.Items.Add("Malta");
            comboBoxExCountry.Items.Add("Marshal Islands");
            comboBoxExCountry.Items.Add("Martinique");
            comboBoxExCountry.Items.Add("Mauritania");
            comboBoxExCountry.Items.Add("Maurritius");
            comboBoxExCountry.Items.Add("Mayotte");
            comboBoxExCountry.Items.Add("Mexico");
            comboBoxExCountry.Items.Add("Micronesia");
            comboBoxExCountry.Items.Add("Moldova");
            comboBoxExCountry.Items.Add("Monaco");
            comboBoxExCountry.Items.Add("Mongolia");
            comboBoxExCountry.Items.Add("Montserrat");
            comboBoxExCountry.Items.Add("Morocco");
            comboBoxExCountry.Items.Add("Mozambique");
            comboBoxExCountry.Items.Add("Mynamar");
            comboBoxExCountry.Items.Add("Namibia");
            comboBoxExCountry.Items.Add("Nauru");
            comboBoxExCountry.Items.Add("Nepal");
            comboBoxExCountry.Items.Add("Netherland Antilles");
            comboBoxExCountry.Items.Add("Netherlands");
            comboBoxExCountry.Items.Add("New Caledonia");
            comboBoxExCountry.Items.Add("New Zealand");
            comboBoxExCountry.Items.Add("Nicaragua");
            comboBoxExCountry.Items.Add("Niger");
            comboBoxExCountry.Items.Add("Nigeria");
            comboBoxExCountry.Items.Add("Niue");
            comboBoxExCountry.Items.Add("Norfolk Island");
            comboBoxExCountry.Items.Add("Northern Mariana Islands");
            comboBoxExCountry.Items.Add("Norway");
            comboBoxExCountry.Items.Add("Oman");
            comboBoxExCountry.Items.Add("Pakistan");
            comboBoxExCountry.Items.Add("Palau");
            comboBoxExCountry.Items.Add("Panama");
            comboBoxExCountry.Items.Add("Papua New Guinea");
            comboBoxExCountry.Items.Add("Paraguay");
            comboBoxExCountry.Items.Add("Peru");
            comboBoxExCountry.Items.Add("Philippines");
            comboBoxExCountry.Items.Add("Pitcairn");
            comboBoxExCountry.Items.Add("Poland");
            comboBoxExCountry.Items.Add("Portugal");
            comboBoxExCountry.Items.Add("Puerto Rico");
            comboBoxExCountry.Items.Add("Qatar");
            comboBoxExCountry.Items.Add("Reunion");
            comboBoxExCountry.Items.Add("Romania");
            comboBoxExCountry.Items.Add("Russian Federation");
            comboBoxExCountry.Items.Add("Rwanda");
            comboBoxExCountry.Items.Add("Saint Helena");
            comboBoxExCountry.Items.Add("Saint Kitts and Nevis");
            comboBoxExCountry.Items.Add("Saint Lucia");
            comboBoxExCountry.Items.Add("Saint Pierre and Miquelon");
            comboBoxExCountry.Items.Add("Saint Vincent and the Grenadines");
            comboBoxExCountry.Items.Add("Samoa");
            comboBoxExCountry.Items.Add("San Marino");
            comboBoxExCountry.Items.Add("Sao Tome and Principe");
            comboBoxExCountry.Items.Add("Saudi Arabia");
            comboBoxExCountry.Items.Add("Scotland");
            comboBoxExCountry.Items.Add("Senegal");
            comboBoxExCountry.Items.Add("Serbia and Montenegro");
            comboBoxExCountry.Items.Add("Seychelles");
            comboBoxExCountry.Items.Add("Sierra Leone");
            comboBoxExCountry.Items.Add("Singapore");
            comboBoxExCountry.Items.Add("Slovak Republic");
            comboBoxExCountry.Items.Add("Slovenia");
            comboBoxExCountry.Items.Add("Solomon Islands");
            comboBoxExCountry.Items.Add("Somalia");
            comboBoxExCountry.Items.Add("South Africa");
            comboBoxExCountry.Items.Add("South Georgia and the South Sandwich Islands");
            comboBoxExCountry.Items.Add("Spain");
            comboBoxExCountry.Items.Add("Sri Lanka");
            comboBoxExCountry.Items.Add("Sudan");
            comboBoxExCountry.Items.Add("Suriname");
            comboBoxExCountry.Items.Add("Svalbard and Jan Mayen Islands");
            comboBoxExCountry.Items.Add("Swaziland");
            comboBoxExCountry.Items.Add("Sweden");
            comboBoxExCountry.Items.Add("Switzerland");
            comboBoxExCountry.Items.Add("Syria");
            comboBoxExCountry.Items.Add("Taiwan");
            comboBoxExCountry.Items.Add("Tajikistan");
            comboBoxExCountry.Items.Add("Tanzania");
            comboBoxExCountry.Items.Add("Thailand");
            comboBoxExCountry.Items.Add("Togo");
            comboBoxExCountry.Items.Add("Tokelau");
            comboBoxExCountry.Items.Add("Tonga");
            comboBoxExCountry.Items.Add("Trinidad and Tobago");
            comboBoxExCountry.Items.Add("Tunisia");
            comboBoxExCountry.Items.Add("Turkey");
            comboBoxExCountry.Items.Add("Turkmenistan");
            comboBoxExCountry.Items.Add("Turks and Caicos Islands");
            comboBoxExCountry.Items.Add("Tuvalu");
            comboBoxExCountry.Items.Add("Uganda");
            comboBoxExCountry.Items.Add("Ukraine");
            comboBoxExCountry.Items.Add("United Arab Emirates");
            comboBoxExCountry.Items.Add("United Kingdom");
            comboBoxExCountry.Items.Add("United States");
            comboBoxExCountry.Items.Add("Uruguay");
            comboBoxExCountry.Items.Add("Uzbekistan");
            comboBoxExCountry.Items.Add("Vanuatu");
            comboBoxExCountry.Items.Add("Vatican City");
            comboBoxExCountry.Items.Add("Venezuela");
            comboBoxExCountry.Items.Add("Vietnam");
            comboBoxExCountry.Items.Add("Virgin Islands (British)");
            comboBoxExCountry.Items.Add("Virgin Islands (US)");
            comboBoxExCountry.Items.Add("Wallis and Futuna Islands");
            comboBoxExCountry.Items.Add("Western Sahara");
            comboBoxExCountry.Items.Add("Yemen");
            comboBoxExCountry.Items.Add("Zaire");
            comboBoxExCountry.Items.Add("Zambia");
            comboBoxExCountry.Items.Add("Zimbabwe");
            comboBoxExCountry.Items.Add("Other");
        }
        /// <summary>
        /// Holds US states and Canadian provinces and territories in one list, which serves both of
        /// the countries the country handler leaves alone.
        /// </summary>
        void AddStatesToList()
        {
            comboBoxExState.Items.Add("Alabama");
            comboBoxExState.Items.Add("Alberta");
            comboBoxExState.Items.Add("Alaska");
            comboBoxExState.Items.Add("Arizona");
            comboBoxExState.Items.Add("Arkansas");
            comboBoxExState.Items.Add("British Columbia");
            comboBoxExState.Items.Add("California");
            comboBoxExState.Items.Add("Colorado");
            comboBoxExState.Items.Add("Connecticut");
            comboBoxExState.Items.Add("Delaware");
            comboBoxExState.Items.Add("District of Columbia");
            comboBoxExState.Items.Add("Florida");
            comboBoxExState.Items.Add("Georgia");
            comboBoxExState.Items.Add("Hawaii");
            comboBoxExState.Items.Add("Idaho");
            comboBoxExState.Items.Add("Illinois");
            comboBoxExState.Items.Add("Indiana");
            comboBoxExState.Items.Add("Iowa");
            comboBoxExState.Items.Add("Kansas");
            comboBoxExState.Items.Add("Kentucky");
            comboBoxExState.Items.Add("Louisiana");
            comboBoxExState.Items.Add("Maine");
            comboBoxExState.Items.Add("Manitoba");
            comboBoxExState.Items.Add("Maryland");
            comboBoxExState.Items.Add("Massachusetts");
            comboBoxExState.Items.Add("Michigan");
            comboBoxExState.Items.Add("Minnesota");
            comboBoxExState.Items.Add("Mississippi");
            comboBoxExState.Items.Add("Missouri");
            comboBoxExState.Items.Add("Montana");
            comboBoxExState.Items.Add("Nebraska");
            comboBoxExState.Items.Add("Nevada");
            comboBoxExState.Items.Add("New Brunswick");
            comboBoxExState.Items.Add("New Hampshire");
            comboBoxExState.Items.Add("New Jersey");
            comboBoxExState.Items.Add("New Mexico");
            comboBoxExState.Items.Add("New York");
            comboBoxExState.Items.Add("Newfoundland");
            comboBoxExState.Items.Add("North Carolina");
            comboBoxExState.Items.Add("North Dakota");
            comboBoxExState.Items.Add("Northwest Territories");
            comboBoxExState.Items.Add("Nova Scotia");
            comboBoxExState.Items.Add("Nunavut");
            comboBoxExState.Items.Add("Ohio");
            comboBoxExState.Items.Add("Oklahoma");
            comboBoxExState.Items.Add("Oregon");
            comboBoxExState.Items.Add("Ontario");
            comboBoxExState.Items.Add("Pennsylvania");
            comboBoxExState.Items.Add("Prince Edward Island");
            comboBoxExState.Items.Add("Quebec");
            comboBoxExState.Items.Add("Rhode Island");
            comboBoxExState.Items.Add("Saskatchewan");
            comboBoxExState.Items.Add("South Carolina");
            comboBoxExState.Items.Add("South Dakota");
            comboBoxExState.Items.Add("Tennessee");
            comboBoxExState.Items.Add("Texas");
            comboBoxExState.Items.Add("Utah");
            comboBoxExState.Items.Add("Vermont");
            comboBoxExState.Items.Add("Virginia");
            comboBoxExState.Items.Add("Washington");
            comboBoxExState.Items.Add("West Virginia");
            comboBoxExState.Items.Add("Wisconsin");
            comboBoxExState.Items.Add("Wyoming");
            comboBoxExState.Items.Add("Yukon Territory");
            // The country handler finds this entry by exact text. If it were renamed,
            // FindStringExact would return -1 and clear the selection, and step 0 validation would
            // fail for every other country.
            comboBoxExState.Items.Add("Other");
        }
        /// <summary>
        /// Returns false when the host should close the dialog, which is Back on step 0 or Next on
        /// step 2. Otherwise it moves between steps and returns true, including when validation
        /// fails and the user stays on step 0.
        /// </summary>
        public bool HandlerArrow(int nArrow)
        {
            if (nArrow == 0)    // Left
            {
                if (_currentStep == 0)
                    return false; //entire dialog should close
                else if (_currentStep == 2 && !_fRegistrationSent)
                {
                    // After a failed registration, Back skips step 1 and lands on step 0, where
                    // the serial lookup runs again. After a success, Back takes the else branch to
                    // step 1.
                    _currentStep -= 2;
                    UpdateUIForStep();
                    return true;
                }
                else
                {
                    _currentStep--;
                    UpdateUIForStep();
                    return true;
                }
            }
            else   // right arrow
            {
                if (_currentStep == 2)   //screen  two is last screen
                    return false; //entire dialog should close
                else if (ValidateStep())
                {
                    // Only the first Next from step 1 sends anything. After a success the user can
                    // go back to step 1 and forward again, which takes the else branch and reaches
                    // step 2 without posting twice.
                    if(_currentStep==1 && !_fRegistrationSent)
                    {
                        panelExStep2.Visible = false;
                        progressBarX1.Visible = true;
                        progressBarX1.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                        progressBarX1.Text = MyString.Get("regRegistering");
                        // Both arrows stay disabled while the worker runs, so RunWorkerAsync
                        // cannot be called again while it is busy, which would throw
                        // InvalidOperationException. _currentStep is not advanced here;
                        // RunWorkerCompleted advances it.
                        MyArrowEnabler(0, false);
                        MyArrowEnabler(1, false);
                        // The form is read here, on the UI thread. The worker only reads the
                        // finished string.
                        SetWebRequestString();
                        backgroundWorker_Register.RunWorkerAsync();
                    }
                    else
                    {
                        _currentStep++;
                        UpdateUIForStep();
                    }
                    return true;
                }
                else
                {
                    // Validation failed. The pink fields and the message show what to fix, and
                    // both arrows stay usable.
                    MyArrowEnabler(1, true);    // leave right arrow enabled
                    MyArrowEnabler(0, true);    // leave back arrow enabled
                    return true;
                }
            }

        }
        /// <summary>
        /// Escapes reserved URL characters as %XX. '%' is replaced first so that escapes added
        /// later are not escaped again: "50%&amp;" becomes "50%25&amp;" and then "50%25%26",
        /// whereas escaping '%' last would turn "%26" into "%2526". Spaces are left for the '+'
        /// replacement at the end of SetWebRequestString, and all other characters pass through
        /// unchanged.
        /// </summary>
        string percentEncode(string stringIn)
        {
            string sOut = stringIn.Replace("%", "%25");
            sOut = sOut.Replace("!", "%21");
            sOut = sOut.Replace("'", "%27");
            sOut = sOut.Replace("(", "%28");
            sOut = sOut.Replace(")", "%29");
            sOut = sOut.Replace(";", "%3B");
            sOut = sOut.Replace(":", "%3A");
            sOut = sOut.Replace("@", "%40");
            sOut = sOut.Replace("&", "%26");
            sOut = sOut.Replace("=", "%3D");
            // '+' is escaped before spaces become '+', so a literal plus stays distinct from a
            // space: "A+B C" ends up as "A%2BB+C".
            sOut = sOut.Replace("+", "%2B");
            sOut = sOut.Replace("$", "%24");
            sOut = sOut.Replace(",", "%2C");
            sOut = sOut.Replace("/", "%2F");
            sOut = sOut.Replace("?", "%3F");
            sOut = sOut.Replace("#", "%23");
            sOut = sOut.Replace("[", "%5B");
            sOut = sOut.Replace("]", "%5D");
            return sOut;
            
        }
        /// <summary>
        /// Runs on the worker thread. It posts _sWebRequest as a form body to the RegistrationPage
        /// setting and reads the whole reply only to complete the exchange. The body is never
        /// inspected, so success just means no WebException was thrown.
        /// </summary>
        void SendRegistration()
        {
            Stream dataStream = null;
            // The flag is set to true before anything is sent and cleared by a WebException from
            // either the write or the response, or by any other exception in RunWorkerCompleted.
            // Step 3 reads this flag to choose between the success and failure messages, and to
            // decide whether to update the settings file.
            _fRegistrationSent = true;
            _trace.LogMsg("SendRegistration...");
            // This sets the protocols for every later request in the process, not only this one,
            // and it has to happen before the request is created.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // WebRequest.Create picks the request class from the URL scheme, so an http or https
            // page yields an HttpWebRequest.
            WebRequest req = WebRequest.Create(Properties.Settings.Default.RegistrationPage);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // The body is encoded as UTF-8, so a character left unescaped by percentEncode, such
            // as an accented letter in a name, reaches the server as it was typed.
            byte[] writeStream = System.Text.Encoding.UTF8.GetBytes(_sWebRequest);
            try
            {
                // If writing fails, the code still calls GetResponse below, and any WebException
                // there also leaves the flag false.
                req.ContentLength = writeStream.Length;
                dataStream = req.GetRequestStream();
                dataStream.Write(writeStream, 0, writeStream.Length);
            }
            catch (WebException e)
            {
                _trace.LogException(e, false);
                _fRegistrationSent = false;
            }
            finally
            {
                // Closing the request stream ends the body before GetResponse is called.
                if (dataStream != null)
                    dataStream.Close();
            }
            try
            {
                // For HTTP requests, a non-success status such as 404 or 500 raises WebException
                // here, so it also counts as a failure. Exceptions of other types are not caught
                // and reach RunWorkerCompleted through e.Error.
                using (WebResponse res = req.GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                {
                    sr.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                _trace.LogException(e, false);
                _fRegistrationSent = false;
            }
            _trace.LogMsg("...done sending Registration");
        }
        /// <summary>
        /// Builds the form body from every field in a fixed key order, and sends the keys that have
        /// no field here as empty values. Free-text fields go through percentEncode. State,
        /// country, year, month abbreviation, product id and serial number are appended as they
        /// stand, and only their spaces are changed by the final Replace.
        /// </summary>
        void SetWebRequestString()
        {
            _sWebRequest = "firstname=" + percentEncode(textBoxXFirstName.Text);
            _sWebRequest += "&lastname=" + percentEncode(textBoxXLastName.Text);
            _sWebRequest += "&title=" + percentEncode(textBoxXTitle.Text);
            _sWebRequest += "&company=" + percentEncode(textBoxXCompany.Text);
            _sWebRequest += "&address=" + percentEncode(textBoxXAddress.Text);
            _sWebRequest += "&address2=" + percentEncode(textBoxXAddress2.Text);
            _sWebRequest += "&city=" + percentEncode(textBoxXCity.Text);
            // SelectedItem must not be null here. Step 0 validation requires a state and a
            // country, and the year, month and day combos always have a selection after
            // AddPurchaseDateToList.
            _sWebRequest += "&state=" + comboBoxExState.SelectedItem.ToString();
            _sWebRequest += "&zip=" + percentEncode(textBoxXZip.Text);
            _sWebRequest += "&country=" + comboBoxExCountry.SelectedItem.ToString();
            _sWebRequest += "&phone=" + percentEncode(textBoxXPhone.Text);
            _sWebRequest += "&fax=";    // no fax field here to get value
            _sWebRequest += "&email=" + percentEncode(textBoxXEmail.Text);
            _sWebRequest += "&prod_id=" + _appSettings.RegistrationProduct;

            _sWebRequest += "&date_y=" + comboBoxEx_Year.SelectedItem.ToString();
            // Maps the month index to its abbreviation: item "03" has index 2 and sends "Mar".
            _sWebRequest += "&date_m=" + _months[comboBoxEx_Month.SelectedIndex];
            // Sends the day as an unpadded number: item "05" has index 4 and sends "5".
            _sWebRequest += "&date_d=" + (comboBoxEx_Day.SelectedIndex+1).ToString();

            _sWebRequest += "&prod_serial=" + textBoxXSerialNum.Text;
            _sWebRequest += "&prod_wherepurchased=";
            _sWebRequest += "&prod_whereused=";
            _sWebRequest += "&prod_hearabout=";
            // The key is "applications[]", written with the same %5B and %5D escapes that
            // percentEncode uses.
            _sWebRequest += "&applications%5B%5D=";
            _sWebRequest += "&loader_dup=";
            _sWebRequest += "&cds_permonth=";
            _sWebRequest += "&howwilluse=";
            // The final Replace turns the spaces in this prefix into plus signs, so a comment "hi
            // there" is sent as "Windows++-+hi+there".
            _sWebRequest += "&comments=Windows  - " + percentEncode(textBoxXComments.Text);
            _sWebRequest += "&button=Submit";

            //make sure any spaces are a plus sign
            _sWebRequest = _sWebRequest.Replace(' ', '+');

            // The full body, including name, email and phone, is written to the trace log.
            _trace.LogMsg(_sWebRequest);

        }
        /// <summary>
        /// Sets USER_PREFS/APP_OPTIONS/SHOW_REGISTRATION to "False" in an XML settings file,
        /// creating the element if it is absent. It first tries the copy under the common
        /// application data folder. If that throws for any reason, such as a missing file, or a
        /// missing USER_PREFS/APP_OPTIONS node that gives a null reference, it tries a copy next to
        /// the installed program.
        /// </summary>
        void SetPTPRegistrationValue()
        {
            _trace.LogMsg("Saving xml key for PTP saying user registered");

            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch any external DTD or entity the file refers to.
            doc.XmlResolver = null;
            bool fFoundFile = false;

            String commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            String settingsFilePath = commonApplicationData + "\\PTI\\PTPublisher\\PTPublisherSettings.xml";
            try
            {
                doc.Load(settingsFilePath);

                XmlElement root = doc.DocumentElement;

                XmlNode preferences = root.SelectSingleNode("USER_PREFS/APP_OPTIONS");

                XmlNode showRegistration = preferences.SelectSingleNode("SHOW_REGISTRATION");

                if (showRegistration == null)
                {
                    showRegistration = doc.CreateElement("SHOW_REGISTRATION");
                    preferences.AppendChild(showRegistration);
                }
                showRegistration.InnerText = "False";
                doc.Save(settingsFilePath);
                _trace.LogMsg("SHOW_REGISTRATION set to false - 1");
                fFoundFile = true;
            }
            catch
            {
            }
            // fFoundFile is set only after a successful save, so any failure above, including one
            // in Save, leads here.
            if (!fFoundFile)
            {
                try
                {
                    // fall back to the settings file in the install folder
                    String PTI32Path = "C:\\Program Files (x86)\\Torlafen Technology\\" + _appSettings.PTPAppName + "\\";
                    String PTI64Path = "C:\\Program Files\\Torlafen Technology\\" + _appSettings.PTPAppName + "\\";

                    // The 32-bit Program Files folder is checked first. If neither executable
                    // exists, settingsFilePath keeps the common application data path from above
                    // and the same load is tried again.
                    if (File.Exists(PTI32Path + _appSettings.PTPAppName + ".exe"))
                        settingsFilePath = PTI32Path + "PTPublisherSettings.xml";
                    else if (File.Exists(PTI64Path + _appSettings.PTPAppName + ".exe"))
                        settingsFilePath = PTI64Path + "PTPublisherSettings.xml";

                    doc.Load(settingsFilePath);

                    XmlElement root = doc.DocumentElement;

                    XmlNode preferences = root.SelectSingleNode("USER_PREFS/APP_OPTIONS");

                    XmlNode showRegistration = preferences.SelectSingleNode("SHOW_REGISTRATION");

                    if (showRegistration == null)
                    {
                        showRegistration = doc.CreateElement("SHOW_REGISTRATION");
                        preferences.AppendChild(showRegistration);
                    }
                    showRegistration.InnerText = "False";
                    doc.Save(settingsFilePath);
                    _trace.LogMsg("SHOW_REGISTRATION set to false");
                }
                catch (Exception e)
                {
                    // A failure here is only logged. The step 2 message still reports success,
                    // because that message depends only on _fRegistrationSent.
                    _trace.LogError("Failed to set SHOW_REGISTRATION. Exception: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Checks only step 0; other steps always pass. Each required field is checked and coloured
        /// independently, so one call marks every missing field pink at once and turns corrected
        /// ones back to yellow. The serial number must be exactly 10 characters and start with "2",
        /// the same test UpdateUIForStep applies to the printer's number: "2123456789" passes,
        /// while "1123456789" and "212345" fail.
        /// </summary>
        bool ValidateStep()
        {
            bool ok = true;
            // Clearing the step 0 message here also removes the "regImportant" text shown on
            // entry, whether or not validation passes.
            labelXMsgStep1.Text = "";
            if (_currentStep == 0)
            {
                if (textBoxXFirstName.Text == "")
                {
                    ok = false;
                    textBoxXFirstName.BackColor = Color.LightPink;
                }
                else textBoxXFirstName.BackColor = Color.LightYellow;
                if (textBoxXLastName.Text == "")
                {
                    ok = false;
                    textBoxXLastName.BackColor = Color.LightPink;
                }
                else textBoxXLastName.BackColor = Color.LightYellow;
                if (textBoxXEmail.Text == "" || !IsValidEmail(textBoxXEmail.Text))
                {
                    ok = false;
                    textBoxXEmail.BackColor = Color.LightPink;
                }
                else textBoxXEmail.BackColor = Color.LightYellow;
                if (comboBoxExCountry.SelectedIndex < 0)
                {
                    ok = false;
                    comboBoxExCountry.UseCustomBackColor = true;
                    comboBoxExCountry.BackColor = Color.LightPink;
                }
                else
                {
                    comboBoxExCountry.BackColor = Color.LightYellow;
                }
                // For any country other than the United States and Canada, the country handler has
                // already selected "Other", so this check passes once a country is chosen.
                if (comboBoxExState.SelectedIndex < 0)
                {
                    ok = false;
                    comboBoxExState.UseCustomBackColor = true;
                    comboBoxExState.BackColor = Color.LightPink;
                }
                else comboBoxExState.BackColor = Color.LightYellow;
                if (textBoxXSerialNum.Text.Length != 10 || !textBoxXSerialNum.Text.StartsWith("2"))
                {
                    ok = false;
                    textBoxXSerialNum.BackColor = Color.LightPink;
                }
                else textBoxXSerialNum.BackColor = Color.LightYellow;
                if (!ok)
                    labelXMsgStep1.Text = MyString.Get("regMissingFields");
            }
            // Repaints the control so the changed background colours show at once.
            Invalidate();
            return ok;
        }
        /// <summary>
        /// Shows the panel for _currentStep, loads its captions from MyString and enables both
        /// arrows. Step 0 runs the printer serial lookup every time it is shown, including after
        /// Back from later steps. Step 2 writes the settings file every time it is shown after a
        /// successful post.
        /// </summary>
        public void UpdateUIForStep()
        {
            reflectionLabelTitle.Text = MyString.Get("mainRegistration");
            if (_currentStep == 0)
            {
                labelXMsgStep1.Text = MyString.Get("regImportant");
                labelXMsgStep1.Visible = true;
                labelXReqField.Text = MyString.Get("regRequiredField");
                labelXReqField.Visible = true;
                labelX_SerialNumber.Text = MyString.Get("regSerialNumber");
                textBoxXAddress.WatermarkText = MyString.Get("regAddress");
                panelExStep1.Visible = true;
                panelExStep2.Visible = false;
                panelExStep3.Visible = false;
                char[] charsToTrim = { '*' };
                // Reuses the address caption for the second address line, so a caption such as
                // "Address*" becomes "Address2".
                textBoxXAddress2.WatermarkText = MyString.Get("regAddress").TrimEnd(charsToTrim) + "2";
                textBoxXCity.WatermarkText = MyString.Get("regCity");
                textBoxXEmail.WatermarkText = MyString.Get("regEmail");
                textBoxXFirstName.WatermarkText = MyString.Get("regFirstName");
                textBoxXLastName.WatermarkText = MyString.Get("regLastName");
                textBoxXPhone.WatermarkText = MyString.Get("regPhone");
                comboBoxExCountry.WatermarkText = MyString.Get("regCountry");
                comboBoxExState.WatermarkText = MyString.Get("regState");
                textBoxXSerialNum.WatermarkText = MyString.Get("regSerialNumberWatermark");

                UpdateTorlafenSerialNumber();
                // A number from the printer is accepted only if it has 10 characters and starts
                // with "2", and it is then locked in the box. Otherwise the box stays editable,
                // and ValidateStep applies the same rule to what the user types.
                if ((_serialNum.Length == 10) && (_serialNum.StartsWith("2")))
                {
                    _trace.LogMsg("Serial number: " + _serialNum);
                    textBoxXSerialNum.Text = _serialNum;
                    textBoxXSerialNum.ForeColor = Color.Gray;
                    textBoxXSerialNum.Enabled = false;
                }
                else
                    _trace.LogError("Invalid or no serial number");


                MyArrowEnabler(0, true);
                MyArrowEnabler(1, true);
            }
            else if (_currentStep == 1)
            {
                MyArrowEnabler(0, true);
                MyArrowEnabler(1, true);
                labelX_DatePurchased.Text = MyString.Get("regDatePurchased");
                labelX_Year.Text = MyString.Get("regPurchaseYear");
                labelX_Month.Text = MyString.Get("regPurchaseMonth");
                labelX_Day.Text = MyString.Get("regPurchaseDay");
                textBoxXCompany.WatermarkText = MyString.Get("regCompany");
                textBoxXTitle.WatermarkText = MyString.Get("regTitle");
                textBoxXComments.WatermarkText = MyString.Get("regComments");
                panelExStep1.Visible = false;
                panelExStep2.Visible = true;
                panelExStep3.Visible = false;
            }
            else     // must be step 3
            {
                MyArrowEnabler(0, true);    //enable back button
                MyArrowEnabler(1, true);
                // The same flag chooses this message and decides, below, whether the settings file
                // is written, so a failure recorded in RunWorkerCompleted stops both.
                labelXMsgStep3.Text = MyString.Get(_fRegistrationSent ? "regSuccessful" : "regFailed");
                labelXMsgStep3.Visible = true;
                panelExStep1.Visible = false;
                panelExStep2.Visible = false;
                panelExStep3.Visible = true;
                if(_fRegistrationSent)
                    SetPTPRegistrationValue();
            }
        }

        /// <summary>
        /// Polls the status 100 ms apart and stops as soon as GetStatus returns true. On the
        /// seventh failed poll, i is 6, so the test i++ &gt; 5 passes and the user is asked to
        /// retry or cancel. Retry resets the counter for another seven polls, and Cancel returns
        /// false. This runs on the UI thread, so the control does not repaint while it polls.
        /// </summary>
        bool WaitForPrinterOnline()
        {
            int i = 0;
            bool fPrinterOnline = true; // assume we got powered-on printer
            while (true)
            {
                if (_se3.GetStatus())     // errors are general status, ignore them
                {
                    _trace.LogMsg("Got status. Continue...");
                    break; //got a status of some kind
                }
                if (i++ > 5)
                {
                    _trace.LogMsg("Cannot get status after retries.  Show user message.");
                    FormMessageBox f = new FormMessageBox(MyString.Get("makeSurePrinterOn"), _appSettings.ProductName, MyString.Get("Retry"), DialogResult.Retry, MyString.Get("Cancel"), DialogResult.Cancel);
                    DialogResult dlgResult = f.ShowDialog();
                    // The dialog result is kept in a local before Dispose releases the form.
                    f.Dispose();
                    if (dlgResult == DialogResult.Cancel)
                    {
                        fPrinterOnline = false;
                        _trace.LogMsg("Gave up trying to get status.");
                        break;
                    }
                    else
                    {
                        i = 0;
                        _trace.LogMsg("Try to get status again.");
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
            return fPrinterOnline;
        }
        bool IsValidEmail(string email)
        {
            if (Regex.IsMatch(email, @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)"))
                return true;
            else return false;
        }

        private void textBoxXEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it touches no controls and works only with _sWebRequest
        /// and the flag.
        /// </summary>
        private void backgroundWorker_Register_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            SendRegistration();
            System.Threading.Thread.Sleep(1000);    // show status for at least 1 second
        }

        /// <summary>
        /// Back on the UI thread. Moves from step 1 to step 2, which shows the result and, on
        /// success, writes the settings file. Any exception other than a WebException thrown in
        /// DoWork ends up in e.Error, which marks the registration as failed.
        /// </summary>
        private void backgroundWorker_Register_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _trace.LogException(e.Error, false);
                _fRegistrationSent = false;
            }
            // Hiding the marquee leaves no panel visible until UpdateUIForStep shows the result
            // panel.
            progressBarX1.Visible = false;
            _currentStep++;
            UpdateUIForStep();
        }

        /// <summary>
        /// Rebuilds the day list for the selected year and month, then restores the remembered day,
        /// clamped to the month's length. With day 31 remembered (_dayIndex 30), choosing "02" in
        /// 2023 gives 28 days, so index 27 ("28") is selected. The day handler then stores 27, so
        /// going back to a 31-day month keeps day 28. The early return covers the calls made while
        /// AddPurchaseDateToList is still filling the lists.
        /// </summary>
        private void comboBoxEx_Month_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx_Month.Items.Count == 0 || comboBoxEx_Year.Items.Count == 0)
                return;

            // Clearing the list fires the day handler with index -1, which it ignores, so
            // _dayIndex still holds the day to restore.
            comboBoxEx_Day.Items.Clear();
            int iDays = DateTime.DaysInMonth(int.Parse(comboBoxEx_Year.SelectedItem.ToString()), int.Parse(comboBoxEx_Month.SelectedItem.ToString()));
            for (int i = 1; i <= iDays; i++)
                comboBoxEx_Day.Items.Add(string.Format("{0:D2}", i));
            if (_dayIndex + 1 > iDays)
                comboBoxEx_Day.SelectedIndex = comboBoxEx_Day.Items.Count - 1;
            else
                comboBoxEx_Day.SelectedIndex = _dayIndex;
        }

        /// <summary>
        /// Performs the same rebuild as the month handler, which is needed because February's
        /// length depends on the year. With Feb "29" selected, moving from 2024 to 2023 drops the
        /// day to "28".
        /// </summary>
        private void comboBoxEx_Year_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx_Month.Items.Count == 0 || comboBoxEx_Year.Items.Count == 0)
                return;

            comboBoxEx_Day.Items.Clear();
            int iDays = DateTime.DaysInMonth(int.Parse(comboBoxEx_Year.SelectedItem.ToString()), int.Parse(comboBoxEx_Month.SelectedItem.ToString()));
            for (int i = 1; i <= iDays; i++)
                comboBoxEx_Day.Items.Add(string.Format("{0:D2}", i));
            if (_dayIndex + 1 > iDays)
                comboBoxEx_Day.SelectedIndex = comboBoxEx_Day.Items.Count - 1;
            else
                comboBoxEx_Day.SelectedIndex = _dayIndex;
        }

        /// <summary>
        /// Remembers the chosen day so that later rebuilds of the day list can restore it. The -1
        /// of a cleared list is not kept, so the rebuild still finds the chosen day.
        /// </summary>
        private void comboBoxEx_Day_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx_Day.SelectedIndex >= 0)
                _dayIndex = comboBoxEx_Day.SelectedIndex;
        }

        /// <summary>
        /// For any country other than the United States or Canada, the state is set to "Other",
        /// which satisfies the state check in ValidateStep. Choosing one of those two leaves
        /// whatever state is selected, including an "Other" set by an earlier choice.
        /// </summary>
        private void comboBoxExCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxExCountry.Text != "United States" && comboBoxExCountry.Text != "Canada")
            {
                comboBoxExState.SelectedIndex = comboBoxExState.FindStringExact("Other");
            }
        }
    }
}
