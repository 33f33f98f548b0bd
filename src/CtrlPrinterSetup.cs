/*
 * Runs a printer-setup wizard in which the host's back and next arrows move through an ordered
 * list of steps, and each step shows its own title, message and picture. Load calls SetupSteps,
 * which builds the step list. The list order depends on whether a printer using the configured
 * driver is already installed. Choosing next on the InstallDriver step starts a background driver
 * install or update, and its completion handler moves to the next step or jumps to VerifyDriver.
 * The VerifyDriver step starts a second worker that polls for the installed printer until it finds
 * it or a timeout passes, and the arrows stay disabled while either worker runs. The host must set
 * MyString and MyArrowEnabler before the control loads, because every step change calls both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using Tracing;

namespace DiscInstaller
{
    public partial class CtrlPrinterSetup : UserControl
    {
        /// <summary>
        /// Host callback that enables or disables one arrow; nArrow 0 is back and 1 is next, the
        /// same numbering HandlerArrow uses.
        /// </summary>
        public delegate void ArrowEnabler(Int32 nArrow, bool fEnable);
        /// <summary>
        /// The declaration order here is not the order the user sees; SetupSteps decides that
        /// order, and USBCord may come before or after InstallDriver.
        /// </summary>
        public enum Steps { UnpackPrinter, PowerCord, InstallDriver, USBCord, VerifyDriver };

        /// <summary>
        /// Index into _currentStepsList, not a Steps value; cast the list entry to get the step.
        /// </summary>
        private Int32 _currentStep;
        private readonly Bitmap _pictUnpackPrinter;
        private readonly Bitmap _pictPowerCord;
        private readonly Bitmap _pictInstallDriver;
        private readonly Bitmap _pictUSBCord;
        private readonly Bitmap _pictVerifyDriver;
        /// <summary>
        /// Set by the install worker when it takes the update path, and read afterwards by its
        /// completion handler to jump straight to VerifyDriver.
        /// </summary>
        private bool _updateDriver = false;
        /// <summary>
        /// Filled from ProductName at load, then replaced by the installed printer's name when the
        /// InstallDriver step is shown and when verification finds the printer.
        /// </summary>
        private string _printerName;
        private string _driverName;
        /// <summary>
        /// Holds boxed Steps values, so every read casts the entry back to Steps; it stays empty
        /// until Load runs SetupSteps.
        /// </summary>
        private readonly ArrayList _currentStepsList;
        private TracerST _trace;
        private readonly Properties.Settings _appSettings = Properties.Settings.Default;

        /// <summary>
        /// Localized text lookup. Both this and MyArrowEnabler are called on every step change, so
        /// an unassigned one throws at the first use.
        /// </summary>
        public StringHandler MyString = null;
        public ArrowEnabler MyArrowEnabler = null;

        public CtrlPrinterSetup()
        {
            InitializeComponent();
            this._trace = TracerST.Instance;
            this._currentStep = 0;
            this._currentStepsList = new ArrayList();

            //setup the images
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            // Each picture is read from a resource embedded in the executing assembly, looked up
            // by its full manifest name.
            this._pictUnpackPrinter = new Bitmap(myAssembly.GetManifestResourceStream("DiscInstaller.Bitmaps.Torlafen.jpg"));
            this._pictInstallDriver = new Bitmap(myAssembly.GetManifestResourceStream("DiscInstaller.Bitmaps.DriverSign.png"));
            // This overwrites the bitmap loaded above for the same field.
            this._pictUnpackPrinter = new Bitmap(myAssembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.parts.png"));
            this._pictPowerCord = new Bitmap(myAssembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.power.png"));
            this._pictUSBCord = new Bitmap(myAssembly.GetManifestResourceStream("DiscInstaller.Bitmaps.BravoSE3.USB.png"));
            // With no picture, the panel stays blank on the VerifyDriver step while the progress
            // bar is shown.
            this._pictVerifyDriver = null;
            this._printerName = "";
        }

        /// <summary>
        /// Change the language
        /// </summary>
        public void ChangeLanguage()
        {
            // The list is empty until Load runs SetupSteps, so the count check skips the refresh
            // before then. While the driver installs, the install UI and its disabled arrows stay.
            if (this._currentStepsList != null && this._currentStepsList.Count > _currentStep && !this.backgroundWorkerInstallDriver.IsBusy)
            {
                // On VerifyDriver this also starts a new verification run if none is running,
                // because UpdateUIForStep has no path that only refreshes the text.
                UpdateUIForStep((Steps)this._currentStepsList[this._currentStep]);
            }
        }

        /// <summary>
        /// Change the state of the form, based upon the arrow that was clicked.  0 = Back,
        /// 1 = next
        /// </summary>
        public bool HandlerArrow(Int32 nArrow)
        {
            if (nArrow == 0)
            {
                this._trace.LogMsg("Printer Setup Back Button pressed. Curent Step = " + _currentStep.ToString(CultureInfo.InvariantCulture));
                // The first step cannot go further back, so false is returned and the index is
                // left unchanged.
                if (_currentStep == 0)
                    return (false);
                else
                {
                    // Backing out of VerifyDriver skips one extra entry so the user lands two steps
                    // back, e.g. index 4 to index 2, instead of on the step that triggered the
                    // driver work.
                    if ((Steps)this._currentStepsList[_currentStep] == Steps.VerifyDriver)
                        _currentStep--;

                    _currentStep--;
                    UpdateUIForStep((Steps) this._currentStepsList[_currentStep]);
                    return (true);
                }
            }
            else
            {
                this._trace.LogMsg("Printer Setup Forward Button pressed.  Current Step = " + _currentStep.ToString(CultureInfo.InvariantCulture));
                // Next on the last step returns false and leaves the index unchanged; every other
                // forward press returns true.
                if (this._currentStep == this._currentStepsList.Count - 1)
                {
                    return (false);
                }
                else if ((Steps)this._currentStepsList[_currentStep] == Steps.USBCord)
                {
                    // From USBCord the index moves on by one; when VerifyDriver comes next,
                    // showing it starts verification.
                    _currentStep++;
                    UpdateUIForStep((Steps)this._currentStepsList[_currentStep]);
                    return (true);
                }
                else if ((Steps)this._currentStepsList[_currentStep] == Steps.InstallDriver)
                {
                    //check to see if it's plugged in
                    var printer = UtilityFunctions.GetPrinterInstalled(_appSettings.DriverName);
                    // A printer already uses the driver, so before updating it the device must be
                    // connected over USB.
                    if (!string.IsNullOrEmpty(printer))
                    {
                        var result = TorlafenPlugin.IsDevicePluggedIn(Properties.Settings.Default.VendorID, Properties.Settings.Default.ProductID);
                        // A result of 0 means the device was not found. The message is shown and
                        // the user stays on this step, so pressing next again repeats the check.
                        if (result == 0)
                        {
                            _trace.LogMsg("Not plugged in. Give MessageBox saying to plug in.");
                            //we need to plug it in
                            var frm = new FormMessageBox(MyString.Get("pNotConnected").Replace("%PRINTER%", _appSettings.ProductName), _appSettings.ProductName, MyString.Get("OK"), DialogResult.OK);
                            _ = frm.ShowDialog();

                            //enable back and continue
                            MyArrowEnabler(1, true);
                            MyArrowEnabler(0, true);
                            return(true);
                        }
                        else
                        {
                            // The install worker, not this method, moves the index when it
                            // finishes.
                            this.StartDriverInstall();
                            return(true);
                        }
                    }

                    // No printer uses the driver yet, so a fresh install starts whether or not the
                    // device is connected.
                    this.StartDriverInstall();
                    return (true);
                }
                else
                {
                    _currentStep++;
                    UpdateUIForStep((Steps)this._currentStepsList[_currentStep]);
                    return (true);
                }
            }
        }
        /// <summary>
        /// Shows the title, message and picture for the given step and sets both arrows; it does
        /// not change _currentStep, so callers must move the index first.
        /// </summary>
        public void UpdateUIForStep(Steps curStep)
        {
            this._trace.LogMsg("Current Step = " + curStep.ToString());
            // Hidden first so that only the VerifyDriver branch leaves the progress bar showing.
            progressBarX1.Visible = false;

            if (curStep == Steps.UnpackPrinter)
            {
                MyArrowEnabler(1, true);
                MyArrowEnabler(0, true);
                this.labelXMsg.Text = MyString.Get("pUnpackPrinter") + "<br/><br/>" + this.MyString.Get("cClickNextArrow");
                this.labelXMsg.Visible = true;
                reflectionLabel1.Text = MyString.Get("pUnpackPrinterTitle");
                reflectionLabel1.Visible = true;
                panelExPict.Style.BackgroundImage = this._pictUnpackPrinter;
            }
            else if (curStep == Steps.PowerCord)
            {
                MyArrowEnabler(1, true);
                MyArrowEnabler(0, true);
                this.labelXMsg.Text = MyString.Get("pPowerCord") + "<br/><br/>" + this.MyString.Get("cClickNextArrow");
                reflectionLabel1.Text = MyString.Get("pPowerCordTitle");
                panelExPict.Style.BackgroundImage = this._pictPowerCord;
            }
            else if (curStep == Steps.USBCord)
            {
                MyArrowEnabler(1, true);
                MyArrowEnabler(0, true);

                this.labelXMsg.Text = MyString.Get("pUSBCord") + "<br/><br/>" + this.MyString.Get("cClickNextArrow");
                reflectionLabel1.Text = MyString.Get("pUSBCordTitle");
                panelExPict.Style.BackgroundImage = this._pictUSBCord;
            }
            else if (curStep == Steps.InstallDriver)
            {
                MyArrowEnabler(1, true);
                MyArrowEnabler(0, true);
                this.labelXMsg.Text = this.MyString.Get("pInstallDriver") + "<br/><br/>" + this.MyString.Get("cClickNextArrow");
                reflectionLabel1.Text = MyString.Get("pInstallDriverTitle");
                panelExPict.Style.BackgroundImage = this._pictInstallDriver;
                // Looks up the printer name again each time this step is shown, since it may have
                // been installed since load.
                this._printerName = UtilityFunctions.GetPrinterInstalled(_driverName);
            }
            else if (curStep == Steps.VerifyDriver)
            {
                // The busy check keeps a second call, for example from ChangeLanguage, from
                // starting the worker again while it is still running.
                if (this.backgroundWorkerVerifyDriver.IsBusy == false)
                {
                    this.reflectionLabel1.Text = this.MyString.Get("pVerifyDriverTitle");
                    this.panelExPict.Style.BackgroundImage = this._pictVerifyDriver;
                    this.progressBarX1.Visible = true;
                    this.progressBarX1.Text = this.MyString.Get("VerifyingDriver");
                    this.labelXMsg.Text = this.MyString.Get("TakeAFewMinutes");
                    this.progressBarX1.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;

                    // Both arrows stay disabled until the worker's completion handler turns them
                    // back on.
                    MyArrowEnabler(1, false);
                    MyArrowEnabler(0, false);

                    this.backgroundWorkerVerifyDriver.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Load the printer setup window.  Setup the initial conditions.
        /// </summary>
        private void CtrlPrinterSetup_Load(object sender, EventArgs e)
        {
            //load the initial settings
            this._currentStep = 0;
            // Reading the settings here, not in the constructor, means that each load starts again
            // at step 0 with the current values.
            this._printerName = _appSettings.ProductName;
            this._driverName = _appSettings.DriverName;
            // Must run after _driverName is set, because SetupSteps and the steps it shows look up
            // the printer by that name.
            this.SetupSteps();
        }

        private void StartDriverInstall()
        {
            if (this.backgroundWorkerInstallDriver.IsBusy == false)
            {
                this.progressBarX1.Visible = true;
                this.progressBarX1.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                this.progressBarX1.Text = this.MyString.Get("InstallingDriver");
                this.panelExPict.Style.BackgroundImage = null;
                this.labelXMsg.Text = "";
                MyArrowEnabler(0, false);
                MyArrowEnabler(1, false);

                // The step index is left alone here;
                // backgroundWorkerInstallDriver_RunWorkerCompleted decides where to go next.
                this.backgroundWorkerInstallDriver.RunWorkerAsync();
            }
        }

        private void SetupSteps()
        {
            this.labelXMsg.Text = MyString.Get("pUnpackPrinter") + "<br/><br/>" + this.MyString.Get("cClickNextArrow");
            this.labelXMsg.Visible = true;
            this.reflectionLabel1.Text = MyString.Get("pUnpackPrinterTitle");
            this.reflectionLabel1.Visible = true;
            this.panelExPict.Style.BackgroundImage = this._pictUnpackPrinter;

            // The result only sets the step order. Without a printer the order is Unpack, Power,
            // InstallDriver, USBCord, Verify, so the driver goes on before the cable is plugged
            // in; with one it is Unpack, Power, USBCord, InstallDriver, Verify.
            var pPrinter = UtilityFunctions.GetPrinterInstalled(_appSettings.DriverName);

            // Clearing first means that loading the control again rebuilds the list instead of
            // appending to it.
            this._currentStepsList.Clear();
            this._currentStepsList.Add(Steps.UnpackPrinter);
            this._currentStepsList.Add(Steps.PowerCord);
            if (!string.IsNullOrEmpty(pPrinter))
            {
                this._currentStepsList.Add(Steps.USBCord);
                this._currentStepsList.Add(Steps.InstallDriver);
            }
            else
            {
                this._currentStepsList.Add(Steps.InstallDriver);
                this._currentStepsList.Add(Steps.USBCord);
            }
            // VerifyDriver always comes last, so its index is always Count - 1.
            this._currentStepsList.Add(Steps.VerifyDriver);
            this.UpdateUIForStep((Steps)this._currentStepsList[this._currentStep]);
            MyArrowEnabler(1, true);
        }

        private void backgroundWorkerVerifyDriver_DoWork(object sender, DoWorkEventArgs e)
        {
            this._trace.LogMsg("Background worker to Verify Driver entered");

            // Runs on a worker thread. It checks once a second, and the timeout setting is in
            // minutes: with a value of 2, it checks about 120 times before giving up.
            var start = DateTime.Now;
            while (true)
            {
                var pPrinter = UtilityFunctions.GetPrinterInstalled(_driverName);
                if (!string.IsNullOrEmpty(pPrinter))
                {
                    e.Result = true;
                    this._printerName = pPrinter;
                    this._trace.LogMsg("Printer installed: " + this._printerName);
                    return;
                }
                System.Threading.Thread.Sleep(1000);
                // Elapsed time is tested after the sleep, so even a timeout of 0 gives one check
                // and a one-second wait.
                if ((DateTime.Now - start).TotalMinutes > Properties.Settings.Default.VerifyDriverTimeout)
                {
                    this._trace.LogMsg("Timed out waiting to verify driver");
                    break;
                }
            }

            // Reached only after the timeout; the completion handler reads this bool to choose
            // between the success and failure messages.
            e.Result = false;
        }

        private void backgroundWorkerVerifyDriver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressBarX1.Visible = false;
            MyArrowEnabler(1, true);
            MyArrowEnabler(0, true);
            // BackgroundWorker raises this on the thread that started it, so the controls can be
            // updated here.
            if ((bool)e.Result)
            {
                this.labelXMsg.Text = MyString.Get("pVerifyDriverSuccess") + "<br/><br/>" + this.MyString.Get("cClickNextArrow");
                MyArrowEnabler(1, true);
                // Runs only after the printer is found and gives every user access to the driver's
                // folder under the common application data path.
                UtilityFunctions.GrantEveryoneRights(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + this._appSettings.DriverAppDataFolder, this._trace);
            }
            else
            {
                this.labelXMsg.Text = MyString.Get("pVerifyDriverFailure") + "<br/><br/>" + this.MyString.Get("cClickBackArrow");
                // After a failure only back stays enabled, and the message points the user to the
                // back arrow.
                MyArrowEnabler(1, false);
            }
        }

        private void backgroundWorkerInstallDriver_DoWork(object sender, DoWorkEventArgs e)
        {
            var printer = UtilityFunctions.GetPrinterInstalled(_driverName);
            // An installed printer or a detected device (count above 0) selects the update path;
            // otherwise a fresh install runs.
            if ((!string.IsNullOrEmpty(printer)) || (TorlafenPlugin.IsDevicePluggedIn(Properties.Settings.Default.VendorID, Properties.Settings.Default.ProductID) > 0))
            {
                this._updateDriver = true;
                this._trace.LogMsg("Printer already plugged in - UPDATE");
                
                // The counter is tested before it is decremented, so four retries follow the first
                // try, up to five calls in all with 2 seconds between them.
                int nRetries = 4;

                while (true)
                {
                    // The INF file is looked for in the folder above the application's startup
                    // folder.
                    int result = TorlafenPlugin.UpdatePrinter(Properties.Settings.Default.INFPrinterID, Path.GetFullPath(Application.StartupPath) + @"\..\" + Properties.Settings.Default.InfFile);
                    // UpdatePrinter reports success as 1, while InstallPrinter below reports it as
                    // 0.
                    if (result == 1)
                    {
                        this._trace.LogMsg("UpdateDriver success.");
                        break;
                    }
                    else
                    {
                        if (nRetries-- <= 0)
                        {
                            this._trace.LogError("UpdateDriver FAILED. Error Code: " + result);
                            break;
                        }
                        else
                            System.Threading.Thread.Sleep(2000);
                    }
                }
            }
            else
            {
                this._trace.LogMsg("Newer OS - INSTALL");
                int result = TorlafenPlugin.InstallPrinter(Path.GetFullPath(Application.StartupPath) + @"\..\", Properties.Settings.Default.InfFile);
                // Failures are only logged; e.Result is not set, and the completion handler moves
                // on in either case.
                if (result == 0)
                    this._trace.LogMsg("Install Driver success");
                else
                    this._trace.LogError("Install Driver FAILED: " + result);
            }
        }

        private void backgroundWorkerInstallDriver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._updateDriver)
            {
                // After an update, any steps in between are skipped and verification starts
                // directly on the last step.
                this._currentStep = this._currentStepsList.IndexOf(Steps.VerifyDriver);
                this.UpdateUIForStep((Steps)this._currentStepsList[this._currentStep]);
            }
            else
            {
                // After a fresh install the next step follows in the list, for example index 2,
                // InstallDriver, to index 3, USBCord.
                this._currentStep = this._currentStep + 1;
                this.UpdateUIForStep((Steps)this._currentStepsList[this._currentStep]);
                MyArrowEnabler(1, true);
                MyArrowEnabler(0, true);
            }
        }
    }
}
