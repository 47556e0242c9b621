/*
 * Speaks the UART download protocol of the W600/W800 ROM and secboot loaders: syncs with ESC,
 * tells the loader apart, reads and writes the RF gain and the MAC, erases, changes the baud rate
 * and sends the image with XMODEM-1K. What it has to say reaches the form through CurrentMsg and
 * the ProcessChange and MsgSend events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ElriRex
{
	public class W600Controller
	{
		public event EventHandler ProcessChange;
		public event EventHandler MsgSend;
		public event EventHandler LoadFinish;

		public string CurrentMsg = "";

		// The items of clx_dl_baud_rate, in order
		private static readonly int[] BaudRates = { 115200, 460800, 921600, 1000000, 2000000 };

		private const byte ESC = 0x1B;
		private const byte STX = 0x02;
		private const byte EOT = 0x04;
		private const byte ACK = 0x06;
		private const byte NAK = 0x15;
		private const byte CAN = 0x18;

		// The loaders' one-letter status codes; 'C' means success or idle
		private static readonly Dictionary<char, string> StatusLetters = new Dictionary<char, string>
		{
			{ 'D', "host cancelled" }, { 'F', "timeout, no data" }, { 'G', "wrong packet number" },
			{ 'I', "image too large" }, { 'J', "illegal flash address" }, { 'K', "address not page-aligned" },
			{ 'L', "header check error" }, { 'M', "content check error" }, { 'P', "image incomplete or signature missing" },
			{ 'N', "flash ID self-test failed" }, { 'Q', "firmware type error" }, { 'Y', "secboot decrypt failed" },
			{ 'Z', "signature check failed" }, { 'R', "command CRC error" }, { 'S', "parameter error" },
			{ 'T', "cannot read FT parameters" }, { 'U', "set gain failed" }, { 'V', "set MAC failed" },
		};

		private SerialPort port;
		private volatile bool stopped;
		// 1 = W600 ROM, 2 = W600 secboot, 3 = W800, -1 = unknown loader
		private int chip = -1;

		public void Open(string portName)
		{
			port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
			port.Handshake = Handshake.None;
			port.ReadTimeout = 50;
			port.Open();
			stopped = false;
		}

		/// <summary>
		/// Ends a running transfer and closes the port; safe to call again.
		/// </summary>
		public void StopDownload()
		{
			stopped = true;
			SerialPort p = port;
			try
			{
				if (p != null && p.IsOpen)
					p.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends ESC every 10 ms until 3 consecutive 'C' or 'P' arrive, then tells the loader
		/// apart: W800 secboot greets ESC with "Secboot V0.x"; to get-MAC the W600 ROM answers
		/// "Mac:" and the W600 secboot "MAC:".
		/// </summary>
		public int SyncDevice()
		{
			Say("\r\nSync ...\r\n");
			StringBuilder seen = new StringBuilder();
			DateTime start = DateTime.Now;
			bool asked = false;
			int ready = 0;
			while (ready < 3)
			{
				CheckStopped();
				double waited = (DateTime.Now - start).TotalSeconds;
				if (waited > 30)
					throw new Exception("sync timeout, no answer from the chip");
				if (waited > 3 && !asked)
				{
					asked = true;
					Say("Please reset the chip ...\r\n");
				}
				port.Write(new byte[] { ESC }, 0, 1);
				Thread.Sleep(10);
				while (ready < 3 && port.BytesToRead > 0)
				{
					int b = port.ReadByte();
					seen.Append((char)b);
					ready = (b == 'C' || b == 'P') ? ready + 1 : 0;
				}
			}
			Thread.Sleep(50);
			seen.Append(port.ReadExisting());
			if (seen.ToString().Contains("Secboot"))
			{
				chip = 3;
				Say("Chip: W800\r\n");
				return chip;
			}
			Command(0x38, new byte[0]);
			Match mac = ReadMatch(new Regex("(Mac|MAC):([0-9A-Fa-f]{12})\r?\n"), 2000);
			if (mac == null)
				chip = -1;
			else
				chip = mac.Groups[1].Value == "Mac" ? 1 : 2;
			Say(chip == 1 ? "Chip: W600 ROM, MAC " + mac.Groups[2].Value + "\r\n"
				: chip == 2 ? "Chip: W600 secboot, MAC " + mac.Groups[2].Value + "\r\n"
				: "Chip: unknown loader\r\n");
			return chip;
		}

		/// <summary>
		/// Reads the 84 gain bytes (0x36). The reply format is UNCONFIRMED in the fact sheet; the
		/// plainest reading is taken: "G:" followed by the 84 bytes.
		/// </summary>
		public byte[] ReadGain()
		{
			Command(0x36, new byte[0]);
			List<byte> reply = new List<byte>();
			int start = -1;
			DateTime end = DateTime.Now.AddMilliseconds(2000);
			while (start < 0 || reply.Count < start + 84)
			{
				int b = ReadByte((int)Math.Max(1, (end - DateTime.Now).TotalMilliseconds));
				if (b < 0)
					throw new Exception("read gain timeout");
				reply.Add((byte)b);
				if (start < 0 && reply.Count >= 2 && reply[reply.Count - 2] == 'G' && b == ':')
					start = reply.Count;
			}
			byte[] gain = reply.GetRange(start, 84).ToArray();
			Say(IController.Bytes2Hex(gain) + "\r\n");
			return gain;
		}

		public void WriteGain(byte[] gain)
		{
			Command(0x35, gain);
			WaitStatus();
		}

		/// <summary>
		/// Writes the Wi-Fi MAC (0x37) and, on W800 when bt is given, the BT MAC (0x33). W800
		/// takes 8 parameter bytes, the MAC and two zeros; W600 takes the 6 MAC bytes.
		/// </summary>
		public void writeMacAddr(string wifi, string bt)
		{
			Command(0x37, MacParam(wifi));
			WaitStatus();
			if (chip == 3 && bt != "")
			{
				Command(0x33, MacParam(bt));
				WaitStatus();
			}
			Say("MAC updated\r\n");
		}

		private byte[] MacParam(string mac)
		{
			byte[] param = new byte[chip == 3 ? 8 : 6];
			IController.Hex2Bytes(mac).CopyTo(param, 0);
			return param;
		}

		/// <summary>
		/// W600 secboot erases itself (0x3F) and the chip comes back in ROM.
		/// </summary>
		public void EraseSecboot()
		{
			Say("Erase secboot ...\r\n");
			Command(0x3F, new byte[0]);
			WaitReady(15000);
			chip = 1;
		}

		/// <summary>
		/// W600 ROM: erases the image area (0x32 without parameters).
		/// </summary>
		public void EraseFlash()
		{
			Say("Erase flash ...\r\n");
			Command(0x32, new byte[0]);
			WaitReady(15000);
		}

		/// <summary>
		/// 0x32 with index 2 and count 0x1FE: the 2 MB part from offset 0x2000.
		/// </summary>
		public void EraseFlash_2M()
		{
			Say("Erase flash ...\r\n");
			Command(0x32, new byte[] { 0x02, 0x00, 0xFE, 0x01 });
			WaitReady(15000);
		}

		public void EraseFlash_W800()
		{
			EraseFlash_2M();
		}

		/// <summary>
		/// Switches chip and host to the rate of clx_dl_baud_rate's item, then confirms that 'C'
		/// arrives at the new rate; on failure the host goes back to 115200. Whether W600 answers
		/// the command is UNCONFIRMED; the optional 0x06 (W800) is dropped with the input.
		/// </summary>
		public void ChangeBaudRate(int index)
		{
			int rate = BaudRates[index < 0 || index >= BaudRates.Length ? 0 : index];
			if (rate == port.BaudRate)
				return;
			Command(0x31, BitConverter.GetBytes(rate));
			Thread.Sleep(100);
			port.BaudRate = rate;
			port.DiscardInBuffer();
			if (!WaitFor('C', 3000))
			{
				port.BaudRate = 115200;
				throw new Exception("change baud rate to " + rate + " failed");
			}
			Say("Baud rate " + rate + "\r\n");
		}

		/// <summary>
		/// Sends the file with XMODEM-1K: STX blocks numbered from 1, zero-padded, CRC-16/XMODEM
		/// big-endian; NAK or no answer resends, CAN or a status letter aborts. EOT is repeated
		/// until ACK, then the chip's closing text is shown.
		/// </summary>
		public void LoadFirmware(string path)
		{
			byte[] data = File.ReadAllBytes(path);
			int blocks = (data.Length + 1023) / 1024;
			port.DiscardInBuffer();
			if (!WaitFor('C', 5000))
				throw new Exception("the chip does not ask for data");
			int shown = 0;
			for (int n = 0; n < blocks; n++)
			{
				byte[] block = new byte[1029];
				block[0] = STX;
				block[1] = (byte)(n + 1);
				block[2] = (byte)(255 - block[1]);
				Array.Copy(data, n * 1024, block, 3, Math.Min(1024, data.Length - n * 1024));
				ushort crc = Crc16(block, 3, 1024, 0);
				block[1027] = (byte)(crc >> 8);
				block[1028] = (byte)crc;
				SendBlock(block);
				int percent = (n + 1) * 100 / blocks;
				if (percent / 10 > shown / 10 || n + 1 == blocks)
				{
					shown = percent;
					CurrentMsg = "Load " + percent + "%\r\n";
					if (ProcessChange != null)
						ProcessChange(this, EventArgs.Empty);
				}
			}
			for (int tries = 0; ; tries++)
			{
				if (tries == 10)
					throw new Exception("no ACK for EOT");
				port.Write(new byte[] { EOT }, 0, 1);
				if (ReadReply(1000) == ACK)
					break;
			}
			Say(ReadClosingText() + "\r\n");
		}

		private void SendBlock(byte[] block)
		{
			for (int tries = 0; tries < 20; tries++)
			{
				port.Write(block, 0, block.Length);
				int reply = ReadReply(5000);
				if (reply == ACK)
					return;
				if (reply == CAN)
					throw new Exception("cancelled by the chip");
				if (reply != NAK && reply >= 0)
					throw StatusError(reply);
			}
			throw new Exception("block " + block[1] + " refused 20 times");
		}

		// The next byte that is not the loader's 'C' poll, or -1 on timeout
		private int ReadReply(int timeout)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			int b;
			do
			{
				b = ReadByte((int)Math.Max(1, (end - DateTime.Now).TotalMilliseconds));
			} while (b == 'C');
			return b;
		}

		// What the loader prints after the transfer, without its 'C' polls
		private string ReadClosingText()
		{
			StringBuilder text = new StringBuilder();
			DateTime end = DateTime.Now.AddMilliseconds(1500);
			while (DateTime.Now < end && text.ToString().IndexOf("run user code...") < 0)
			{
				int b = ReadByte(100);
				if (b >= 0)
					text.Append((char)b);
			}
			return Regex.Replace(text.ToString(), "C{2,}|^C|C$", "").Trim();
		}

		/// <summary>
		/// A command frame: 0x21, length (LE), CRC-16/CCITT-FALSE of command and parameters (LE),
		/// the command id as u32 LE, then the parameters.
		/// </summary>
		internal static byte[] Frame(byte cmd, byte[] param)
		{
			byte[] frame = new byte[9 + param.Length];
			int len = 6 + param.Length;
			frame[0] = 0x21;
			frame[1] = (byte)len;
			frame[2] = (byte)(len >> 8);
			frame[5] = cmd;
			param.CopyTo(frame, 9);
			ushort crc = Crc16(frame, 5, frame.Length - 5, 0xFFFF);
			frame[3] = (byte)crc;
			frame[4] = (byte)(crc >> 8);
			return frame;
		}

		/// <summary>
		/// CRC-16 with polynomial 0x1021, no reflection: init 0xFFFF for command frames, 0 for
		/// XMODEM blocks.
		/// </summary>
		internal static ushort Crc16(byte[] data, int offset, int count, ushort crc)
		{
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= (ushort)(data[i] << 8);
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
			}
			return crc;
		}

		private void Command(byte cmd, byte[] param)
		{
			CheckStopped();
			port.DiscardInBuffer();
			byte[] frame = Frame(cmd, param);
			port.Write(frame, 0, frame.Length);
		}

		// One status byte: 'C' for OK, else a letter with its meaning
		private void WaitStatus()
		{
			int b = ReadByte(3000);
			if (b < 0)
				throw new Exception("no answer from the chip");
			if (b != 'C')
				throw StatusError(b);
		}

		// After an erase the loader polls again: 3 consecutive 'C' or 'P'
		private void WaitReady(int timeout)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			int ready = 0;
			while (ready < 3)
			{
				int b = ReadByte((int)Math.Max(1, (end - DateTime.Now).TotalMilliseconds));
				if (b < 0)
					throw new Exception("erase timeout");
				if (b == 'C' || b == 'P')
					ready++;
				else if (StatusLetters.ContainsKey((char)b))
					throw StatusError(b);
				else
					ready = 0;
			}
		}

		private bool WaitFor(char c, int timeout)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			while (DateTime.Now < end)
			{
				if (ReadByte(100) == c)
					return true;
			}
			return false;
		}

		private Match ReadMatch(Regex regex, int timeout)
		{
			StringBuilder text = new StringBuilder();
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			while (DateTime.Now < end)
			{
				int b = ReadByte(100);
				if (b < 0)
					continue;
				text.Append((char)b);
				Match m = regex.Match(text.ToString());
				if (m.Success)
					return m;
			}
			return null;
		}

		private int ReadByte(int timeout)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			do
			{
				CheckStopped();
				try
				{
					return port.ReadByte();
				}
				catch (TimeoutException)
				{
				}
			} while (DateTime.Now < end);
			return -1;
		}

		private Exception StatusError(int letter)
		{
			string meaning;
			if (StatusLetters.TryGetValue((char)letter, out meaning))
				return new Exception("chip error " + (char)letter + ": " + meaning);
			return new Exception("unexpected answer 0x" + letter.ToString("X2"));
		}

		private void CheckStopped()
		{
			if (stopped)
				throw new Exception("download stopped");
		}

		private void Say(string msg)
		{
			CurrentMsg = msg;
			if (MsgSend != null)
				MsgSend(this, EventArgs.Empty);
		}
	}
}
