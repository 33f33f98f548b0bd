/*
 * Drives a five-step printer setup walkthrough shown inside a host wizard. The Load handler builds
 * the ordered step list, and HandlerArrow moves an index through it, redrawing the heading,
 * instruction text and picture for each step through UpdateUIForStep. The host must assign
 * MyString, which supplies all localized text, and MyArrowEnabler, through which the control
 * re-enables both arrows after every redraw. HandlerArrow returns false when the index cannot
 * move, which tells the host to leave this control. ChangeLanguage redraws the current step so its
 * text follows a new language.
 */
#region using directives

using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DiscInstaller.Properties;
using DevComponents.DotNetBar;
using Tracing;
using PictureBox = System.Windows.Forms.PictureBox;
using StringAlignment = System.Drawing.StringAlignment;
using UserControl = System.Windows.Forms.UserControl;

#endregion

namespace DiscInstaller
{
    public partial class CtrlPrinterSetupFinal : UserControl
    {
        private readonly Settings _appSettings = Settings.Default;
        /// <summary>
        /// Index into _currentStepsList of the step on screen; Load resets it to 0.
        /// </summary>
        private int _currentStep;

        /// <summary>
        /// Step pictures are read once from embedded resources in the constructor and reused as the
        /// panel background whenever their step is shown.
        /// </summary>
        private readonly Bitmap _pictInstallDiscs;
        private readonly Bitmap _pictPressButton;
        private readonly Bitmap _pictOpenCartridge;
        private readonly Bitmap _pictInstallCartridge;
        private readonly Bitmap _pictCoverClosed;
        /// <summary>
        /// Ordered Steps values filled by SetupSteps; the ArrayList holds them boxed, so every read
        /// casts back to Steps.
        /// </summary>
        private readonly ArrayList _currentStepsList;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.PanelEx panelExPict;
        private TracerST _trace;
        private DevComponents.DotNetBar.ButtonX buttonXAlignCarts;
        public StringHandler MyString;
        public ArrowEnabler MyArrowEnabler;
        private LabelX labelXMsg;

        public enum Steps
        {
            InstallDiscs,
            PressButton,
            OpenCartridge,
            InstallCartridge,
            CloseCover
        }

        /// <summary>
        /// Host callback; per the comments in SetupSteps, nArrow 0 is the back arrow and 1 the next
        /// arrow.
        /// </summary>
        public delegate void ArrowEnabler(int nArrow, bool fEnable);

        #region Constructor

