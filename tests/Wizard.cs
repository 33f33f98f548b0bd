using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DiscInstaller.Properties;
using Xunit;

// The tests share the process environment (the simulated machine folder, PATH, the settings).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiscInstaller.Tests
{
    /// <summary>
    /// The machine a test runs on: a new, empty simulated machine (DISCINSTALLER_HOST), the msiexec.exe
    /// stand-in on PATH and a Windows Forms synchronization context, as under the wizard's message
    /// loop. Disposing it removes what it made and puts back the settings a test changed.
    /// </summary>
    public sealed class Host : IDisposable
    {
        public static readonly string ApplicationSettingsFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/PTI/PTPublisher/PTPublisherSettings.xml";
        private static readonly string LogFile = Path.Combine(Path.GetTempPath(), "DiscInstaller.log");
        private readonly Settings _settings = Settings.Default;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "discinstaller-test-" + Guid.NewGuid().ToString("N"));
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        private bool _applicationInstalled;

        public Host()
        {
            Directory.CreateDirectory(_folder);
            Environment.SetEnvironmentVariable("DISCINSTALLER_HOST", _folder);
            string stubsPath = Path.Combine(Application.StartupPath, "path");
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubsPath))
                Environment.SetEnvironmentVariable("PATH", stubsPath + ":" + Environment.GetEnvironmentVariable("PATH"));
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// The lines of the installer's log, without their time stamps.
        /// </summary>
        public static string[] Log()
        {
            return File.Exists(LogFile) ? File.ReadAllLines(LogFile).Select(line => line.Length > 24 ? line.Substring(24) : line).ToArray() : new string[0];
        }

        /// <summary>
        /// Powers the printer and plugs it into USB.
        /// </summary>
        public void PlugIn(string hardwareId = null)
        {
            File.WriteAllLines(Path.Combine(_folder, "usb-device.txt"), new[]
            {
                "vid=" + _settings.VendorID, "pid=" + _settings.ProductID, "serial=2012345678", "hardwareid=" + (hardwareId ?? _settings.INFPrinterID)
            });
        }

        public void InstallPrinter()
        {
            File.WriteAllText(Path.Combine(_folder, "printers.txt"), _settings.ProductName + "\t" + _settings.DriverName + "\n");
        }

        /// <summary>
        /// Leaves the publishing application's settings file as its installer does.
        /// </summary>
        public void InstallApplication()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ApplicationSettingsFile));
            File.WriteAllText(ApplicationSettingsFile, "<PTPublisherSettings><USER_PREFS><APP_OPTIONS><SHOW_REGISTRATION>True</SHOW_REGISTRATION></APP_OPTIONS></USER_PREFS></PTPublisherSettings>");
            _applicationInstalled = true;
        }

        /// <summary>
        /// Answers every FormMessageBox that opens on this thread, until the host is disposed, and
        /// collects their texts; beforeAnswer changes the machine as the user would before answering.
        /// </summary>
        public List<string> AnswerMessageBoxes(DialogResult answer, Action beforeAnswer = null)
        {
            var texts = new List<string>();
            _timer.Tick += (sender, e) =>
            {
                foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().Where(box => box.Visible).ToList())
                {
                    texts.Add(Ui.Find<LabelX>(box, "labelXMsg").Text);
                    if (beforeAnswer != null)
                        beforeAnswer();
                    box.DialogResult = answer;
                }
            };
            _timer.Start();
            return texts;
        }

        public void Dispose()
        {
            _timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(_folder, true);
            if (_applicationInstalled)
                File.Delete(ApplicationSettingsFile);
            _settings.Reload();
        }
    }

    /// <summary>
    /// A stand-in for the maker's registration page that the test arranges: it answers each post
    /// with the given status and keeps the body.
    /// </summary>
    public sealed class RegistrationListener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public string Body;

        public RegistrationListener(int status)
        {
            Url = "http://127.0.0.1:" + Ui.FreePort() + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(() =>
            {
                HttpListenerContext context = _listener.GetContext();
                using (var reader = new StreamReader(context.Request.InputStream))
                    Body = reader.ReadToEnd();
                context.Response.StatusCode = status;
                context.Response.Close();
            }) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Runs the message loop until the condition holds, for at most the given seconds.
        /// </summary>
        public static bool Pump(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the page in a form, as the wizard does, and lets it load.
        /// </summary>
        public static Form Show(Control page)
        {
            var form = new Form { ClientSize = new System.Drawing.Size(600, 460) };
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
