/*
 * The send list: slots, button captions, scripts and circular send, through the
 * handlers the designer wires.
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
	public class SendListTests
	{
		/// <summary>
		/// Fills slot n's text box and its hex check box; a hex slot sends the bytes its text
		/// spells.
		/// </summary>
		static void Slot(App app, int n, string text, bool hex = false)
		{
			app.SetText("tbx_list_str" + n, text);
			app.Check("cbx_hex" + n, hex);
		}

		[Fact]
		public void ASlotIsSentByItsButtonOrByEnter()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				Slot(app, 3, "ab");
				Slot(app, 7, "43 44", true);
				// With the port still closed, the send button must send nothing.
				app.Click("Btn_List_SendClick", "btn_list_send3");
				Assert.Empty(pty.Arrived);
				app.Open(pty);
				app.Click("Btn_List_SendClick", "btn_list_send3");
				// Enter in slot 7's box sends that slot: hex "43 44" gives the bytes 0x43 0x44,
				// "CD", after "ab" from slot 3.
				app.Call("Tbx_list_KeyPress", app.Get<TextBox>("tbx_list_str7"), new KeyPressEventArgs('\r'));
				Ui.Until(() => Encoding.ASCII.GetString(pty.Arrived) == "abCD");
			}
		}

		[Fact]
		public void ASlotButtonIsRenamedWithEnterOrKeptWithEsc()
		{
			using (App app = new App())
			{
				// Control.Visible reads false while a parent is hidden, so the first tab is
				// brought up before the panel's visibility is checked.
				Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedIndex = 0);
				// Double-clicking a slot opens the caption editor holding the button's current
				// text.
				app.Click("Tbx_list_strDoubleClick", "tbx_list_str5");
				Assert.True(Ui.Run(() => app.Get<Panel>("pnl_list_detail").Visible));
				Assert.Equal("5", app.Text("tbx_detail"));
				app.SetText("tbx_detail", "AT+RST");
				app.Call("Tbx_detailKeyPress", app.Get<TextBox>("tbx_detail"), new KeyPressEventArgs('\r'));
				Assert.Equal("AT+RST", app.Text("btn_list_send5"));
				Assert.False(Ui.Run(() => app.Get<Panel>("pnl_list_detail").Visible));
				// F2 in a slot's box opens the same editor; Esc (char 27) then closes it and keeps
				// the old caption.
				app.Call("Tbx_list_strKeyDown", app.Get<TextBox>("tbx_list_str6"), new KeyEventArgs(Keys.F2));
				app.SetText("tbx_detail", "other");
				app.Call("Tbx_detailKeyPress", app.Get<TextBox>("tbx_detail"), new KeyPressEventArgs((char)27));
				Assert.Equal("6", app.Text("btn_list_send6"));
			}
		}

		[Fact]
		public void AScriptIsCreatedPickedSavedResetAndLoaded()
		{
			using (App app = new App())
			{
				// Writing with no script chosen only shows a message.
				app.Click("Btn_WriteListClick");
				Ui.Until(() => Dialogs.Saw("请先选择一个脚本文件！"));
				Directory.CreateDirectory(App.Dir + "script");
				Dialogs.FileName = App.Dir + "script/boot.txt";
				app.Click("Btn_CreateListClick");
				// A new script holds 20 lines, one per slot, as number|hex flag|text, all with
				// empty text.
				Assert.Equal(Enumerable.Range(1, 20).Select(i => i + "|0|"), File.ReadAllLines(Dialogs.FileName));
				// The drop-down refills the list from the script folder; with one file it is
				// chosen and the slots are enabled.
				app.Click("Cbx_script_selectDropDown");
				Assert.Equal("boot", app.Text("cbx_script_select"));
				Assert.True(Ui.Run(() => app.Get<TextBox>("tbx_list_str1").Enabled));
				Slot(app, 1, "AT");
				Slot(app, 20, "0D 0A", true);
				// Hex slots are written with flag 1, text slots with 0.
				app.Click("Btn_WriteListClick");
				string[] lines = File.ReadAllLines(Dialogs.FileName);
				Assert.Equal("1|0|AT", lines[0]);
				Assert.Equal("20|1|0D 0A", lines[19]);
				// Clean empties the slots; committing the selection reloads them from the chosen
				// file.
				app.Click("Btn_CleanListClick");
				Assert.Equal("", app.Text("tbx_list_str1"));
				app.Click("Cbx_script_selectSelectionChangeCommitted");
				Assert.Equal("AT", app.Text("tbx_list_str1"));
				Assert.True(Ui.Run(() => app.Get<CheckBox>("cbx_hex20").Checked));
				// The choice is kept by name when the list is filled again with a script gone
				Dialogs.FileName = App.Dir + "script/next.txt";
				app.Click("Btn_CreateListClick");
				app.Click("Cbx_script_selectDropDown");
				Ui.Run(() => app.Get<ComboBox>("cbx_script_select").SelectedIndex = 1);
				// The test does not rely on the list's order: whichever name index 1 shows is
				// kept, and the other script is deleted.
				string chosen = app.Text("cbx_script_select"), other = chosen == "boot" ? "next" : "boot";
				File.Delete(App.Dir + "script/" + other + ".txt");
				app.Click("Cbx_script_selectDropDown");
				Assert.Equal(chosen, app.Text("cbx_script_select"));
				Slot(app, 1, "ATE0");
				app.Click("Btn_WriteListClick");
				// Writing after the refill goes to the kept script, found by its name.
				Assert.Equal("1|0|ATE0", File.ReadAllLines(App.Dir + "script/" + chosen + ".txt")[0]);
				Assert.False(File.Exists(App.Dir + "script/" + other + ".txt"));
			}
		}

		[Fact]
		public void ScriptLinesNeedThreeFieldsAndNameTheButtons()
		{
			using (App app = new App())
			{
				Directory.CreateDirectory(App.Dir + "script");
				// A line's place picks the slot and its first field names the button; "x" and
				// "2|0" have fewer than three fields and are skipped, so slot 2 keeps "kept", and
				// the fourth line's extra field is ignored.
				File.WriteAllLines(App.Dir + "script/s.txt", new[] { "读|1|41 42", "x", "2|0", "写|0|hi|there" });
				Slot(app, 2, "kept");
				app.Click("Cbx_script_selectDropDown");
				app.Click("Cbx_script_selectSelectionChangeCommitted");
				Assert.Equal("读", app.Text("btn_list_send1"));
				Assert.Equal("41 42", app.Text("tbx_list_str1"));
				Assert.True(Ui.Run(() => app.Get<CheckBox>("cbx_hex1").Checked));
				Assert.Equal("kept", app.Text("tbx_list_str2"));
				Assert.Equal("写", app.Text("btn_list_send4"));
				Assert.Equal("hi", app.Text("tbx_list_str4"));
			}
		}

		[Fact]
		public void CircularSendWalksFilledSlotsForTheRoundsGiven()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				Slot(app, 2, "a");
				Slot(app, 5, "b");
				Slot(app, 20, "c");
				app.Open(pty);
				// Interval 50 and two rounds: filled slots 2, 5 and 20 go out in order and empty
				// ones are skipped, giving "abcabc".
				Ui.Run(() => app.Get<NumericUpDown>("Num_More_AutoSend").Value = 50);
				Ui.Run(() => app.Get<NumericUpDown>("num_crcle_send_count").Value = 2);
				app.Check("cbx_crcle_send", true);
				// The check box clears itself after the last round, and the round count is counted
				// down to 0.
				Ui.Until(() => !app.Get<CheckBox>("cbx_crcle_send").Checked);
				Assert.Equal("abcabc", Encoding.ASCII.GetString(pty.Arrived));
				Assert.Equal(0, Ui.Run(() => app.Get<NumericUpDown>("num_crcle_send_count").Value));
			}
		}

		[Fact]
		public void CircularSendStopsOnAnEmptyListAClosedPortOrAZeroInterval()
		{
			using (PtyPair pty = new PtyPair())
			using (App app = new App())
			{
				app.Open(pty);
				Ui.Run(() => app.Get<NumericUpDown>("Num_More_AutoSend").Value = 50);
				// With no filled slot, circular send stops at once and nothing is sent.
				app.Check("cbx_crcle_send", true);
				Ui.Until(() => !app.Get<CheckBox>("cbx_crcle_send").Checked);
				Assert.Empty(pty.Arrived);
				Slot(app, 1, "a");
				app.Check("cbx_crcle_send", true);
				// Closing the port while it runs also clears the check box.
				app.Click("openCloseSpbtn_Click");
				Ui.Until(() => !app.Get<CheckBox>("cbx_crcle_send").Checked);
				// A zero interval is refused with a message, and timer2 is left off.
				Ui.Run(() => app.Get<NumericUpDown>("Num_More_AutoSend").Value = 0);
				app.Check("cbx_crcle_send", true);
				Ui.Until(() => Dialogs.Saw("循环发送时间不能为空！"));
				Assert.False(Ui.Run(() => app.Get<System.Windows.Forms.Timer>("timer2").Enabled));
			}
		}
	}
}
