/*
 * Start, settings and the serial terminal, through the form's own handlers.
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
	/// Drives the serial-terminal form end to end through its own named controls and handlers. Each
	/// test starts a fresh App, acts on it, and asserts on control text, the status line, the
	/// receive pane, or the bytes a PtyPair has collected. Tests that need a port create their own
	/// PtyPair, so no port is shared between tests. The settings test depends on the config file
	/// that one App writes when it is disposed being read by the next App. Check walks the control
	/// tree recursively to catch controls with no size and sibling controls that overlap.
	/// </summary>
	public class TerminalTests
	{
		/// <summary>
		/// Checks the title, tab count, button caption and layout in one pass, then polls the clock
		/// label, because it may only show today's date some time after start.
		/// </summary>
		[Fact]
		public void StartLaysOutEveryControlWithoutOverlap()
		{
			using (App app = new App())
			{
				Ui.Run(() =>
				{
					Assert.StartsWith("示例串口调试助手 V", app.Form.Text);
					Assert.Equal(5, app.Get<TabControl>("tabControl1").TabPages.Count);
					Assert.Equal("打开串口", app.Text("btn_open_sp"));
					Check(app.Form);
				});
				Ui.Until(() => app.Get<ToolStripStatusLabel>("statusTimeLabel").Text.StartsWith(DateTime.Now.ToString("yyyy-MM-dd")));
			}
		}

		[Fact]
		public void SettingsAreSavedOnCloseAndRestoredAtStart()
		{
			// The path is joined by plain concatenation, so App.Dir must already end with a
			// separator.
			string cfg = App.Dir + "serial_tool.cfg";
			using (App app = new App())
			{
				Assert.True(File.Exists(cfg));
				app.Check("cbx_add_new_line", true);
				app.SetText("tbx_send_interval_time", "250");
				Ui.Run(() => app.Get<ComboBox>("clx_baud_rate").SelectedIndex = 8);
				Ui.Run(() => app.Get<TextBox>("tbx_receive").BackColor = System.Drawing.Color.Navy);
			}
			// The second App is built only after the first has been disposed, so the values it
			// shows can only come from what the first one saved on close.
			using (App app = new App(false))
			{
				Assert.True(Ui.Run(() => app.Get<CheckBox>("cbx_add_new_line").Checked));
				Assert.Equal("250", app.Text("tbx_send_interval_time"));
				Assert.Equal(8, Ui.Run(() => app.Get<ComboBox>("clx_baud_rate").SelectedIndex));
				Assert.Equal(System.Drawing.Color.Navy.ToArgb(), Ui.Run(() => app.Get<TextBox>("tbx_receive").BackColor.ToArgb()));
			}
			// Rewriting show_product_info from 1 to 0 must make the next start leave tabPage4 out
			// of the tabs. Replace matches the exact attribute text, so if the file stores it
			// another way nothing changes and the assert fails.
			File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("key=\"show_product_info\" value=\"1\"", "key=\"show_product_info\" value=\"0\""));
			using (App app = new App(false))
				Assert.False(Ui.Run(() => app.Get<TabControl>("tabControl1").TabPages.Contains(app.Get<TabPage>("tabPage4"))));
		}

		[Fact]
		public void SidePanelHidesAndShows()
		{
			using (App app = new App())
			{
				// The width is taken before hiding, so the test can show that the receive box
				// grows into the space the panel frees.
				int width = Ui.Run(() => app.Get<GroupBox>("gbx_receive").Width);
				app.Click("Btn_hide_panelClick");
				Assert.False(Ui.Run(() => app.Get<TabControl>("tabControl1").Visible));
				Assert.Equal("扩展面板", app.Text("btn_hide_panel"));
				Assert.True(Ui.Run(() => app.Get<GroupBox>("gbx_receive").Width) > width);
				app.Click("Btn_hide_panelClick");
				Assert.Equal("隐藏面板", app.Text("btn_hide_panel"));
				Assert.True(Ui.Run(() => app.Get<TabControl>("tabControl1").Visible));
			}
		}

		[Fact]
		public void PortListShowsPluggedAndUnpluggedPorts()
		{
			using (App app = new App())
			{
				// The pair is created only after the form is up, so the form reports it as newly
				// plugged in (port name plus 已插入). Disposing it later gives 已拔出.
				PtyPair pty = new PtyPair();
				Ui.Until(() => app.Status == pty.Port + "已插入");
				app.Choose(pty.Port);
				Assert.Equal(pty.Port, app.Text("clx_com_list"));
				pty.Dispose();
				Ui.Until(() => app.Status == pty.Port + "已拔出");
			}
		}

		[Fact]
		public void OpenAndCloseThePort()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				Assert.Equal(pty.Port + " Opend", app.Status);
				Assert.True(Ui.Run(() => app.Get<Button>("btn_send_msg").Enabled));
				app.Click("openCloseSpbtn_Click");
				Assert.Equal("打开串口", app.Text("btn_open_sp"));
				Assert.Equal(pty.Port + " Closed", app.Status);
			}
		}

		[Fact]
		public void APortThatCannotOpenSaysSo()
		{
			using (App app = new App())
			{
				// The port is selected while it exists and removed before Open, so opening fails,
				// the status reads "Open failed !", and the button keeps its open caption.
				PtyPair pty = new PtyPair();
				app.Choose(pty.Port);
				pty.Dispose();
				app.Click("openCloseSpbtn_Click");
				Assert.Equal("Open failed !", app.Status);
				Assert.Equal("打开串口", app.Text("btn_open_sp"));
			}
		}

		[Fact]
		public void ALostPortIsClosedWithAWarning()
		{
			using (App app = new App())
			{
				// This pair is not in a using block, because disposing it while the port is open
				// is what cuts the link and brings up the warning in the receive pane.
				PtyPair pty = new PtyPair();
				app.Open(pty);
				pty.Dispose();
				Ui.Until(() => app.Received.Contains("串口操作被中断！请检查连接！"));
				Assert.Equal("打开串口", app.Text("btn_open_sp"));
			}
		}

		[Fact]
		public void ReceivedTextDropsNullsAndNormalisesLineEndings()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				// Five bytes go out. The null is dropped and the bare \n becomes \r\n, giving
				// "ab\r\nc". The counter still reads 5, the raw byte count.
				pty.Write(Encoding.ASCII.GetBytes("a\0b\nc"));
				Ui.Until(() => app.Received == "ab\r\nc");
				Assert.Equal("Received: 5", Ui.Run(() => app.Get<ToolStripStatusLabel>("lbl_reciver_count").Text));
				// With both options ticked, the next chunk "d" is put on a new line after a
				// bracketed timestamp that starts with today's date.
				app.Check("cbx_nowtime", true);
				app.Check("cbx_auto_rn", true);
				pty.Write(Encoding.ASCII.GetBytes("d"));
				Ui.Until(() => app.Received.StartsWith("ab\r\nc\r\n[" + DateTime.Now.ToString("yyyy-MM-dd")) && app.Received.EndsWith("]\r\nd"));
			}
		}

		[Fact]
		public void ReceivedBytesShowAsHexAndTheViewConverts()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				// Each byte is shown as two hex digits and a space, so "AB\r" becomes "41 42 0D ".
				// Unticking turns the pane back into text, and ticking again turns it back into
				// hex, so new bytes extend the same string.
				app.Check("cbx_rec_hex", true);
				pty.Write(Encoding.ASCII.GetBytes("AB\r"));
				Ui.Until(() => app.Received == "41 42 0D ");
				app.Check("cbx_rec_hex", false);
				Assert.Equal("AB\r", app.Received);
				app.Check("cbx_rec_hex", true);
				pty.Write(Encoding.ASCII.GetBytes("Chi"));
				Ui.Until(() => app.Received == "41 42 0D 43 68 69 ");
				app.Check("cbx_rec_hex", false);
				Assert.Equal("AB\rChi", app.Received);
			}
		}

		[Fact]
		public void AWatchedKeyStopsAutoSend()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				// The send handler treats this text as a command that adds ERR as a watched key.
				// The later empty Arrived shows that neither the command nor any auto-send ever
				// reached the port.
				app.SetText("tbx_send_msg", "@c@m@d=assert,OK,ERR");
				app.Click("sendbtn_Click");
				Ui.Until(() => app.Received.Contains("add assert key : [ERR]"));
				app.Check("cbx_auto_send", true);
				pty.Write(Encoding.ASCII.GetBytes("xxERRyy"));
				Ui.Until(() => app.Received.Contains("find the key : [ERR]"));
				Assert.False(Ui.Run(() => app.Get<CheckBox>("cbx_auto_send").Checked));
				Assert.Empty(pty.Arrived);
			}
		}

		[Fact]
		public void SendTextAndHex()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				// "你好" in UTF-8 is E4 BD A0 E5 A5 BD, and the added newline is 0D 0A. Hex mode
				// then sends 41 42. Ten bytes arrive but the counter reads 6, so it does not count
				// raw UTF-8 bytes. The hex entry is reformatted to "41 42 " both in the box and in
				// the history.
				app.Check("cbx_add_new_line", true);
				app.SetText("tbx_send_msg", "你好");
				app.Click("sendbtn_Click");
				app.Check("cbx_send_hex", true);
				app.SetText("tbx_send_msg", "4142");
				app.Click("sendbtn_Click");
				Ui.Until(() => IController.Bytes2Hex(pty.Arrived) == "E4 BD A0 E5 A5 BD 0D 0A 41 42");
				Assert.Equal("Send OK !", app.Status);
				Assert.Equal("41 42 ", app.Text("tbx_send_msg"));
				Assert.Equal("Sent: 6", Ui.Run(() => app.Get<ToolStripStatusLabel>("lbl_send_count").Text));
				Assert.Equal(new[] { "你好", "41 42 " }, Ui.Run(() => app.Get<ListBox>("lbx_SendHistory").Items.Cast<string>().ToArray()));
			}
		}

		[Fact]
		public void SendRefusesAnEmptyBoxAnOddHexCountAndAClosedPort()
		{
			using (App app = new App())
			{
				// No port is open here. The three refusals are checked in order: an empty box, an
				// odd number of hex digits ("41 4"), then valid hex with the port closed.
				app.SetText("tbx_send_msg", "");
				app.Click("sendbtn_Click");
				Assert.Equal("No Input !", app.Status);
				app.Check("cbx_send_hex", true);
				app.SetText("tbx_send_msg", "41 4");
				app.Click("sendbtn_Click");
				Assert.Equal("Error Input !", app.Status);
				app.SetText("tbx_send_msg", "41");
				app.Click("sendbtn_Click");
				Assert.Equal("Send failed !", app.Status);
			}
		}

		[Fact]
		public void AutoSendRepeatsUntilUnticked()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				app.SetText("tbx_send_msg", "p");
				// At a 100 ms interval each send adds one 'p'. After unticking, a 400 ms pause
				// must add nothing more.
				app.SetText("tbx_send_interval_time", "100");
				app.Check("cbx_auto_send", true);
				Ui.Until(() => pty.Arrived.Length >= 3);
				app.Check("cbx_auto_send", false);
				int sent = pty.Arrived.Length;
				Thread.Sleep(400);
				Assert.Equal(sent, pty.Arrived.Length);
				// An empty interval unticks the box again and sends nothing
				app.SetText("tbx_send_interval_time", "");
				app.Check("cbx_auto_send", true);
				Assert.False(Ui.Run(() => app.Get<CheckBox>("cbx_auto_send").Checked));
				Assert.True(Ui.Run(() => app.Get<Button>("btn_send_msg").Enabled));
				Assert.True(Dialogs.Saw("发送间隔不能为空！"));
				Assert.Equal(sent, pty.Arrived.Length);
			}
		}

		[Fact]
		public void ClearEmptiesTheReceivePaneAndCounters()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				app.SetText("tbx_send_msg", "x");
				app.Click("sendbtn_Click");
				// The single byte 0x31 shows as "1". Clear must reset the pane and both counters,
				// including the send counter raised by "x".
				pty.Write(new byte[] { 0x31 });
				Ui.Until(() => app.Received == "1");
				app.Click("clearReceivebtn_Click");
				Assert.Equal("", app.Received);
				Assert.Equal("Received: 0", Ui.Run(() => app.Get<ToolStripStatusLabel>("lbl_reciver_count").Text));
				Assert.Equal("Sent: 0", Ui.Run(() => app.Get<ToolStripStatusLabel>("lbl_send_count").Text));
			}
		}

		[Fact]
		public void SaveReceivedAsTextOrAsBytes()
		{
			using (App app = new App())
			{
				// The first save writes the pane text unchanged. With FilterIndex 3 the same text
				// is read as hex and written as the bytes 41 42 43, and a message names the file.
				string txt = Path.GetTempFileName(), bin = Path.GetTempFileName();
				app.SetText("tbx_receive", "41 42 43");
				Dialogs.FileName = txt;
				app.Click("Btn_saveReceiveClick");
				Assert.Equal("41 42 43", File.ReadAllText(txt));
				Dialogs.FileName = bin;
				Dialogs.FilterIndex = 3;
				app.Click("Btn_saveReceiveClick");
				Assert.Equal(new byte[] { 0x41, 0x42, 0x43 }, File.ReadAllBytes(bin));
				Assert.True(Dialogs.Saw("文件已保存到 " + bin));
			}
		}

		[Fact]
		public void SendAFileInChunks()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				// Each byte is i mod 256 across 2500 bytes, so the exact comparison also checks
				// the order of the chunks. The box unticks itself once the file has been sent.
				byte[] data = Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray();
				Dialogs.FileName = Path.GetTempFileName();
				File.WriteAllBytes(Dialogs.FileName, data);
				app.Check("cbx_send_file", true);
				Ui.Until(() => !app.Get<CheckBox>("cbx_send_file").Checked);
				Ui.Until(() => pty.Arrived.Length == data.Length);
				Assert.Equal(data, pty.Arrived);
				Assert.Equal("Sent: 2500", Ui.Run(() => app.Get<ToolStripStatusLabel>("lbl_send_count").Text));
				// Chunks that fail while the port is closed go out once it opens
				app.Click("openCloseSpbtn_Click");
				// 5123 bytes is not a multiple of the earlier 2500, and its sending starts while
				// the port is closed. After reopening, every byte must still arrive, in order
				// after the first file, within 20 seconds.
				byte[] more = Enumerable.Range(0, 5123).Select(i => (byte)(i * 7)).ToArray();
				File.WriteAllBytes(Dialogs.FileName, more);
				app.Check("cbx_send_file", true);
				Thread.Sleep(500);
				app.Open(pty);
				Ui.Until(() => !app.Get<CheckBox>("cbx_send_file").Checked, 20000);
				Assert.Equal(data.Concat(more), pty.Arrived);
			}
		}

		[Fact]
		public void RunModePulsesRtsWithDtrLow()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				// Reflection reads the controller's private field sp to reach the serial port's
				// control lines. DTR is set high first, so the test can prove that run mode drives
				// it low.
				System.IO.Ports.SerialPort port = (System.IO.Ports.SerialPort)typeof(IController).GetField("sp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.GetValue(app.Get<IController>("controller"));
				port.DtrEnable = true;
				bool rtsSeen = false;
				// RTS is polled every 5 ms for about half a second on another thread, to catch it
				// going high during the click even though it is low again afterwards.
				Thread watch = new Thread(() => { for (int i = 0; i < 100; i++) { rtsSeen |= port.RtsEnable; Thread.Sleep(5); } });
				watch.Start();
				app.Click("Btn_run_modeClick");
				watch.Join();
				Assert.True(rtsSeen);
				Assert.False(port.RtsEnable);
				Assert.False(port.DtrEnable);
			}
		}

		[Fact]
		public void CtrlWheelZoomsTheReceivePane()
		{
			using (App app = new App())
			{
				TextBox box = app.Get<TextBox>("tbx_receive");
				float size = Ui.Run(() => box.Font.Size);
				// OnMouseWheel is protected, so it is called through reflection. A delta of 240 is
				// two 120-unit wheel notches.
				System.Reflection.MethodInfo wheel = typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				// KeyDown with Control marks Ctrl as held, so the wheel then enlarges the font.
				// After KeyUp, the same wheel must leave the size unchanged.
				app.Call("Tbx_receiveKeyDown", box, new KeyEventArgs(Keys.Control | Keys.ControlKey));
				Ui.Run(() => wheel.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 240) }));
				float zoomed = Ui.Run(() => box.Font.Size);
				Assert.True(zoomed > size);
				app.Call("Tbx_receiveKeyUp", box, new KeyEventArgs(Keys.ControlKey));
				Ui.Run(() => wheel.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 240) }));
				Assert.Equal(zoomed, Ui.Run(() => box.Font.Size));
				// Both buttons open dialogs. The wait ends once Dialogs.Shown has recorded at
				// least two.
				app.Click("Btn_font_selectClick");
				app.Click("Btn_backcolor_selectClick");
				Ui.Until(() => Dialogs.Shown.Count >= 2);
			}
		}

		/// <summary>
		/// Only named controls other than pnl_list_detail are checked, and only their children are
		/// recursed into. Hidden controls are included too, and each must have a positive size.
		/// Overlap is ignored when the parent is a TabControl, because its pages share the same
		/// bounds.
		/// </summary>
		static void Check(Control parent)
		{
			Control[] shown = parent.Controls.Cast<Control>().Where(c => c.Name != "" && c.Name != "pnl_list_detail").ToArray();
			foreach (Control c in shown)
			{
				Assert.True(c.Width > 0 && c.Height > 0, c.Name + " has no size");
				foreach (Control d in shown)
					Assert.False(c != d && c.Bounds.IntersectsWith(d.Bounds) && !(parent is TabControl), c.Name + c.Bounds + " overlaps " + d.Name + d.Bounds);
				Check(c);
			}
		}
	}
}
