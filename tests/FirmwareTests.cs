/*
 * The firmware downloader through Btn_download_flashClick, thread1, LoadFirmware
 * and W600Controller against the stand-in chip, and the protocol rules it rests on.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElriRex.Tests
{
	/// <summary>
	/// Drives the firmware download end to end and checks the protocol pieces it is built from. The
	/// first group works the form through the App helper against a chip answering on a pty pair.
	/// Each of these tests matches the form's received text against a pattern and, where a transfer
	/// is made, compares the chip's output file with the image. The later tests check Frame and
	/// Crc16 against fixed bytes. Peer then stands in on the device end with hand-written XMODEM
	/// replies, to show that a NAK causes a resend and a status letter aborts.
	/// </summary>
	public class FirmwareTests
	{
		static string Image(string extension, int length)
		{
			// The extension goes after the temporary name, so the downloader judges the file by
			// .img, .fls, .gain or .mac as each test needs.
			string path = Path.GetTempFileName() + extension;
			byte[] data = new byte[length];
			// Seeding Random with the length makes the content of each size the same on every run.
			new Random(length).NextBytes(data);
			new byte[] { 0x9F, 0xFF, 0xFF, 0xA0 }.CopyTo(data, 0);
			File.WriteAllBytes(path, data);
			return path;
		}

		static void Shows(App app, string pattern)
		{
			string received = app.Received;
			// (?s) lets . cross line ends, so one pattern can span several lines of output; the
			// received text is the failure message.
			Assert.True(System.Text.RegularExpressions.Regex.IsMatch(received, "(?s)" + pattern), received);
		}

		static void Download(App app, PtyPair pty, string file, int module = 0)
		{
			app.SetText("tbx_firmware_path", file);
			// Opening the dropdown fills the module list, as TheModuleGainIsWrittenWhenItDiffers
			// shows, so setting SelectedIndex afterwards finds its item.
			app.Click("Cbx_module_typeDropDown");
			Ui.Run(() => app.Get<ComboBox>("cbx_module_type").SelectedIndex = module);
			// A button reading 打开串口 (open serial port) means the port is closed, so a port must
			// still be chosen first.
			if (app.Text("btn_open_sp") == "打开串口")
				app.Choose(pty.Port);
			app.Click("Btn_download_flashClick");
			Ui.Until(() => app.Text("btn_download_flash") == "下载", 30000);
			// The caption comes back before the thread reopens the terminal port.
			app.Get<Thread>("flash_thread_1").Join(10000);
		}

		[Fact]
		public void AnImageArrivesWholeAndTheOpenPortIsReopened()
		{
			using (PtyPair pty = new PtyPair(false))
			using (Chip chip = new Chip(pty, "w600secboot"))
			using (App app = new App())
			{
				// 5000 bytes make 5 blocks, so the first ACK gives (1 * 100) / 5 = 20 and shows
				// Load 20%.
				string img = Image(".img", 5000);
				app.Open(pty);
				Download(app, pty, img);
				// The old gain 10 11 and MAC 286DCD000001 are the values the chip starts with.
				Shows(app, "Start Download .*Sync ...\r\nChip: W600 secboot, MAC 286DCD000001\r\nEnd Sync.*old gain: 10 11 .*Start Load ...\r\nLoad 20%.*Load 100%\r\nupdate header...\r\nreset chip to run user code...\r\nEnd Load");
				// The chip stores whole 1024-byte blocks, 5120 bytes here, so only the first 5000
				// are compared.
				Assert.Equal(File.ReadAllBytes(img), File.ReadAllBytes(chip.Output).Take(5000));
				Ui.Until(() => app.Text("btn_open_sp") == "关闭串口");
				Assert.Contains(img, Ui.Run(() => app.Get<ListBox>("lbx_DownloadHistory").Items.Cast<string>()));
				// The same with the English captions
				app.Click("openCloseSpbtn_Click");
				// With the English caption in place, reopening must give the English pair, and
				// after the second download the port must be open again.
				app.SetText("btn_open_sp", "Open Serial");
				app.Click("openCloseSpbtn_Click");
				Ui.Until(() => app.Text("btn_open_sp") == "Close Serial");
				Download(app, pty, img);
				Shows(app, "End Load.*End Load");
				Ui.Until(() => app.Text("btn_open_sp") == "Close Serial" && app.Get<IController>("controller").IsOpen());
			}
		}

		[Fact]
		public void AnFlsErasesSecbootAndFlashFirstAtTheChosenBaudRate()
		{
			using (PtyPair pty = new PtyPair(false))
			using (Chip chip = new Chip(pty, "w600secboot"))
			using (App app = new App())
			{
				string fls = Image(".fls", 3000);
				// With erase and a secboot chip, the expected output is flash erase, secboot erase
				// and then a second flash erase once the chip answers as ROM.
				app.Check("cbx_erase_flash", true);
				app.Check("cbx_open_serial_after", false);
				// Index 2 of the baud list is 921600.
				Ui.Run(() => app.Get<ComboBox>("clx_dl_baud_rate").SelectedIndex = 2);
				Download(app, pty, fls);
				Shows(app, "Erase flash ...\r\nErase secboot ...\r\nErase flash ...\r\n.*Baud rate 921600.*Load 100%.*End Load");
				Assert.Equal(File.ReadAllBytes(fls), File.ReadAllBytes(chip.Output).Take(3000));
				// With reopening unchecked, the port stays closed after the download.
				Assert.Equal("打开串口", app.Text("btn_open_sp"));
			}
		}

		[Fact]
		public void AnImageIsRefusedByTheW600Rom()
		{
			using (PtyPair pty = new PtyPair(false))
			using (Chip chip = new Chip(pty, "w600rom"))
			using (App app = new App())
			{
				Download(app, pty, Image(".img", 2000));
				Shows(app, System.Text.RegularExpressions.Regex.Escape("Chip: W600 ROM"));
				Shows(app, System.Text.RegularExpressions.Regex.Escape("DownLoad ERR: please select .fls file! "));
				// The chip writes its output file only when a transfer ends, so no file means no
				// block reached it.
				Assert.False(File.Exists(chip.Output));
			}
		}

		[Fact]
		public void TheModuleGainIsWrittenWhenItDiffers()
		{
			using (PtyPair pty = new PtyPair(false))
			using (Chip chip = new Chip(pty, "w800"))
			using (App app = new App())
			{
				Directory.CreateDirectory(App.Dir + "gain");
				// A gain file under gain/ adds a module type; its 84 values run from 0x40 to 0x40
				// + 83 = 0x93 and differ from the chip's 0x10 values, so a write is expected.
				File.WriteAllText(App.Dir + "gain/TW-03.gain", string.Concat(Enumerable.Range(0, 84).Select(i => "|" + (0x40 + i).ToString("X2"))) + "|\n");
				app.Click("Cbx_module_typeDropDown");
				Assert.Equal(new[] { "Unknown", "TW-03" }, Ui.Run(() => app.Get<ComboBox>("cbx_module_type").Items.Cast<string>().ToArray()));
				Download(app, pty, Image(".img", 1500), 1);
				Shows(app, "Chip: W800.*old gain: 10 11 .*new gain: 40 41 42 .* 93\r\nStart Load");
			}
		}

		[Fact]
		public void GainAndMacFilesGoToTheChip()
		{
			using (PtyPair pty = new PtyPair(false))
			using (Chip chip = new Chip(pty, "w800"))
			using (App app = new App())
			{
				string gain = Path.GetTempFileName() + ".gain";
				// These 84 values equal the chip's stored gain, so nothing is written.
				File.WriteAllText(gain, string.Concat(Enumerable.Range(0, 84).Select(i => "|" + (0x10 + i).ToString("X2"))) + "|\n");
				Download(app, pty, gain);
				Shows(app, System.Text.RegularExpressions.Regex.Escape("no need to update gain ..."));
				string mac = Path.GetTempFileName() + ".mac";
				// The first line is the Wi-Fi MAC and the second the BT MAC, which only a W800
				// gets through 0x33.
				File.WriteAllText(mac, "02:00:00:00:00:01\n02:00:00:00:00:02\n");
				Download(app, pty, mac);
				Shows(app, System.Text.RegularExpressions.Regex.Escape("NEW Wi-Fi MAC:020000000001; NEW BT MAC: 020000000002\r\nMAC updated"));
				Assert.DoesNotContain("DownLoad ERR", app.Received);
			}
		}

		[Fact]
		public void AutoDownloadRepeatsUntilCancelled()
		{
			using (PtyPair pty = new PtyPair(false))
			using (Chip chip = new Chip(pty, "w800"))
			using (App app = new App())
			{
				app.Check("cbx_auto_download", true);
				app.SetText("tbx_firmware_path", Image(".img", 1024));
				Ui.Run(() => app.Get<ComboBox>("cbx_module_type").SelectedIndex = 0);
				app.Choose(pty.Port);
				app.Click("Btn_download_flashClick");
				// Splitting on End Load gives 3 pieces once two downloads have finished.
				Ui.Until(() => app.Received.Split(new[] { "End Load" }, StringSplitOptions.None).Length == 3, 30000);
				Shows(app, System.Text.RegularExpressions.Regex.Escape("Wait 5 Seconds for Next Download!"));
				app.Click("Btn_download_flashClick");
				Assert.Equal("下载", app.Text("btn_download_flash"));
			}
		}

		[Fact]
		public void CancelStopsADownloadThatFindsNoChip()
		{
			using (PtyPair pty = new PtyPair(false))
			using (App app = new App())
			{
				app.SetText("tbx_firmware_path", Image(".img", 1024));
				Ui.Run(() => app.Get<ComboBox>("cbx_module_type").SelectedIndex = 0);
				app.Choose(pty.Port);
				app.Click("Btn_download_flashClick");
				// Without a chip, sync asks for a reset after 3 s; the second click must then
				// cancel it and reopen the port, shown by the 关闭串口 caption.
				Ui.Until(() => app.Received.Contains("Please reset the chip ..."));
				app.Click("Btn_download_flashClick");
				Assert.Equal("下载", app.Text("btn_download_flash"));
				Ui.Until(() => app.Text("btn_open_sp") == "关闭串口");
			}
		}

		[Fact]
		public void DownloadRefusesAMissingFileOrModule()
		{
			using (App app = new App())
			{
				app.SetText("tbx_firmware_path", "/tmp/none.img");
				app.Click("Btn_download_flashClick");
				Shows(app, System.Text.RegularExpressions.Regex.Escape("Error Firmware Path !"));
				app.SetText("tbx_firmware_path", Image(".img", 1024));
				app.Click("Btn_download_flashClick");
				Shows(app, System.Text.RegularExpressions.Regex.Escape("Please select a module type !"));
				Assert.Equal("下载", app.Text("btn_download_flash"));
			}
		}

		[Theory]
		[InlineData(0x31, "00C20100", "21 0A 00 97 4B 31 00 00 00 00 C2 01 00")]
		[InlineData(0x31, "40420F00", "21 0A 00 5E 3D 31 00 00 00 40 42 0F 00")]
		[InlineData(0x38, "", "21 06 00 EA 2D 38 00 00 00")]
		[InlineData(0x3F, "", "21 06 00 C7 7C 3F 00 00 00")]
		[InlineData(0x32, "0200FE01", "21 0A 00 C3 35 32 00 00 00 02 00 FE 01")]
		[InlineData(0x37, "020000000001", "21 0C 00 39 CB 37 00 00 00 02 00 00 00 00 01")]
		[InlineData(0x33, "0200000000010000", "21 0E 00 00 60 33 00 00 00 02 00 00 00 00 01 00 00")]
		public void CommandFramesMatchTheFactSheet(byte cmd, string param, string frame)
		{
			Assert.Equal(frame, IController.Bytes2Hex(W600Controller.Frame(cmd, IController.Hex2Bytes(param))));
		}

		[Fact]
		public void TheTwoCrcsHaveTheirCheckValues()
		{
			byte[] check = Encoding.ASCII.GetBytes("123456789");
			// 0x29B1 and 0x31C3 are the published check values of CRC-16/CCITT-FALSE and
			// CRC-16/XMODEM for "123456789".
			Assert.Equal(0x29B1, W600Controller.Crc16(check, 0, 9, 0xFFFF));
			Assert.Equal(0x31C3, W600Controller.Crc16(check, 0, 9, 0));
			// 84 gain bytes give a length of 6 + 84 = 90 = 0x5A.
			Assert.Equal("21 5A 00 F1 E0 35 00 00 00", IController.Bytes2Hex(W600Controller.Frame(0x35, new byte[84]).Take(9).ToArray()));
		}

		/// <summary>
		/// A peer on the device end that asks for data and answers the first block with the given
		/// byte, then ACKs everything; it returns the blocks it saw.
		/// </summary>
		static System.Collections.Generic.List<byte[]> Peer(PtyPair pty, byte first, Action<W600Controller> load)
		{
			var blocks = new System.Collections.Generic.List<byte[]>();
			using (FileStream input = new FileStream(pty.Device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
			using (FileStream output = new FileStream(pty.Device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
			{
				W600Controller controller = new W600Controller();
				controller.Open(pty.Port);
				Thread peer = new Thread(() =>
				{
					// The wait lets LoadFirmware discard its input before this 'C' arrives, so the
					// poll is not thrown away.
					Thread.Sleep(300);
					output.WriteByte((byte)'C');
					output.Flush();
					byte reply = first;
					while (true)
					{
						int b = input.ReadByte();
						if (b == 0x04 || b < 0)
						{
							output.WriteByte(0x06);
							output.Flush();
							return;
						}
						byte[] block = new byte[1029];
						block[0] = (byte)b;
						for (int i = 1; i < block.Length; i++)
							block[i] = (byte)input.ReadByte();
						blocks.Add(block);
						output.WriteByte(reply);
						output.Flush();
						// Any reply other than ACK or NAK ends the peer, just as it ends the
						// sender.
						if (reply != 0x06 && reply != 0x15)
							return;
						reply = 0x06;
					}
				});
				peer.IsBackground = true;
				peer.Start();
				try
				{
					load(controller);
				}
				finally
				{
					// Closing the port in finally keeps a failed load from leaving it open before
					// the join.
					controller.StopDownload();
				}
				peer.Join(2000);
			}
			return blocks;
		}

		[Fact]
		public void ANakedBlockIsSentAgain()
		{
			using (PtyPair pty = new PtyPair(false))
			{
				string file = Image(".img", 1500);
				// 1500 bytes make 2 blocks, so the NAK on block 1 gives 3 blocks seen.
				var blocks = Peer(pty, 0x15, c => c.LoadFirmware(file));
				Assert.Equal(3, blocks.Count);
				Assert.Equal(blocks[0], blocks[1]);
				// The third block sent is block 2, so its header is STX, 2 and 255 - 2 = 0xFD.
				Assert.Equal(new byte[] { 0x02, 0x02, 0xFD }, blocks[2].Take(3));
				// Block 2 carries 1500 - 1024 = 476 data bytes, then 548 zeros of padding.
				Assert.Equal(new byte[548], blocks[2].Skip(3 + 476).Take(548));
			}
		}

		[Fact]
		public void AnErrorLetterAbortsWithItsMeaning()
		{
			using (PtyPair pty = new PtyPair(false))
			{
				string file = Image(".img", 1500);
				Exception error = null;
				var blocks = Peer(pty, (byte)'G', c => error = Record.Exception(() => c.LoadFirmware(file)));
				// 'G' is refused without a resend, so only the first block is seen.
				Assert.Single(blocks);
				Assert.Equal("chip error G: wrong packet number", error.Message);
			}
		}
	}
}
