/*
 * Send and download histories, the product pictures and Text2List.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElriRex.Tests
{
	/// <summary>
	/// Each test starts a fresh App, which deletes the settings file and the history, download,
	/// script and gain folders, unless it passes false to read back what the previous App saved.
	/// </summary>
	public class HistoryAndInfoTests
	{
		/// <summary>
		/// Builds the path of the current day's file in a folder under the program directory, e.g.
		/// history/20240105.txt on 5 January 2024, where the tests expect one file per day.
		/// </summary>
		static string Today(string folder)
		{
			return App.Dir + folder + "/" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
		}

		/// <summary>
		/// Reads a list box's items on the UI thread; the cast requires every item to be a string.
		/// </summary>
		static string[] Items(App app, string list)
		{
			return Ui.Run(() => app.Get<ListBox>(list).Items.Cast<string>().ToArray());
		}

		[Fact]
		public void SendHistoryIsKeptPerDay()
		{
			using (PtyPair pty = new PtyPair())
			{
				using (App app = new App())
				{
					app.Open(pty);
					foreach (string text in new[] { "one", "two", "three" })
					{
						app.SetText("tbx_send_msg", text);
						app.Click("sendbtn_Click");
					}
					// Index 1 is "two", so Delete Selected must leave "one" and "three" in their
					// order.
					Ui.Run(() => app.Get<ListBox>("lbx_SendHistory").SelectedIndex = 1);
					app.Click("Menu_DeleteSelectClick");
					Assert.Equal(new[] { "one", "three" }, Items(app, "lbx_SendHistory"));
				}
				// The list is written to today's file when the form closes, so this check has to
				// come after the using block ends.
				Assert.Equal(new[] { "one", "three" }, File.ReadAllLines(Today("history")));
				// A file for an older day is written by hand; new App(false) keeps the folder, so
				// today's list and this file are both read back.
				File.WriteAllLines(App.Dir + "history/20240105.txt", new[] { "old" });
				using (App app = new App(false))
				{
					Assert.Equal(new[] { "one", "three" }, Items(app, "lbx_SendHistory"));
					app.Open(pty);
					Ui.Run(() => app.Get<ListBox>("lbx_SendHistory").SelectedIndex = 1);
					// Selecting a history entry copies its text into the send box.
					Assert.Equal("three", app.Text("tbx_send_msg"));
					app.Click("Lbx_HistoryDoubleClick");
					// Each byte becomes one char, which matches ASCII text; the pair still holds
					// what earlier sends put there, hence EndsWith rather than equality.
					Ui.Until(() => new string(pty.Arrived.Select(b => (char)b).ToArray()).EndsWith("three"));
					// The file dialog answerer types this name, so Save All writes the list there.
					Dialogs.FileName = Path.GetTempPath() + Guid.NewGuid().ToString("N") + ".txt";
					app.Click("Menu_SaveAllClick");
					Assert.Equal(new[] { "one", "three" }, File.ReadAllLines(Dialogs.FileName));
					// Changing the picker's date loads that day's file into the list.
					Ui.Run(() => app.Get<DateTimePicker>("dtp_history").Value = new DateTime(2024, 1, 5));
					Assert.Equal(new[] { "old" }, Items(app, "lbx_SendHistory"));
					app.Click("Menu_DeleteAllClick");
					Assert.Empty(Items(app, "lbx_SendHistory"));
				}
				// After Delete All on the older day and the close, today's file is expected to
				// exist and be empty.
				Assert.Empty(File.ReadAllLines(Today("history")));
			}
		}

		[Fact]
		public void DownloadHistoryIsKeptPerDayAndOpensItsFolder()
		{
			string dir = Path.GetTempPath() + "fw-" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Directory.CreateDirectory(dir);
			using (App app = new App())
			{
				// The history is set straight into the form's field and the panel is redrawn from
				// it, without a download.
				app.Set("DownloadHistory", new List<string> { dir + "/a.img", dir + "/b.fls" });
				app.Call("Refresh_Download_Pannel");
				Ui.Run(() => app.Get<ListBox>("lbx_DownloadHistory").SelectedIndex = 1);
				Assert.Equal(dir + "/b.fls", app.Text("tbx_firmware_path"));
				// Take deletes the log, so this drops older lines; each poll below reads only
				// lines written since, and Contains needs a whole line equal to the folder.
				Opened.Take();
				app.Click("Menu_Open_Folder_DownloadClick");
				Ui.Until(() => Opened.Take().Contains(dir));
				app.Click("Menu_Delete_DownloadClick");
				Assert.Equal(new[] { dir + "/a.img" }, Items(app, "lbx_DownloadHistory"));
			}
			// Closing the form saves the list to today's download file.
			Assert.Equal(new[] { dir + "/a.img" }, File.ReadAllLines(Today("download")));
			File.WriteAllLines(App.Dir + "download/20231231.txt", new[] { "x.img" });
			using (App app = new App(false))
			{
				Assert.Equal(new[] { dir + "/a.img" }, Items(app, "lbx_DownloadHistory"));
				Ui.Run(() => app.Get<DateTimePicker>("dtp_download").Value = new DateTime(2023, 12, 31));
				Assert.Equal(new[] { "x.img" }, Items(app, "lbx_DownloadHistory"));
				app.Click("Menu_Clear_DownloadClick");
			}
			Assert.Empty(File.ReadAllLines(Today("download")));
		}

		[Fact]
		public void AProductPictureOpensItsPinDiagram()
		{
			using (App app = new App())
			{
				// The picture box goes in as sender, as the designer wires it; the image window's
				// title is recorded in Dialogs.Shown when the answerer closes it.
				app.Click("Pbx_w600DoubleClick", "pictureBox1");
				Ui.Until(() => Dialogs.Saw("TW-01 WiFi 模组 IO 说明    （鼠标滚轮放大，可拖动）"));
			}
		}

		[Fact]
		public void Text2ListWritesReadsAndEmptiesFiles()
		{
			string file = Path.GetTempFileName();
			Text2List t2l = new Text2List();
			t2l.WriteListToTextFile(new List<string> { "a", "中文" }, file, FileMode.Create);
			Assert.Equal(new List<string> { "a", "中文" }, t2l.ReadTextFileToList(file));
			// A shorter list written over it with the default mode leaves no old line behind
			t2l.WriteListToTextFile(new List<string> { "b" }, file);
			Assert.Equal(new List<string> { "b" }, t2l.ReadTextFileToList(file));
			// ClearTextFile is expected to return an empty list and leave the file empty.
			Assert.Empty(t2l.ClearTextFile(file));
			Assert.Empty(t2l.ReadTextFileToList(file));
		}
	}
}
