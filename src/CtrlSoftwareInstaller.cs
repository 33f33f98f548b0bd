using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Tracing;
using DiscInstaller.Properties;

namespace DiscInstaller
{
    public partial class CtrlSoftwareInstaller : UserControl
    {
        /// <summary>
        /// Must be assigned before the control loads, because UpdateUIForState uses it
        /// unconditionally.
        /// </summary>
        public StringHandler myStringHandler;
        private readonly Settings _appSettings = Settings.Default;

        /// <summary>
        /// 0 = not started, 1 = installing, 2 = finished.
        /// </summary>
        private int nState;
        public string sApplication;         //just for display, the name of the application being installed
        public string sInstallerPath;       //Exe or MSI for the application
        public string sWaitFor;             //Wait for this exe, which invariably has a different name when installed
        public string sCommandLine;         //Command Line for Exe or MSI

        public delegate void ArrowEnabler(int nArrow, bool fEnable);
        /// <summary>
        /// Must be assigned before the control loads. Arrow 0 is Previous and 1 is Next, matching
        /// HandlerArrow.
        /// </summary>
        public ArrowEnabler myArrowEnabler;

        private TracerST _trace;

        public CtrlSoftwareInstaller()
        {
            InitializeComponent();
            nState = 0;
            _trace = TracerST.Instance;
        }

        /// <summary>
        /// The argument order here differs from InstallerParam's constructor; the fields are
        /// assigned by name.
        /// </summary>
        public void SetApplication(string sApp, string sCmdLine, string sWaitForIn, string sInst)
        {
            sApplication = sApp;
            sInstallerPath = sInst;
            sCommandLine = sCmdLine;        //this IS the command line
            sWaitFor = sWaitForIn;
        }

        /// <summary>
        /// Lets the caller jump straight to a state, e.g. 2 when the application is already
        /// installed, without running the worker.
        /// </summary>
        public void SetState(int nStateIn)
        {
            nState = nStateIn;
            UpdateUIForState();
        }

        //false means we have not handled it and caller should advance displayed page
        public bool HandlerArrow(int nArrow)
        {
            //PREVIOUS pressed
            if (nArrow == 0)
            {
                //Allow advance only if not too far
                if (nState == 0)
                    return false;
                else
                    return true;        //I never want to advance the page - I take care of advancing our UI state
            }

            //NEXT pressed
            //This is messy because the interface is shared between the PTP and non-PTP flows, plus this
            //class needs to handle both install and already installed cases due to the base state object flows.
            if (nState == 0)
            {
                // The state moves to 1 before the worker starts, so both arrows are disabled and a
                // second Next returns true without calling RunWorkerAsync again. Calling that on a
                // busy worker would throw.
                nState = 1;
                UpdateUIForState();
                InstallerParam ip = new InstallerParam(sInstallerPath, sCommandLine, sWaitFor);
                backgroundWorkerInstall.RunWorkerAsync(ip);
                return true;
            }
            else if (nState == 1)
                return true;
            else if (nState == 2)
                return false;
            return false;
        }

        private void CtrlSoftwareInstaller_Load(object sender, EventArgs e)
        {
            UpdateUIForState();
        }

        //Called when the screen is first shown.  Display content based on flags
        public void UpdateUIForState()
        {
            reflectionLabel1.Text = myStringHandler.Get("cSWInstallTitle").Replace("%APP%", sApplication);

            if (nState == 1)
            {
                // Both arrows stay locked for the whole install; only RunWorkerCompleted unlocks
                // them, through state 2.
                myArrowEnabler(0, false);
                myArrowEnabler(1, false);
                labelXMsg.Text = myStringHandler.Get("cWaiting");
                reflectionLabel1.Text = myStringHandler.Get("cSWInstallTitle").Replace("%APP%", sApplication);
                progressBarXWait.Visible = true;
            }
            else if (nState == 2)
            {
                myArrowEnabler(0, true);
                myArrowEnabler(1, true);
                labelXMsg.Text = sApplication + " " + myStringHandler.Get("cInstallComplete") + "<br/><br/>" + myStringHandler.Get("cClickNextArrow");
                progressBarXWait.Visible = false;
            }
            else
            {
                labelXMsg.Text = myStringHandler.Get("cSWInstallMsg").Replace("%APP%", sApplication) + "<br/><br/>" + myStringHandler.Get("cClickNextArrow");
                progressBarXWait.Visible = false;
                // Previous is left as the wizard set it; only Next is enabled to start the
                // install.
                myArrowEnabler(1, true);
            }
        }        //***********************************************************

