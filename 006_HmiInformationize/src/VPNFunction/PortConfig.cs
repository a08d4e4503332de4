/*
 * Holds one serial port's settings (name, baud rate, data bits, parity and stop bits) that
 * CreatPortByPortConfig applies to a SerialPort, plus fields for frame settings.
 */
using System;
using System.IO.Ports;

namespace Hmi.Informationize.VPNFunction
{
	public class PortConfig
	{
		private string portName;

		private int buadRate;

		private StopBits stopBits;

		private int dataBits;

		private Parity parity;

		private bool use;

		public String PortName
		{
			get
			{
				return portName;
			}
			set
			{
				portName = value;
			}
		}

		public int BaudRate
		{
			get
			{
				return buadRate;
			}
			set
			{
				buadRate = value;
			}
		}

        /// <summary>
        /// Any stored value that is not one of the four named StopBits members reads back as None.
        /// </summary>
        public StopBits StopBits
        {
            get
            {
                StopBits result = StopBits.None;
                switch (stopBits)
                {
                    case StopBits.Two:
                        return StopBits.Two;
                    case StopBits.One:
                        return StopBits.One;
                    case StopBits.None:
                        return StopBits.None;
                    case StopBits.OnePointFive:
                        return StopBits.OnePointFive;
                    default:
                        return result;
                }
            }
            set
            {
                stopBits = value;
            }
        }

        /// <summary>
        /// No range check here; the value is only checked when it is assigned to a SerialPort.
        /// </summary>
        public int DataBits
		{
			get
			{
				return dataBits;
			}
			set
			{
				dataBits = value;
			}
		}

		/// <summary>
		/// Any stored value that is not a named Parity member reads back as Space.
		/// </summary>
		public Parity Parity
		{
			get
			{
			    if (parity == Parity.None) return Parity.None;
                if (parity == Parity.Odd) return Parity.Odd;
                if (parity == Parity.Even) return Parity.Even;
                if (parity == Parity.Mark) return Parity.Mark;
                return Parity.Space;
            }
			set
			{
				parity = value;
			}
		}

		/// <summary>
		/// Always reads true; an assigned value goes only into the private field.
		/// </summary>
		public bool Use
		{
			get
			{
				return true;
			}
			set
			{
				use = value;
			}
		}

		/// <summary>
		/// The page's form of the settings (TransmissionPage): frame type, odd parity check,
		/// frame text, device and baud rate as text.
		/// </summary>
		public int FrameType { get; set; }

		public bool IfOddCheck { get; set; }

		public string FrameFormat { get; set; }

		public HmiSerialCommDev CommDev { get; set; }

		/// <summary>
		/// Decimal text of BaudRate; for example, 9600 gives "9600".
		/// </summary>
		public string BaudRateString => BaudRate.ToString();
	}
}