        /// <summary>
        ///   Default constructor
        /// </summary>
        public CtrlPrinterSetupFinal()
        {
            InitializeComponent();
            _trace = TracerST.Instance;
            _currentStep = 0;
            _currentStepsList = new ArrayList();
            
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();

            _pictInstallDiscs =
                new Bitmap(assembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.discs.png"));
            _pictPressButton =
                new Bitmap(assembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.SEButtonpush.png"));
            _pictOpenCartridge =
                new Bitmap(assembly.GetManifestResourceStream("DiscInstaller.Bitmaps.Remove Cartridge.png"));
            _pictInstallCartridge =
                new Bitmap(assembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.cartridges.png"));
            _pictCoverClosed =
                new Bitmap(assembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.CoverClosed.png"));
        }

        #endregion Constructor

        public void ChangeLanguage()
        {
            // Skips drawing when called before Load has filled the list, since Count is then 0 and
            // no step exists at the index.
            if ((_currentStepsList != null) && (_currentStepsList.Count > _currentStep))
            {
                UpdateUIForStep((Steps) _currentStepsList[_currentStep]);
            }
        }

        /// <summary>
        /// nArrow 0 means back and any other value means forward; the step list must already be
        /// filled by Load. Example: at index 2 a forward press moves to 3 (InstallCartridge) and
        /// returns true, while at index 4, the last of five, it returns false without moving.
        /// </summary>
        public bool HandlerArrow(int nArrow)
        {
            if (nArrow == 0)
            {
                _trace.LogMsg("Printer SetupFinal Back Button pressed. Curent Step = " + _currentStep.ToString(CultureInfo.InvariantCulture));
                // At the first step, false lets the host move to the previous control instead.
                if (_currentStep == 0) return false;
                _currentStep--;
                UpdateUIForStep((Steps) _currentStepsList[_currentStep]);
                return true;
            }
            _trace.LogMsg("Printer SetupFinal Forward Button pressed.  Current Step = " + _currentStep.ToString(CultureInfo.InvariantCulture));
            if (_currentStep == _currentStepsList.Count - 1)
            {
                // ready to proceed to next control
                return false;
            }
            _currentStep++;
            UpdateUIForStep((Steps) _currentStepsList[_currentStep]);
            return true;
        }

        public void UpdateUIForStep(Steps curStep)
        {
            _trace.LogMsg("Current Step = " + curStep);
            // When the web setting names dalrivia, product wording is rebranded by plain text
            // replacement in the localized string.
            if (IsDalrivia()) reflectionLabel1.Text = MyString.Get("mainFinish").Replace("Publisher", "Allegro");
            else reflectionLabel1.Text = MyString.Get("mainFinish");

            // Only the first two steps apply the rebranding replacement; the later steps use their
            // strings unchanged. Every step's text ends with two markup line breaks and the
            // next-arrow prompt.
            if (curStep == Steps.InstallDiscs)
            {
                // The substring replaced here is longer than the one matched in the heading and in
                // the PressButton text.
                if (IsDalrivia()) labelXMsg.Text = MyString.Get("setupPrinterFinal_InstallDiscs_SE").Replace("Disc Publisher", "Allegro");
                else labelXMsg.Text = MyString.Get("setupPrinterFinal_InstallDiscs_SE");
                labelXMsg.Text += "<br/><br/>" + MyString.Get("cClickNextArrow");
                panelExPict.Style.BackgroundImage = _pictInstallDiscs;
            }
            else if (curStep == Steps.PressButton)
            {
                if (IsDalrivia()) labelXMsg.Text = MyString.Get("setupPrinterFinal_PressButton_SE").Replace("Publisher", "Allegro");
                else labelXMsg.Text = MyString.Get("setupPrinterFinal_PressButton_SE");
                labelXMsg.Text += "<br/><br/>" + MyString.Get("cClickNextArrow");
                panelExPict.Style.BackgroundImage = _pictPressButton;
            }
            else if (curStep == Steps.OpenCartridge)
            {
                labelXMsg.Text = MyString.Get("setupPrinterFinal_OpenCartridge");
                labelXMsg.Text += "<br/><br/>" + MyString.Get("cClickNextArrow");
                panelExPict.Style.BackgroundImage = _pictOpenCartridge;
            }
            else if (curStep == Steps.InstallCartridge)
            {
                labelXMsg.Text = MyString.Get("setupPrinterFinal_InstallCartridge_SE");
                labelXMsg.Text += "<br/><br/>" + MyString.Get("cClickNextArrow");
                panelExPict.Style.BackgroundImage = _pictInstallCartridge;
            }
            else if (curStep == Steps.CloseCover)
            {
                labelXMsg.Text = MyString.Get("closeCover");
                labelXMsg.Text += "<br/><br/>" + MyString.Get("cClickNextArrow");
                panelExPict.Style.BackgroundImage = _pictCoverClosed;
            }

            // Both arrows stay enabled on every step, because HandlerArrow itself decides whether
            // a press stays inside this control or leaves it.
            MyArrowEnabler.Invoke(1, true);
            MyArrowEnabler.Invoke(0, true);
        }

        private bool IsDalrivia()
        {
            // Case-insensitive substring test on the WebUS setting, read again on each call, so a
            // changed setting shows at the next redraw.
            if (_appSettings.WebUS.ToLower().Contains("dalrivia")) return true;
            else return false;
        }

        private void CtrlPrinterSetupFinal_Load(object sender, EventArgs e)
        {
            // The index is set before SetupSteps runs, because SetupSteps draws the step at this
            // index.
            _currentStep = 0;
            SetupSteps();
        }

        private void SetupSteps()
        {
            // Clearing first keeps the list at exactly five entries if Load runs more than once.
            _currentStepsList.Clear();
            _currentStepsList.Add(Steps.InstallDiscs);
            _currentStepsList.Add(Steps.PressButton);
            _currentStepsList.Add(Steps.OpenCartridge);
            _currentStepsList.Add(Steps.InstallCartridge);
            _currentStepsList.Add(Steps.CloseCover);
            UpdateUIForStep((Steps) _currentStepsList[_currentStep]);
            MyArrowEnabler.Invoke(0, true);  // back
            MyArrowEnabler.Invoke(1, true);  // next
        }
    }
}
