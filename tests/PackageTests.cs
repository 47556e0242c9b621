/*
 * The download-package builder: Btn_download_packageClick fills template.dll's regions.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace ElriRex.Tests
{
	public class PackageTests
	{
		/// <summary>
		/// Offsets into template.dll of the gain region (84 bytes), the title region (100 bytes)
		/// and the firmware region (a 16-byte header followed by text).
		/// </summary>
		const int GainAddr = 0x2D28, TitleAddr = 0x2D80, FirmwareAddr = 0x2DE8;

		/// <summary>
		/// Writes length random bytes to a temp path ending in .fls; the seed is the length, so two
		/// files of equal length have equal contents.
		/// </summary>
		static string Fls(int length)
		{
			string path = Path.GetTempFileName() + ".fls";
			byte[] data = new byte[length];
			new Random(length).NextBytes(data);
			File.WriteAllBytes(path, data);
			return path;
		}

		static byte[] Build(App app, string fls)
		{
			// The dialog answerer types this name as the package's save path.
			string exe = Path.GetTempPath() + "pkg-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".exe";
			app.SetText("tbx_firmware_path", fls);
			Dialogs.FileName = exe;
			Opened.Take();
			app.Click("Btn_download_packageClick");
			// The builder opens the folder it saved into when done; waiting for that means the
			// file is complete before it is read.
			Ui.Until(() => Opened.Take().Contains(Path.GetTempPath().TrimEnd('/')));
			byte[] package = File.ReadAllBytes(exe);
			byte[] title = Encoding.Default.GetBytes(Path.GetFileNameWithoutExtension(exe));
			// The title is the saved file's name without extension, padded with zero bytes to 100,
			// e.g. a 12-byte "pkg-" name is followed by 88 zeros.
			Assert.Equal(title.Concat(new byte[100 - title.Length]), package.Skip(TitleAddr).Take(100));
			return package;
		}

		[Fact]
		public void APackageCarriesTitleGainAndFirmware()
		{
			using (App app = new App())
			{
				string fls = Fls(3000);
				Ui.Run(() => app.Get<System.Windows.Forms.ComboBox>("cbx_module_type").SelectedIndex = 0);
				byte[] package = Build(app, fls);
				byte[] template = File.ReadAllBytes(App.Dir + "template.dll");
				Assert.Equal(template.Length, package.Length);
				// A fresh App has no gain folder, and the region is then expected as 84 bytes of
				// 0xF8.
				Assert.Equal(Enumerable.Repeat((byte)0xF8, 84), package.Skip(GainAddr).Take(84));
				byte[] head = package.Skip(FirmwareAddr).Take(16).ToArray();
				// Header bytes 5 to 8 give the text length, most significant first; 3000 firmware
				// bytes become 3000 / 3 * 4 = 4000 Base64 characters.
				int length = head[5] << 24 | head[6] << 16 | head[7] << 8 | head[8];
				Assert.Equal(new byte[] { 0xF3, 0x5D, 0x49, 0xD7, 0xBA }, head.Take(5));
				Assert.Equal(File.ReadAllBytes(fls), Convert.FromBase64String(Encoding.ASCII.GetString(package, FirmwareAddr + 16, length)));
				// Every byte after the firmware text and every byte before the gain region must
				// equal the template's.
				Assert.Equal(template.Skip(FirmwareAddr + 16 + length), package.Skip(FirmwareAddr + 16 + length));
				Assert.Equal(template.Take(GainAddr), package.Take(GainAddr));
			}
		}

		[Fact]
		public void TheChosenModulesGainGoesIntoThePackage()
		{
			using (App app = new App())
			{
				Directory.CreateDirectory(App.Dir + "gain");
				// Eighty-four two-digit hex values between bars, "|00|01|…|53|", so the gain
				// region must hold bytes 0 to 83.
				File.WriteAllText(App.Dir + "gain/TB-01.gain", string.Concat(Enumerable.Range(0, 84).Select(i => "|" + i.ToString("X2"))) + "|\n");
				// Opening the drop-down fills the module list; index 1 is expected to be TB-01,
				// whose gain file was just written.
				app.Click("Cbx_module_typeDropDown");
				Ui.Run(() => app.Get<System.Windows.Forms.ComboBox>("cbx_module_type").SelectedIndex = 1);
				byte[] package = Build(app, Fls(100));
				Assert.Equal(Enumerable.Range(0, 84).Select(i => (byte)i), package.Skip(GainAddr).Take(84));
			}
		}

		[Fact]
		public void OnlyAnExistingFlsUpToTheLimitIsPacked()
		{
			using (App app = new App())
			{
				app.SetText("tbx_firmware_path", "/tmp/none.fls");
				app.Click("Btn_download_packageClick");
				app.SetText("tbx_firmware_path", Path.GetTempFileName() + ".img");
				File.WriteAllBytes(app.Text("tbx_firmware_path"), new byte[10]);
				app.Click("Btn_download_packageClick");
				app.SetText("tbx_firmware_path", Fls(1024001));
				app.Click("Btn_download_packageClick");
				// Each rejection (missing file, an .img, 1,024,001 bytes) is written to the
				// receive box in that order, and none of them opens a dialog.
				Assert.Equal("Error Firmware Path !\r\n打包工具当前仅支持fls文件 !\r\n固件大小超出范围！", app.Received);
				Assert.Empty(Dialogs.Shown);
			}
		}
	}
}
