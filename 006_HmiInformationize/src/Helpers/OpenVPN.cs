/*
 * Launches the openvpn.exe client for one host and port and tracks whether it is running. Connect
 * checks both values and writes a config from a base template plus a remote line. It then starts
 * the process with redirected input and output and blocks while Connected stays true and the
 * process lives, keeping processChecker running meanwhile. Configuration, log and certificate
 * paths all build on ConfigPath.
 */
using System;
using System.Linq;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;
using System.Management;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Integrity;

namespace Hmi.Informationize.Helpers
{
    public partial class OpenVPN
    {
        /// <summary>
        /// Wires the built-in handlers into both events and attaches the DoWork handlers to the two
        /// workers, which their field initializers have already created.
        /// </summary>
        public OpenVPN()
        {
            this.onConnectionChanged = new ConnectionChangedEvent(this.OnConnectionChanged);
            this.onStatusChanged = new ConnectionStatusChanged(this.OnStatesChange);
            this.logChecker.DoWork += new DoWorkEventHandler(this.LogChecker_DoWork);
            this.processChecker.DoWork += new DoWorkEventHandler(this.ProcessChecker_DoWork);
        }

        private void OnConnectionChanged(bool state)
        {
            // The new state is applied only unless Connected is true and processChecker is busy.
            // When ProcessChecker_DoWork raises this with false while connected, processChecker is
            // still busy, so this handler leaves Connected unchanged.
            if (!(this.Connected && this.processChecker.IsBusy))
            {
                this.Connected = state;
                // Waits for a running log check to end, since RunWorkerAsync on a busy
                // BackgroundWorker throws InvalidOperationException.
                while (this.logChecker.IsBusy)
                {
                }
                if (state)
                {
                    this.logChecker.RunWorkerAsync();
                }
            }
        }

        private void OnStatesChange(string state)
        {
        }

        private void ProcessChecker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; after 800 ms it reports the connection as lost when
            // ExeIsStart is false.
            Thread.Sleep(800);
            if (!this.ExeIsStart)
            {
                this.onConnectionChanged(false);
            }
        }

        private void LogChecker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        public void Connect(string ip, string port)
        {
            if (this.onConnectionChanged == null)
            {
                this.onConnectionChanged += this.OnConnectionChanged;
            }
            if (this.onStatusChanged == null)
            {
                this.onStatusChanged += this.OnStatesChange;
            }
            Process process = new Process();
            try
            {
                // Bad input returns before any folder, file or process is created; the character
                // check keeps quotes, spaces and line breaks out of the argument and the remote
                // line.
                if (!IsSafeArgument(ip) || !IsSafeArgument(port))
                {
                    return;
                }
                if (!Directory.Exists(ConfigPath))
                {
                    Directory.CreateDirectory(ConfigPath);
                }
                this.CreatOpenVpnConfig(ip, port);
                process.StartInfo.FileName = OpenVpnPath + "openvpn.exe";
                process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "--config \"",
                    ConfigPath,
                    ip,
                    "-",
                    port,
                    ".ovpn\""
                });
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.RedirectStandardOutput = true;
                if (this.logChecker.IsBusy && !this.logChecker.CancellationPending)
                {
                    this.logChecker.CancelAsync();
                }
                this.Connected = process.Start();
                // Polls without delay, restarting processChecker whenever it finishes, so the 800
                // ms check repeats; the loop ends when the process exits or another thread clears
                // Connected.
                while (this.Connected)
                {
                    if (process.HasExited)
                    {
                        this.Connected = false;
                        break;
                    }
                    if (!this.processChecker.IsBusy)
                    {
                        this.processChecker.RunWorkerAsync();
                    }
                }
                process.Dispose();
            }
            catch (Exception)
            {
                this.Connected = false;
            }
            finally
            {
                // Every path out of Connect, the early return included, leaves Connected false,
                // and the spin below waits until processChecker is idle.
                this.Connected = false;
                if (process != null)
                {
                    process.Dispose();
                }
                while (this.processChecker.IsBusy)
                {
                }
            }
        }

        private static bool IsSafeArgument(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_');
        }

        /// <summary>
        /// Only clears Connected, which ends the polling loop in Connect on its next pass.
        /// </summary>
        public void Disconnect()
        {
            this.Connected = false;
        }

        private void CreatOpenVpnConfig(string ip, string port)
        {
            string configFile = ConfigPath + ip + "-" + port + ".ovpn";
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + OpenVpnPath + "ovpnBase.ufp", configFile, true);
            File.AppendAllText(configFile, string.Concat(new string[]
            {
                Environment.NewLine,
                "remote ",
                ip,
                " ",
                port
            }));
        }

        /// <summary>
        /// Runs a program whose path and argument template come from FileContainer resources, with
        /// DriverFolder formatted in, waits for it to exit, and returns true whatever its exit
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InstallDriver()
        {
            Process process = new Process();
            process.StartInfo.FileName = FileContainer.DecryptResourceText(23846);
            process.StartInfo.Arguments = string.Format(FileContainer.DecryptResourceText(23671), new object[]
            {
                DriverFolder
            });
            process.Start();
            process.WaitForExit();
            return true;
        }

        /// <summary>
        /// Computed once at type initialization; file names are appended to it directly, with no
        /// separator added.
        /// </summary>
        private static readonly string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + FileContainer.DecryptResourceText(35238);

        public BackgroundWorker logChecker = new BackgroundWorker();
        public BackgroundWorker processChecker = new BackgroundWorker();

        public event ConnectionChangedEvent onConnectionChanged;

        public event ConnectionStatusChanged onStatusChanged;

        public bool Connected { get; set; }

        public bool ExeIsStart { get; set; }

        /// <summary>
        /// Each path property rebuilds its string from ConfigPath and a resource text on every
        /// read.
        /// </summary>
        private string logPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ConfigPath + FileContainer.DecryptResourceText(33605);
            }
        }

        private string CaCrtFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ConfigPath + FileContainer.DecryptResourceText(33352);
            }
        }

        private string ClientCrtFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ConfigPath + FileContainer.DecryptResourceText(33388);
            }
        }

        private string ClientKeyFilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ConfigPath + FileContainer.DecryptResourceText(33364);
            }
        }
    }
}
