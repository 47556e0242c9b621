/*
 * Owns the serial port of the terminal and tells the view what happens to it. Received bytes are
 * read on a background thread, since Mono never raises SerialPort.DataReceived. Also holds the
 * hex/text helpers the form uses for its hex views.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ElriRex
{
	public class IController
	{
		private SerialPort sp = new SerialPort();
		private IView view;
		// Held while the reader reads and while the port closes, so a read never lands on a file
		// descriptor that the close has already handed to another port.
		private object portLock = new object();

		public IController(IView view)
		{
			this.view = view;
			view.SetController(this);
		}

		/// <summary>
		/// The stop bits, parity and handshake strings are the enum names the form's lists hold.
		/// The view hears isOpend false when the port cannot be opened.
		/// </summary>
		public void OpenSerialPort(string portName, string baudRate, string dataBits, string stopBits, string parity, string handshake)
		{
			SerialPortEventArgs args = new SerialPortEventArgs();
			try
			{
				SerialPort port = new SerialPort(portName, int.Parse(baudRate), (Parity)Enum.Parse(typeof(Parity), parity),
					int.Parse(dataBits), (StopBits)Enum.Parse(typeof(StopBits), stopBits));
				port.Handshake = (Handshake)Enum.Parse(typeof(Handshake), handshake);
				port.ReadTimeout = 10;
				port.Open();
				sp = port;
				Thread reader = new Thread(() => ReadLoop(port));
				reader.IsBackground = true;
				reader.Start();
				args.isOpend = true;
			}
			catch (Exception)
			{
				args.isOpend = false;
			}
			view.OpenComEvent(this, args);
		}

		/// <summary>
		/// Always tells the view the port is closed, even when it already was.
		/// </summary>
		public void CloseSerialPort()
		{
			lock (portLock)
			{
				try
				{
					sp.Close();
				}
				catch (Exception)
				{
				}
			}
			SerialPortEventArgs args = new SerialPortEventArgs();
			args.isOpend = false;
			view.CloseComEvent(this, args);
		}

		public bool IsOpen()
		{
			return sp.IsOpen;
		}

		public bool SendDataToCom(byte[] data)
		{
			if (!sp.IsOpen)
				return false;
			try
			{
				sp.Write(data, 0, data.Length);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool SendDataToCom(string str)
		{
			return SendDataToCom(Encoding.Default.GetBytes(str));
		}

		public void SetDTR(bool value)
		{
			if (sp.IsOpen)
				sp.DtrEnable = value;
		}

		public void SetRTS(bool value)
		{
			if (sp.IsOpen)
				sp.RtsEnable = value;
		}

		/// <summary>
		/// Reads until the port is closed. A read that fails because the device went away closes
		/// the port, so IsOpen turns false and the form's serial timer reports the loss.
		/// </summary>
		private void ReadLoop(SerialPort port)
		{
			byte[] buffer = new byte[4096];
			while (true)
			{
				SerialPortEventArgs args = new SerialPortEventArgs();
				lock (portLock)
				{
					if (!port.IsOpen)
						return;
					try
					{
						int count = port.Read(buffer, 0, buffer.Length);
						// Nothing read without a timeout: the device hung up.
						if (count == 0)
							throw new IOException("device went away");
						args.receivedBytes = new byte[count];
						Array.Copy(buffer, args.receivedBytes, count);
					}
					catch (TimeoutException)
					{
						continue;
					}
					catch (Exception)
					{
						try
						{
							port.Close();
						}
						catch (Exception)
						{
						}
						return;
					}
				}
				view.ComReceiveDataEvent(this, args);
			}
		}

		/// <summary>
		/// Upper-case pairs separated by one space, e.g. "41 42 0D".
		/// </summary>
		public static string Bytes2Hex(byte[] bytes)
		{
			return BitConverter.ToString(bytes).Replace("-", " ");
		}

		/// <summary>
		/// Reads hex digit pairs, white space ignored. An odd last digit is dropped.
		/// </summary>
		public static byte[] Hex2Bytes(string hex)
		{
			StringBuilder digits = new StringBuilder();
			foreach (char c in hex)
			{
				if (!char.IsWhiteSpace(c))
					digits.Append(c);
			}
			byte[] bytes = new byte[digits.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
			}
			return bytes;
		}

		public static byte[] FromHex(string hex)
		{
			return Hex2Bytes(hex);
		}

		/// <summary>
		/// "XX " for each byte, as every received hex chunk ends, e.g. "41 42 0D ".
		/// </summary>
		public static string String2Hex(string str)
		{
			StringBuilder hex = new StringBuilder();
			foreach (byte b in Encoding.Default.GetBytes(str))
				hex.Append(b.ToString("X2") + " ");
			return hex.ToString();
		}

		public static string Hex2String(string hex)
		{
			return Encoding.Default.GetString(Hex2Bytes(hex));
		}
	}
}
