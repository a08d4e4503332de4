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
    /// Runs up to four transfer channels, indexed by flag 0 to 3, each with its own state slot.
    /// </summary>
    public class PortTransmissionHelper
    {
        private InformationizeHelper _maditor;

        private VirComConfigStatus[] virComConfigStatuses;

        private EventHandler<TransmissionExceptionEventArgs> _transmissionHasExceptionEvent;

        public Action<string> StatusTipChange;

        public bool Connected = false;

        public InformationizeHelper Maditor
        {
            get { return _maditor; }
            set { _maditor = value; }
        }
        public PortTransmissionHelper(InformationizeHelper maditor)
        {
            Maditor = maditor;
            // One slot per flag; any flag outside 0 to 3 makes array access throw.
            virComConfigStatuses = new VirComConfigStatus[4]
            {
            new VirComConfigStatus(),
            new VirComConfigStatus(),
            new VirComConfigStatus(),
            new VirComConfigStatus(),
            };
        }

        /// <summary>
        /// Explicit accessors; handlers may be raised from worker tasks as well as from the
        /// caller's thread.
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

        private static string VSPDInstallPath
        {
            get
            {
                return System.Windows.Forms.Application.StartupPath + "\\VSPD\\";
            }
        }

        /// <summary>
        /// Clears any earlier state for this flag and builds a new DataTransportProcess, then opens
        /// TCP when the port is "*" and a serial port otherwise. Returns false and raises the
        /// exception event on failure.
        /// </summary>
        public bool StartPortTrans(PortConfig com, string anotherName, string ip, int flag, CancellationTokenSource cancellationTokenSource)
        {
            RemoteConnectionHelper.InitServiceLog(flag);
            try
            {
                CloseHandlePort(flag);
                CloseTcpConnect(flag);
                if (virComConfigStatuses[flag].dtp != null)
                {
                    // An existing process for this flag fires StatusTipChange before it is
                    // replaced.
                    CloseTip(ip);
                }
                CloseTransmission(flag);
                virComConfigStatuses[flag].isStop = false;
                virComConfigStatuses[flag].dtp = new DataTransportProcess(Maditor, true);
                if (com.PortName == "*")
                {
                    CreateTcpConnect(ip, flag, cancellationTokenSource);
                }
                else
                {
                    HandlePortAndOpen(com, flag, anotherName, cancellationTokenSource);
                }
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
        /// Polls GetInData until cancellation, a stop flag, or the process is cleared; the first
        /// exception ends the loop and closes the channel.
        /// </summary>
        private void CreateVirComPair(PortConfig com, string anotherName, int flag, CancellationTokenSource cancellationTokenSource)
        {
            CancellationToken cancellationToken = cancellationTokenSource.Token;
            DataTransportProcess dtp = virComConfigStatuses[flag].dtp;
            Task.Factory.StartNew(delegate
            {
                while (!cancellationToken.IsCancellationRequested && !virComConfigStatuses[flag].isStop)
                {
                    try
                    {
                        if (virComConfigStatuses[flag].dtp == null || virComConfigStatuses[flag].dtp != dtp)
                        {
                            break;
                        }
                        virComConfigStatuses[flag].dtp.GetInData();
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
                        if (virComConfigStatuses[flag].dtp == dtp)
                        {
                            CloseTransmission(flag);
                        }
                        break;
                    }
                }
            }, cancellationToken);
        }

        /// <summary>
        /// "*" means take the other name; a name equal to the current serial port yields null.
        /// Requires dtp.SerialPort1 to be set.
        /// </summary>
        private string FindEmptyPortName(string inputport, string withoutPortName, int flag)
        {
            if (inputport == "*")
            {
                return withoutPortName;
            }
            if (virComConfigStatuses[flag].dtp.SerialPort1.PortName.Equals(inputport))
            {
                return null;
            }
            return inputport;
        }

        /// <summary>
        /// Opens and closes both helper ports at 9600 8N1; each one that fails is appended to the
        /// given list, which is then returned.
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

        private void HandlePortAndOpen(PortConfig com, int flag, string emptyPortName, CancellationTokenSource cancellationTokenSource)
        {
            if (com.PortName == "*")
            {
                CreateTcpConnect(DefObj.Ip + ":" + DefObj.PortForIEDataTransfers + "&nodelay=1", flag, cancellationTokenSource);
                return;
            }
            virComConfigStatuses[flag].dtp.PortConfig = com;
            // The port is opened under emptyPortName, not com.PortName.
            SerialPort serialPort = CreatPortByPortConfig(emptyPortName, com);
            virComConfigStatuses[flag].dtp.SerialPort1 = serialPort;
            CreateVirComPair(com, emptyPortName, flag, cancellationTokenSource);
        }

        /// <summary>
        /// Opens at once; failure is wrapped with a user-facing message and the original exception
        /// kept as inner.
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
        /// Listens locally, then dials the peer for this flag; a background task waits for the
        /// peer's inbound connection and starts transfer once it arrives.
        /// </summary>
        private void CreateTcpConnect(string ip, int flag, CancellationTokenSource cancellationTokenSource)
        {
            IPEndPoint iPEndPoint = RemoteConnectionHelper.MakeFlagIPEndPoint(DefObj.Ip, flag);
            Console.WriteLine(iPEndPoint);
            TcpListener tcpListener = new TcpListener(iPEndPoint);
            virComConfigStatuses[flag].tcpListener = tcpListener;
            tcpListener.Start();
            // Outbound dialing only happens once the listener is bound; Connect blocks the calling
            // thread.
            if (virComConfigStatuses[flag].tcpListener.Server.IsBound)
            {
                iPEndPoint = RemoteConnectionHelper.MakeFlagIPEndPoint(ip, flag);

                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(iPEndPoint);
                }
                catch
                {
                    client.Close();
                    CancleTcpListener(flag);
                    throw;
                }
                virComConfigStatuses[flag].dtp.Socket1 = client;
                virComConfigStatuses[flag].dtp.IPEndPoint = iPEndPoint;
                DataTransportProcess dtp = virComConfigStatuses[flag].dtp;
                Task.Factory.StartNew(delegate
                {
                    try
                    {
                        TcpClient client2 = tcpListener.AcceptTcpClient();
                        virComConfigStatuses[flag].dtp.Socket2 = client2;
                        virComConfigStatuses[flag].dtp.dataIn += virComConfigStatuses[flag].dtp.DataInLocalPort1_DataReceived;
                        virComConfigStatuses[flag].dtp.PortCommunicationRetailStart();
                        StartTransmissionTask(flag);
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
                        if (virComConfigStatuses[flag].dtp == dtp)
                        {
                            virComConfigStatuses[flag].dtp.Close();
                            CloseTcpConnect(flag);
                            CloseTransmission(flag);
                        }
                    }
                    finally
                    {
                        // The listener is stopped after one accept, whether it succeeded or
                        // failed, so only one inbound peer is taken.
                        if (virComConfigStatuses[flag].tcpListener == tcpListener)
                        {
                            CancleTcpListener(flag);
                        }
                    }
                }, cancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// Loops without a cancellation token; only isStop or a cleared dtp ends it, apart from an
        /// exception.
        /// </summary>
        private void StartTransmissionTask(int flag)
        {
            DataTransportProcess dtp = virComConfigStatuses[flag].dtp;
            Task.Factory.StartNew(delegate
            {
                while (!virComConfigStatuses[flag].isStop)
                {
                    try
                    {
                        if (virComConfigStatuses[flag].dtp == null || virComConfigStatuses[flag].dtp != dtp)
                        {
                            break;
                        }
                        virComConfigStatuses[flag].dtp.GetInData();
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
                        if (virComConfigStatuses[flag].dtp == dtp)
                        {
                            virComConfigStatuses[flag].dtp.Close();
                            CloseTcpConnect(flag);
                            CloseTransmission(flag);
                        }
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// Closes all four channels, not only the caller's.
        /// </summary>
        public void CloseTransmission()
        {
            for (int i = 0; i < 4; i++)
            {
                CloseTransmission(i);
            }
        }

        /// <summary>
        /// dtp is detached first so polling loops see null and leave; sockets are then closed
        /// through the already cleared slot, so they are skipped here.
        /// </summary>
        public void CloseTransmission(int flag)
        {
            DataTransportProcess dtp = virComConfigStatuses[flag].dtp;
            virComConfigStatuses[flag].dtp = null;
            virComConfigStatuses[flag].isStop = false;
            Connected = false;
            if (dtp != null)
            {
                dtp.Close();
            }
            CancleTcpListener(flag);
            CloseHandlePort(flag);
            DeletePortPair(flag);
            CloseTcpConnect(flag);
        }

        public void CloseTip(string com)
        {
            if (StatusTipChange != null)
            {
                StatusTipChange(com);
            }
        }

        /// <summary>
        /// Rescans hardware before each delete so the pair number is looked up against current
        /// state.
        /// </summary>
        private void DeletePortPair(int flag)
        {
            if (virComConfigStatuses[flag].pairNameOut != null)
            {
                foreach (string item in virComConfigStatuses[flag].pairNameOut)
                {
                    RemoteConnectionHelper.ScanHardware();
                    RemoteConnectionHelper.DeletePortPair(RemoteConnectionHelper.GetOurPortPairNum(item, RemoteConnectionHelper.TakeOutInfo()));
                }
            }
        }

        /// <summary>
        /// Closes and disposes the serial port, then clears it so a repeat call does nothing.
        /// </summary>
        private void CloseHandlePort(int flag)
        {
            if (virComConfigStatuses[flag].dtp != null && virComConfigStatuses[flag].dtp.SerialPort1 != null)
            {
                if (virComConfigStatuses[flag].dtp.SerialPort1.IsOpen)
                {
                    virComConfigStatuses[flag].dtp.SerialPort1.Close();
                }
                virComConfigStatuses[flag].dtp.SerialPort1.Dispose();
                virComConfigStatuses[flag].dtp.SerialPort1 = null;
            }
        }

        /// <summary>
        /// Streams are closed only while a socket reports Connected; the reference is cleared in
        /// every case.
        /// </summary>
        private void CloseTcpConnect(int flag)
        {
            if (virComConfigStatuses[flag].dtp != null)
            {
                if (virComConfigStatuses[flag].dtp.Socket1 != null)
                {
                    if (virComConfigStatuses[flag].dtp.Socket1.Connected)
                    {
                        virComConfigStatuses[flag].dtp.Socket1.GetStream().Close();
                        virComConfigStatuses[flag].dtp.Socket1.Close();
                    }
                    virComConfigStatuses[flag].dtp.Socket1 = null;
                }
                if (virComConfigStatuses[flag].dtp.Socket2 != null)
                {
                    if (virComConfigStatuses[flag].dtp.Socket2.Connected)
                    {
                        virComConfigStatuses[flag].dtp.Socket2.GetStream().Close();
                        virComConfigStatuses[flag].dtp.Socket2.Close();
                    }
                    virComConfigStatuses[flag].dtp.Socket2 = null;
                }
            }
        }

        public void CancleTcpListener(int flag)
        {
            if (virComConfigStatuses[flag].tcpListener != null)
            {
                virComConfigStatuses[flag].tcpListener.Stop();
                virComConfigStatuses[flag].tcpListener = null;
            }
        }

        /// <summary>
        /// Data for a channel without a process is dropped.
        /// </summary>
        public void ReciveData(byte[] data, int flag)
        {
            if (virComConfigStatuses[flag].dtp != null)
            {
                virComConfigStatuses[flag].dtp.BufferProcessing(data);
            }
        }

        private void HandlingPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Installs the driver when the helper ports are missing, else tests each one.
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