        //Note, this might get called on a different thread, should be fine
        private void backgroundWorkerInstall_DoWork(object sender, DoWorkEventArgs e)
        {
            // With no InstallerParam nothing runs, but RunWorkerCompleted still fires and moves
            // the page to state 2.
            InstallerParam p = e.Argument as InstallerParam;
            if (p != null)
            {
                //Run the MSI install through msiexec
                FileInfo fi = new FileInfo(p.sInstallerPath); 
                // Matches any extension containing "msi" in any case; everything else is launched
                // directly and tracked by process name.
                if (fi.Extension.ToLower().Contains("msi"))
                {
                    //PTPublisher has a runtime library that needs to be manually installed, present because of vc++ objects used
                    //inside of the COM objects used to support the USB and HDMI printing. This should be a global accessible static library, but
                    //hasn't been submitted as a Windows Update so this installer needs to install it for now
                    if (fi.Name.Contains("PTPublisher"))
                    {
                        // The runtime install blocks until its process exits or 10 minutes pass,
                        // so it is always finished or abandoned before msiexec starts.
                        Install_Runtime();
                    }
                    ProcessStartInfo ps = new ProcessStartInfo
                    {
                        FileName = "msiexec.exe",
                        Arguments = "/i \"" + fi.FullName + "\" " + p.sCmdLine,
                        Verb = "runas"      //run elevated
                    };
                    try
                    {
                        _trace.LogMsg("Calling process:  " + ps.FileName + " " + ps.Arguments);
                        using (Process theProc = Process.Start(ps))
                        {
                            // 600000 ms is 10 minutes.
                            theProc.WaitForExit(600000);        //wait for max 10 minutes
                            _trace.LogMsg("Exit code = " + theProc.ExitCode);
                        }
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException(ex, false);
                    }
                }
                else
                {
                    //first save the current number of instances for the app we are waiting for
                    int nInstancesPrior = CheckForProcessByName(p.sInstallerWaitFor);

                    _trace.LogMsg("Calling Install Process:  " + p.sInstallerPath + "  " + p.sCmdLine);
                    try
                    {
                        // A failed launch is only logged. The loop below then polls until its
                        // one-minute timeout before giving up.
                        Process.Start(p.sInstallerPath, p.sCmdLine)?.Dispose();       //I don't need command windows for my own apps
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException(ex, true);
                    }
                    _trace.LogMsg("Wait for " + p.sInstallerWaitFor + " to start...");

                    //first wait for the app to appear in the process list
                    DateTime startDateTime = DateTime.Now;
                    bool bStarted = false;
                    while (true)
                    {
                        int nInstanceNow = CheckForProcessByName(p.sInstallerWaitFor);
                        if (nInstanceNow > nInstancesPrior)
                        {
                            bStarted = true;
                            _trace.LogMsg(p.sInstallerWaitFor + " started.  Continue");
                            break;
                        }
                        // Polling every 250 ms gives about 240 checks inside the one-minute start
                        // window.
                        Thread.Sleep(250);                          //500 millis is too long
                        if ((DateTime.Now - startDateTime).TotalMinutes > 1)
                        {
                            _trace.LogMsg("Timed out waiting for " + p.sInstallerWaitFor + " to start");
                            break;
                        }
                    }

                    //then wait for the app to finish
                    if (bStarted)
                    {
                        _trace.LogMsg("Wait for " + p.sInstallerWaitFor + " to finish...");
                        startDateTime = DateTime.Now;
                        while (true)
                        {
                            int nInstanceNow = CheckForProcessByName(p.sInstallerWaitFor);
                            if (nInstanceNow <= nInstancesPrior)
                            {
                                _trace.LogMsg(p.sInstallerWaitFor + " completed.  Continue");
                                break;
                            }
                            Thread.Sleep(1000);
                            // Five minutes at one check per second is about 300 WMI queries before
                            // giving up.
                            const int nTimeout = 5;
                            if ((DateTime.Now - startDateTime).TotalMinutes > nTimeout)
                            {
                                _trace.LogMsg("Timed out waiting for " + p.sInstallerWaitFor + " to finish");
                                break;
                            }
                        }
                    }
                }
            }
        }//*****

        /// <summary>
        /// Installs the bundled runtime quietly from the References folder next to the executable.
        /// Failures are only logged.
        /// </summary>
        private void Install_Runtime()
        {
            ProcessStartInfo ps = new ProcessStartInfo
            {
                FileName = Path.GetFullPath(Application.StartupPath) + @"\References\vcredist_x86.exe",
                Arguments = "/quiet"
            };
            try
            {
                _trace.LogMsg("Calling process:  " + ps.FileName + " " + ps.Arguments);
                using (Process theProc = Process.Start(ps))
                {
                    if (theProc.WaitForExit(600000))        //wait for max 10 minutes
                    {
                        _trace.LogMsg("process finished");
                        _trace.LogMsg("Exit code = " + theProc.ExitCode);
                    }
                    else
                    {
                        _trace.LogError("timed out waiting for process");
                    }
                }
            }
            catch (Exception ex)
            {
                _trace.LogException(ex, false);
            }
        }

        //Needed to wait for installer while it is launching from its own exe
        public static int CheckForProcessByName(string processName)
        {
            using (ManagementClass mc = new ManagementClass("Win32_Process"))
            using (ManagementObjectCollection instances = mc.GetInstances())
                return instances.Cast<ManagementObject>().Count(mo =>
                {
                    // Win32_Process Name includes the extension, so the name to wait for must be
                    // given as e.g. "setup.exe". The match ignores case.
                    return (mo["Name"].ToString().ToLower() == processName.ToLower());
                });

        }//*****

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so UI updates are allowed
        /// here. State 2 is set whatever the outcome, including timeouts and logged exceptions.
        /// </summary>
        private void backgroundWorkerInstall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            nState = 2;
            UpdateUIForState();
            // Access is granted only after the installer has finished or been given up on.
            UtilityFunctions.GrantEveryoneRights(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + _appSettings.PTPAppDataFolder, _trace);
        }//*****


    }

    /// <summary>
    /// Carries the worker's inputs in one object, because RunWorkerAsync takes a single argument.
    /// </summary>
    public class InstallerParam
    {
        public string sInstallerPath;
        public string sInstallerWaitFor;
        public string sCmdLine;

        public InstallerParam(string Path, string sCmdLineIn, string WaitFor)
        {
            sInstallerPath = Path;
            sCmdLine = sCmdLineIn;
            sInstallerWaitFor = WaitFor;
        }

    }//class
}
