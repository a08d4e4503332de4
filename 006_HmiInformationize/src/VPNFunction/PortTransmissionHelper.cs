/*
 * Moves serial or TCP traffic for up to four channels, each tracked by a VirComConfigStatus slot
 * holding its DataTransportProcess, listener, stop flag and pair names. StartPortTrans first tears
 * down whatever the channel held. It then either opens a serial port and starts a read loop, or
 * listens, dials the peer and waits in a background task for the peer's inbound connection before
 * starting its loop. Each background loop captures the process it started with and stops once the
 * slot holds a different one. Failures go out through TransmissionHasExceptionEvent, mostly from
 * worker threads.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Hmi.Informationize.VPNFunction
{
    /// <summary>
    /// Runs up to four transfer channels, indexed 0 to 3, each with its own state slot.
    /// </summary>
    public class PortTransmissionHelper
    {
        private InformationizeHelper _maditor;

        private VirComConfigStatus[] virComConfigStatuses;

        private EventHandler<TransmissionExceptionEventArgs> _transmissionHasExceptionEvent;

        /// <summary>
        /// Invoked by CloseTip; while it is unset, CloseTip does nothing.
        /// </summary>
        public Action<string> StatusTipChange;

        /// <summary>
        /// One flag for the whole helper. StartPortTrans sets it, and closing any single channel
        /// clears it even when others still run.
        /// </summary>
        public bool Connected = false;

        public InformationizeHelper Maditor
        {
            get { return _maditor; }
            set { _maditor = value; }
        }
        public PortTransmissionHelper(InformationizeHelper maditor)
        {
            Maditor = maditor;
            // One slot per channel; any channel outside 0 to 3 makes array access throw.
            virComConfigStatuses = new VirComConfigStatus[4]
            {
            new VirComConfigStatus(),
            new VirComConfigStatus(),
            new VirComConfigStatus(),
            new VirComConfigStatus(),
            };
        }

        /// <summary>
        /// Explicit accessors combine and remove handlers on the backing field; each raise site
        /// tests that field for null and invokes it, often from a worker thread.
        /// </summary>
        public event EventHandler<TransmissionExceptionEventArgs> TransmissionHasExceptionEvent
        {
            add
            {
                _transmissionHasExceptionEvent = (EventHandler<TransmissionExceptionEventArgs>)Delegate.Combine(_transmissionHasExceptionEvent, value);
            }
            remove
            {
                _transmissionHasExceptionEvent = (EventHandler<TransmissionExceptionEventArgs>)Delegate.Remove(_transmissionHasExceptionEvent, value);
            }
        }

        /// <summary>
        /// Folder named VSPD under the application's startup directory, with a trailing backslash.
        /// </summary>
        private static string VSPDInstallPath
        {
            get
            {
                return System.Windows.Forms.Application.StartupPath + "\\VSPD\\";
            }
        }

        /// <summary>
        /// Clears any earlier state for this channel and builds a new DataTransportProcess, then opens
        /// TCP when the port is "*" and a serial port otherwise. Returns false and raises the
        /// exception event on failure.
        /// </summary>
        public bool StartPortTrans(PortConfig com, string anotherName, string ip, int channel, CancellationTokenSource cancellationTokenSource)
        {
            // This runs before the try, so a failure here propagates to the caller instead of
            // raising the exception event.
            RemoteConnectionHelper.InitServiceLog(channel);
            try
            {
                // The serial port and sockets are closed while the old process is still in the
                // slot, since both methods reach them through dtp; CloseTransmission then clears
                // the slot.
                CloseHandlePort(channel);
                CloseTcpConnect(channel);
                if (virComConfigStatuses[channel].dtp != null)
                {
                    // An existing process for this channel fires StatusTipChange before it is
                    // replaced.
                    CloseTip(ip);
                }
                CloseTransmission(channel);
                // The old process's loops stop once they see this new reference in the slot.
                virComConfigStatuses[channel].isStop = false;
                virComConfigStatuses[channel].dtp = new DataTransportProcess(Maditor, true);
                // "*" selects the TCP path, dialing the ip argument. Any other name opens a serial
                // port named anotherName with com's settings.
                if (com.PortName == "*")
                {
                    CreateTcpConnect(ip, channel, cancellationTokenSource);
                }
                else
                {
                    HandlePortAndOpen(com, channel, anotherName, cancellationTokenSource);
                }
                // On the TCP path this is set once the outbound dial succeeds, before the peer's
                // inbound connection arrives.
                Connected = true;
                return true;
            }
            catch (Exception ex)
            {
                if (_transmissionHasExceptionEvent != null)
                {
                    _transmissionHasExceptionEvent(this, new TransmissionExceptionEventArgs
                    {
                        exception = ex
                    });
                }
                Connected = false;
                return false;
            }
        }

        /// <summary>
        /// Read loop for the serial path: it pumps GetInData until the token is cancelled, isStop
        /// is set or the slot holds another process.
        /// </summary>
        private void CreateVirComPair(PortConfig com, string anotherName, int channel, CancellationTokenSource cancellationTokenSource)
        {
            CancellationToken cancellationToken = cancellationTokenSource.Token;
            DataTransportProcess dtp = virComConfigStatuses[channel].dtp;
            Task.Factory.StartNew(delegate
            {
                while (!cancellationToken.IsCancellationRequested && !virComConfigStatuses[channel].isStop)
                {
                    try
                    {
                        if (virComConfigStatuses[channel].dtp == null || virComConfigStatuses[channel].dtp != dtp)
                        {
                            break;
                        }
                        virComConfigStatuses[channel].dtp.GetInData();
                    }
                    catch (Exception ex)
                    {
                        if (_transmissionHasExceptionEvent != null)
                        {
                            _transmissionHasExceptionEvent(this, new TransmissionExceptionEventArgs
                            {
                                exception = ex
                            });
                        }
                        // Only the loop's own process is closed, so a failing old loop cannot tear
                        // down a newer session on the same channel.
                        if (virComConfigStatuses[channel].dtp == dtp)
                        {
                            CloseTransmission(channel);
                        }
                        break;
                    }
                }
            }, cancellationToken);
        }

        /// <summary>
        /// "*" yields withoutPortName, a name equal to the channel's SerialPort1 yields null, and
        /// any other name is returned as is. For example, "COM3" with SerialPort1 on COM5 returns
        /// "COM3". Unless inputport is "*", the channel needs a process with SerialPort1 set.
        /// </summary>
        private string FindEmptyPortName(string inputport, string withoutPortName, int channel)
        {
            if (inputport == "*")
            {
                return withoutPortName;
            }
            if (virComConfigStatuses[channel].dtp.SerialPort1.PortName.Equals(inputport))
            {
                return null;
            }
            return inputport;
        }

        /// <summary>
        /// Opens and closes both test ports at 9600 baud, no parity, 8 data bits and one stop bit.
        /// Each name that fails is appended to fail, and that same list is returned.
        /// </summary>
        public List<string> FindTestPortPair(List<string> fail)
        {
            SerialPort serialPort = new SerialPort(DefObj.PortTestHelper, 9600, System.IO.Ports.Parity.None, 8, StopBits.One);
            SerialPort serialPort2 = new SerialPort(DefObj.PortTestHelper1, 9600, System.IO.Ports.Parity.None, 8, StopBits.One);
            try
            {
                serialPort.DiscardNull = false;
                serialPort.Open();
                serialPort.Close();
            }
            catch (Exception)
            {
                fail.Add(DefObj.PortTestHelper);
            }
            try
            {
                serialPort2.DiscardNull = false;
                serialPort2.Open();
                serialPort2.Close();
                return fail;
            }
            catch (Exception)
            {
                fail.Add(DefObj.PortTestHelper1);
                return fail;
            }
        }

        /// <summary>
        /// The port opened is emptyPortName, configured with com's baud rate, data bits, parity and
        /// stop bits. For example, com.PortName "COM1" with emptyPortName "COM4" opens COM4.
        /// </summary>
        private void HandlePortAndOpen(PortConfig com, int channel, string emptyPortName, CancellationTokenSource cancellationTokenSource)
        {
            if (com.PortName == "*")
            {
                CreateTcpConnect(DefObj.Ip + ":" + DefObj.PortForIEDataTransfers + "&nodelay=1", channel, cancellationTokenSource);
                return;
            }
            virComConfigStatuses[channel].dtp.PortConfig = com;
            // Throws with a wrapped message when the port is missing or busy, so the read loop
            // starts only after a successful open.
            SerialPort serialPort = CreatPortByPortConfig(emptyPortName, com);
            virComConfigStatuses[channel].dtp.SerialPort1 = serialPort;
            CreateVirComPair(com, emptyPortName, channel, cancellationTokenSource);
        }

        /// <summary>
        /// Reads wait at most 100 ms and writes 1000 ms; null bytes are kept.
        /// </summary>
        private SerialPort CreatPortByPortConfig(string comname, PortConfig portConfig)
        {
            SerialPort serialPort = new SerialPort
            {
                PortName = comname,
                BaudRate = portConfig.BaudRate,
                StopBits = portConfig.StopBits,
                DataBits = Convert.ToInt32(portConfig.DataBits),
                Parity = portConfig.Parity,
                DiscardNull = false,
                NewLine = "",
                ReadTimeout = 100,
                WriteTimeout = 1000
            };
            try
            {
                serialPort.Open();
                return serialPort;
            }
            catch (Exception ex)
            {
                throw new Exception("[本地端]指定串口不存在或被占用,请重新选择串口", ex);
            }
        }

        /// <summary>
        /// Listens locally, then dials the peer for this channel; a background task waits for the
        /// peer's inbound connection and starts transfer once it arrives.
        /// </summary>
        private void CreateTcpConnect(string ip, int channel, CancellationTokenSource cancellationTokenSource)
        {
            IPEndPoint iPEndPoint = RemoteConnectionHelper.MakeFlagIPEndPoint(DefObj.Ip, channel);
            Console.WriteLine(iPEndPoint);
            TcpListener tcpListener = new TcpListener(iPEndPoint);
            virComConfigStatuses[channel].tcpListener = tcpListener;
            tcpListener.Start();
            // Dialing proceeds only when the listener's socket reports bound.
            if (virComConfigStatuses[channel].tcpListener.Server.IsBound)
            {
                iPEndPoint = RemoteConnectionHelper.MakeFlagIPEndPoint(ip, channel);

                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(iPEndPoint);
                }
                catch
                {
                    // The client and listener are released before rethrowing, so StartPortTrans
                    // reports the error and clears Connected.
                    client.Close();
                    CancleTcpListener(channel);
                    throw;
                }
                virComConfigStatuses[channel].dtp.Socket1 = client;
                virComConfigStatuses[channel].dtp.IPEndPoint = iPEndPoint;
                DataTransportProcess dtp = virComConfigStatuses[channel].dtp;
                // The token only stops the task from starting if it is already cancelled. Once the
                // task is running, stopping the listener makes AcceptTcpClient throw and ends it.
                Task.Factory.StartNew(delegate
                {
                    try
                    {
                        TcpClient client2 = tcpListener.AcceptTcpClient();
                        virComConfigStatuses[channel].dtp.Socket2 = client2;
                        // The inbound socket becomes Socket2, and the process's own handler is
                        // attached to dataIn before PortCommunicationRetailStart and the read loop
                        // run.
                        virComConfigStatuses[channel].dtp.dataIn += virComConfigStatuses[channel].dtp.DataInLocalPort1_DataReceived;
                        virComConfigStatuses[channel].dtp.PortCommunicationRetailStart();
                        StartTransmissionTask(channel);
                    }
                    catch (Exception ex)
                    {
                        if (_transmissionHasExceptionEvent != null)
                        {
                            _transmissionHasExceptionEvent(this, new TransmissionExceptionEventArgs
                            {
                                exception = ex
                            });
                        }
                        if (virComConfigStatuses[channel].dtp == dtp)
                        {
                            virComConfigStatuses[channel].dtp.Close();
                            CloseTcpConnect(channel);
                            CloseTransmission(channel);
                        }
                    }
                    finally
                    {
                        // The listener is stopped after one accept, whether it succeeded or
                        // failed, unless the slot already holds a newer listener.
                        if (virComConfigStatuses[channel].tcpListener == tcpListener)
                        {
                            CancleTcpListener(channel);
                        }
                    }
                }, cancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// Read loop for the TCP path. It takes no cancellation token and ends only when isStop is
        /// set, the slot's process changes or GetInData throws.
        /// </summary>
        private void StartTransmissionTask(int channel)
        {
            DataTransportProcess dtp = virComConfigStatuses[channel].dtp;
            Task.Factory.StartNew(delegate
            {
                while (!virComConfigStatuses[channel].isStop)
                {
                    try
                    {
                        if (virComConfigStatuses[channel].dtp == null || virComConfigStatuses[channel].dtp != dtp)
                        {
                            break;
                        }
                        virComConfigStatuses[channel].dtp.GetInData();
                        continue;
                    }
                    catch (Exception ex)
                    {
                        if (_transmissionHasExceptionEvent != null)
                        {
                            _transmissionHasExceptionEvent(this, new TransmissionExceptionEventArgs
                            {
                                exception = ex
                            });
                        }
                        if (virComConfigStatuses[channel].dtp == dtp)
                        {
                            virComConfigStatuses[channel].dtp.Close();
                            CloseTcpConnect(channel);
                            CloseTransmission(channel);
                        }
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// Closes all four slots, whichever one was started.
        /// </summary>
        public void CloseTransmission()
        {
            for (int i = 0; i < 4; i++)
            {
                CloseTransmission(i);
            }
        }

        /// <summary>
        /// Detaches the process first so running loops see the change and exit, then closes it and
        /// stops the listener. isStop is reset to false, so loops end through the process check
        /// instead.
        /// </summary>
        public void CloseTransmission(int channel)
        {
            DataTransportProcess dtp = virComConfigStatuses[channel].dtp;
            virComConfigStatuses[channel].dtp = null;
            virComConfigStatuses[channel].isStop = false;
            Connected = false;
            if (dtp != null)
            {
                dtp.Close();
            }
            CancleTcpListener(channel);
            CloseHandlePort(channel);
            DeletePortPair(channel);
            CloseTcpConnect(channel);
        }

        public void CloseTip(string com)
        {
            if (StatusTipChange != null)
            {
                StatusTipChange(com);
            }
        }

        /// <summary>
        /// Rescans hardware before each deletion so the pair number looked up for the name is
        /// current.
        /// </summary>
        private void DeletePortPair(int channel)
        {
            if (virComConfigStatuses[channel].pairNameOut != null)
            {
                foreach (string item in virComConfigStatuses[channel].pairNameOut)
                {
                    RemoteConnectionHelper.ScanHardware();
                    RemoteConnectionHelper.DeletePortPair(RemoteConnectionHelper.GetOurPortPairNum(item, RemoteConnectionHelper.TakeOutInfo()));
                }
            }
        }

        /// <summary>
        /// Closes the port only when it is open, but always disposes it and clears the reference.
        /// </summary>
        private void CloseHandlePort(int channel)
        {
            if (virComConfigStatuses[channel].dtp != null && virComConfigStatuses[channel].dtp.SerialPort1 != null)
            {
                if (virComConfigStatuses[channel].dtp.SerialPort1.IsOpen)
                {
                    virComConfigStatuses[channel].dtp.SerialPort1.Close();
                }
                virComConfigStatuses[channel].dtp.SerialPort1.Dispose();
                virComConfigStatuses[channel].dtp.SerialPort1 = null;
            }
        }

        /// <summary>
        /// The stream and socket are closed only while connected; both references are cleared
        /// either way.
        /// </summary>
        private void CloseTcpConnect(int channel)
        {
            if (virComConfigStatuses[channel].dtp != null)
            {
                if (virComConfigStatuses[channel].dtp.Socket1 != null)
                {
                    if (virComConfigStatuses[channel].dtp.Socket1.Connected)
                    {
                        virComConfigStatuses[channel].dtp.Socket1.GetStream().Close();
                        virComConfigStatuses[channel].dtp.Socket1.Close();
                    }
                    virComConfigStatuses[channel].dtp.Socket1 = null;
                }
                if (virComConfigStatuses[channel].dtp.Socket2 != null)
                {
                    if (virComConfigStatuses[channel].dtp.Socket2.Connected)
                    {
                        virComConfigStatuses[channel].dtp.Socket2.GetStream().Close();
                        virComConfigStatuses[channel].dtp.Socket2.Close();
                    }
                    virComConfigStatuses[channel].dtp.Socket2 = null;
                }
            }
        }

        /// <summary>
        /// Stops and forgets the channel's listener; a second call does nothing.
        /// </summary>
        public void CancleTcpListener(int channel)
        {
            if (virComConfigStatuses[channel].tcpListener != null)
            {
                virComConfigStatuses[channel].tcpListener.Stop();
                virComConfigStatuses[channel].tcpListener = null;
            }
        }

        /// <summary>
        /// Bytes for a channel with no process are dropped.
        /// </summary>
        public void ReciveData(byte[] data, int channel)
        {
            if (virComConfigStatuses[channel].dtp != null)
            {
                virComConfigStatuses[channel].dtp.BufferProcessing(data);
            }
        }

        private void HandlingPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// With GetComList and EachDriverTest both returning true as shown, this always returns
        /// true without installing anything.
        /// </summary>
        internal bool CheckDriver()
        {
            if (!GetComList(DefObj.PortTestHelper, DefObj.PortTestHelper1))
            {
                return InstallDriver();
            }
            List<string> fail = new List<string>();
            return EachDriverTest(fail);
        }

        private bool EachDriverTest(List<string> fail)
        {
            return true;
        }

        private bool GetComList(string com1, string com2)
        {
            return true;
        }

        public string[] GetComList()
        {
            return SerialPort.GetPortNames();
        }

        public bool InstallDriver()
        {
            return true;
        }
    }
}
