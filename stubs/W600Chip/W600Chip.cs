/*
 * Stand-in for a W600/W800 chip in UART download mode, not a rebuild of it. It opens the device
 * end of a socat pty pair as a file and answers as W600 ROM, W600 secboot or W800 secboot: 'C'
 * polls after ESC (and the W800 greeting on the first ESC of a burst; a command frame ends the
 * burst), the 0x21 command frames with their CRC checked ('R' on a bad one), MAC and gain kept
 * in memory, erase, 0x3F (W600 secboot becomes ROM), the baud command, and an XMODEM-1K
 * receiver that writes what it received to the output file and, when no whole block comes for
 * 3 s (a cancelled transfer), gives up and polls again.
 *
 * Usage: mono W600Chip.exe DEVICE w600rom|w600secboot|w800 OUTFILE
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

class W600Chip
{
	static string mode;
	static FileStream output;
	static BlockingCollection<byte> input = new BlockingCollection<byte>();
	static byte[] mac = { 0x28, 0x6D, 0xCD, 0x00, 0x00, 0x01 };
	static byte[] btMac = new byte[6];
	static byte[] gain = new byte[84];
	static bool polling;

	static int Main(string[] args)
	{
		if (args.Length != 3 || Array.IndexOf(new[] { "w600rom", "w600secboot", "w800" }, args[1]) < 0)
		{
			Console.Error.WriteLine("usage: W600Chip.exe DEVICE w600rom|w600secboot|w800 OUTFILE");
			return 2;
		}
		mode = args[1];
		for (int i = 0; i < gain.Length; i++)
			gain[i] = (byte)(0x10 + i);
		FileStream read = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
		output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
		Thread reader = new Thread(() =>
		{
			byte[] buf = new byte[4096];
			int n;
			while ((n = read.Read(buf, 0, buf.Length)) > 0)
				for (int i = 0; i < n; i++)
					input.Add(buf[i]);
			input.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();
		Console.WriteLine("chip " + mode + " on " + args[0]);
		DateTime lastPoll = DateTime.Now;
		DateTime lastEsc = DateTime.MinValue;
		while (!input.IsCompleted)
		{
			// While idle in download mode the loader sends 'C' every 100 ms
			if (polling && (DateTime.Now - lastPoll).TotalMilliseconds >= 100)
			{
				Write((byte)'C');
				lastPoll = DateTime.Now;
			}
			byte b;
			if (!input.TryTake(out b, 100))
				continue;
			if (b == 0x1B)
			{
				// W800 secboot greets the first ESC of a burst
				if (mode == "w800" && (DateTime.Now - lastEsc).TotalMilliseconds > 200)
					Write(Encoding.ASCII.GetBytes("Secboot V0.6\r\n"));
				lastEsc = DateTime.Now;
				polling = true;
			}
			else if (b == 0x21 && polling)
			{
				Command();
				lastEsc = DateTime.MinValue;
			}
			else if (b == 0x02 && polling)
			{
				try
				{
					Receive(args[2]);
				}
				catch (TimeoutException)
				{
					Console.WriteLine("no block for 3 s, polling again");
				}
			}
		}
		return 0;
	}

	static byte Take()
	{
		return input.Take();
	}

	// The next byte, unless 3 s have passed since the receiver's last answer
	static byte Take(DateTime since)
	{
		byte b;
		int left = 3000 - (int)(DateTime.Now - since).TotalMilliseconds;
		if (left <= 0 || !input.TryTake(out b, left))
			throw new TimeoutException();
		return b;
	}

	static void Write(params byte[] data)
	{
		output.Write(data, 0, data.Length);
		output.Flush();
	}

	static ushort Crc16(byte[] data, int offset, int count, ushort crc)
	{
		for (int i = offset; i < offset + count; i++)
		{
			crc ^= (ushort)(data[i] << 8);
			for (int bit = 0; bit < 8; bit++)
				crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
		}
		return crc;
	}

	static void Command()
	{
		int len = Take() | Take() << 8;
		byte[] body = new byte[len];
		for (int i = 0; i < len; i++)
			body[i] = Take();
		if ((body[0] | body[1] << 8) != Crc16(body, 2, len - 2, 0xFFFF))
		{
			Write((byte)'R');
			return;
		}
		byte cmd = body[2];
		byte[] param = new byte[len - 6];
		Array.Copy(body, 6, param, 0, param.Length);
		Console.WriteLine("command 0x" + cmd.ToString("X2") + " " + BitConverter.ToString(param));
		switch (cmd)
		{
			case 0x31: // set baud: W800 answers 0x06 at the old rate; W600 says nothing
				if (mode == "w800")
					Write(0x06);
				break;
			case 0x32: // erase
				Write((byte)'C');
				break;
			case 0x33:
				Array.Copy(param, btMac, 6);
				Write((byte)'C');
				break;
			case 0x35:
				if (param.Length != 84)
				{
					Write((byte)'S');
					break;
				}
				gain = param;
				Write((byte)'C');
				break;
			case 0x36: // get gain: "G:" and the 84 bytes
				Write(Encoding.ASCII.GetBytes("G:"));
				Write(gain);
				break;
			case 0x37:
				Array.Copy(param, mac, 6);
				Write((byte)'C');
				break;
			case 0x38:
				Write(Encoding.ASCII.GetBytes((mode == "w600rom" ? "Mac:" : "MAC:") + BitConverter.ToString(mac).Replace("-", "") + "\n"));
				break;
			case 0x3F: // W600 secboot erases itself and comes back in ROM; W800 reboots
				if (mode == "w600secboot")
					mode = "w600rom";
				else if (mode == "w800")
					polling = false;
				break;
			default:
				Write((byte)'S');
				break;
		}
	}

	// XMODEM-1K receiver; the first STX has been taken
	static void Receive(string outfile)
	{
		List<byte> data = new List<byte>();
		int expected = 1;
		byte b = 0x02;
		DateTime since = DateTime.Now;
		while (true)
		{
			if (b == 0x04)
			{
				Write(0x06);
				break;
			}
			if (b != 0x02)
			{
				b = Take(since);
				continue;
			}
			byte[] block = new byte[1028];
			for (int i = 0; i < block.Length; i++)
				block[i] = Take(since);
			ushort crc = Crc16(block, 2, 1024, 0);
			if (block[0] + block[1] != 255 || (block[1026] << 8 | block[1027]) != crc)
				Write(0x15);
			else if (block[0] == (byte)(expected - 1))
				Write(0x06);
			else if (block[0] != (byte)expected)
			{
				Write((byte)'G');
				return;
			}
			else
			{
				for (int i = 2; i < 1026; i++)
					data.Add(block[i]);
				expected++;
				Write(0x06);
			}
			since = DateTime.Now;
			b = Take(since);
		}
		File.WriteAllBytes(outfile, data.ToArray());
		Console.WriteLine("received " + data.Count + " bytes into " + outfile);
		if (mode == "w600secboot")
		{
			Write(Encoding.ASCII.GetBytes("update header...\r\nreset chip to run user code...\r\n"));
			polling = false;
		}
	}
}
