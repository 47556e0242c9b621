/*
 * Serves the serial-terminal side of the main form, where events from the controller and user
 * actions meet the window's controls. Close and receive events can arrive off the UI thread, so
 * they are re-run on it through Invoke before any control is touched. Received chunks are
 * formatted and added to sb through appendString, and their raw bytes also build up in
 * recv_buffer, which is searched for the keys an "@c@m@d=assert" command stores in
 * spec_assert_str. The open button's label in either language serves as the port's open/closed
 * state, and several handlers test it. When the form closes, settings go to the file at cfgpath
 * and SendHistory and DownloadHistory go to per-day text files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.Text;

namespace ElriRex
{
	public partial class MainForm : Form, IView
	{
		/// <summary>
		/// Does nothing unless e.isOpend is false; otherwise it puts the controls back into the
		/// closed-port state.
		/// </summary>
		public void CloseComEvent(object sender, SerialPortEventArgs e)
		{
			if (this.InvokeRequired)
			{
				Invoke(new Action<object, SerialPortEventArgs>(CloseComEvent), new object[] { sender, e });
			}
			else
			{
				if(!e.isOpend)
				{
					lbl_status.Text=clx_com_list.Text+ " Closed";

					// Keeps the language of the label: it goes back to the English open label only
					// if it showed the English close label, and to the Chinese open label
					// otherwise.
					if(btn_open_sp.Text=="Close Serial")
						btn_open_sp.Text="Open Serial";
					else
						btn_open_sp.Text="打开串口";

					btn_send_msg.Enabled=false;
					tbx_send_msg.ReadOnly=false;
					// Unticking auto-send and stopping the timer here means no later tick calls
					// sendbtn_Click against a port that is now closed.
					cbx_auto_send.Checked=false;
					cbx_auto_send.Enabled=false;
					autoSendtimer.Enabled=false;
					autoSendtimer.Stop();
					
					// All twenty list-slot buttons are disabled.
					btn_list_send1.Enabled=false;
					btn_list_send2.Enabled=false;
					btn_list_send3.Enabled=false;
					btn_list_send4.Enabled=false;
					btn_list_send5.Enabled=false;
					btn_list_send6.Enabled=false;
					btn_list_send7.Enabled=false;
					btn_list_send8.Enabled=false;
					btn_list_send9.Enabled=false;
					btn_list_send10.Enabled=false;
					btn_list_send11.Enabled=false;
					btn_list_send12.Enabled=false;
					btn_list_send13.Enabled=false;
					btn_list_send14.Enabled=false;
					btn_list_send15.Enabled=false;
					btn_list_send16.Enabled=false;
					btn_list_send17.Enabled=false;
					btn_list_send18.Enabled=false;
					btn_list_send19.Enabled=false;
					btn_list_send20.Enabled=false;
					
					// The port settings can be edited again, ready for the next open.
					clx_com_list.Enabled=true;
					clx_baud_rate.Enabled=true;
					clx_data_bits.Enabled=true;
					cbx_stop_bits.Enabled=true;
					clx_parity.Enabled=true;
					clx_hand_shaking.Enabled=true;
					cbx_crcle_send.Enabled=false;
					num_crcle_send_count.Enabled=false;
					is_real_close=true;
				}
			}
		}
		
		/// <summary>
		/// Received display text is collected in sb and never written into tbx_receive here. The
		/// lock on sb itself makes each append whole for any other code that also locks sb.
		/// </summary>
		void appendString(string s)
		{
			lock(sb)
			{
				sb.Append(s);
			}
		}

		/// <summary>
		/// Formats one received chunk for display, counts it, and scans everything received so far
		/// for the assert keys.
		/// </summary>
		public void ComReceiveDataEvent(object sender, SerialPortEventArgs e)
		{
			if (this.InvokeRequired)
			{
				try
				{
					// If Invoke throws, the exception is discarded and that chunk is dropped
					// without any notice.
					Invoke(new Action<object, SerialPortEventArgs>(ComReceiveDataEvent), new object[] { sender, e });
				}catch (Exception){}
			}
			else
			{
				lock(controller)
				{
					string receive_str="";
					if(cbx_nowtime.Checked)
					{
						string currentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff");
						receive_str+="\r\n["+currentTime+"]";
					}

					// The line break is added only when the receive box already holds text, so the
					// first chunk does not begin with an empty line.
					if(cbx_auto_rn.Checked && tbx_receive.Text.Length>0)
					{
						receive_str+="\r\n";
					}

					if (!cbx_rec_hex.Checked)
					{
						// Decoded with the system default code page. Null characters are removed
						// before display.
						string allString = System.Text.Encoding.Default.GetString(e.receivedBytes);
						string validString=allString.Replace("\0", "");//因为字符串中可能带有\0，显示出来会有明显截断，把\0字符过滤掉
						// "\r\n" is folded to "\n" first, so the second Replace turns every line
						// break into exactly one "\r\n". For example "a\nb\r\n" becomes
						// "a\r\nb\r\n" and not "a\r\nb\r\r\n". A lone "\r" is left as it is.
						receive_str+=validString.Replace("\r\n","\n").Replace("\n","\r\n");
					}
					else
					{
						receive_str += IController.Bytes2Hex(e.receivedBytes);
						// The trailing space keeps the hex of one chunk apart from the next chunk.
						receive_str += " ";
					}
					// Counts raw bytes, whatever the display mode.
					receiveBytesCount += e.receivedBytes.Length;
					Set_Rec_Count_Lable_Text("Received: " + receiveBytesCount.ToString());
					
					appendString(receive_str);
					
					// Every chunk is added even when no keys are set. This lets a key that arrives
					// split across two chunks still be found in the joined buffer.
					recv_buffer.AddRange(e.receivedBytes);
					
					if(spec_assert_str.Count()!=0)
					{
						string recv_all = System.Text.Encoding.Default.GetString(recv_buffer.ToArray());
						recv_all=recv_all.Replace("\0", "");
						
						bool is_find_assert=false;
						// Every key is checked and each one found is reported, not only the first.
						foreach(string s in spec_assert_str)
						{
							if(recv_all.IndexOf(s)!=-1)
							{
								is_find_assert=true;
								appendString("\r\n!!!!!!!!!!!!!!!!!! find the key : ["+s+"] !!!!!!!!!!!!!!!!!!\r\n");
							}
						}
						
						if(is_find_assert)
						{
							// Clearing the buffer keeps the same occurrence from being reported
							// again on the next chunk.
							recv_buffer.Clear();
							
							// Unticking auto-send fires autoSendcbx_CheckedChanged, which stops
							// the timer and unlocks the message box.
							cbx_auto_send.Invoke(new MethodInvoker(delegate {
								cbx_auto_send.Checked=false; 
							}));
							
							// TopMost together with a minimise and restore brings the window to
							// the front. TopMost is then turned off again so the window does not
							// stay above others.
							this.TopMost = true;

							this.WindowState = FormWindowState.Minimized;
							this.WindowState = FormWindowState.Normal;

							this.TopMost = false;
						}
					}
				}
			}
		}
		
		void receivetbx_TextChanged(object sender, EventArgs e)
		{
		}
		
		void statustimer_Tick(object sender, EventArgs e)
		{
			statusTimeLabel.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}
		
		void openCloseSpbtn_Click(object sender, EventArgs e)
		{
			// An open label in either language means the port is closed, so this click opens it.
			// Leftover bytes are cleared first so keys cannot match data from the last session.
			if (btn_open_sp.Text == "打开串口" || btn_open_sp.Text == "Open Serial")
			{
				if(recv_buffer.Count>0)
					recv_buffer.Clear();
					
				// Disabled so a second click cannot start another open while this one is running.
				btn_open_sp.Enabled=false;
				controller.OpenSerialPort(clx_com_list.Text, clx_baud_rate.Text, clx_data_bits.Text, cbx_stop_bits.Text, clx_parity.Text, clx_hand_shaking.Text);
			}
			else
			{
				controller.CloseSerialPort();
			}
		}
		
		void refreshbtn_Click(object sender, EventArgs e)
		{
			clx_com_list.Items.Clear();
			string[] coms = SerialPort.GetPortNames();

			if (coms.Length == 0)
			{
				lbl_status.Text = "No COM found !";
				btn_open_sp.Enabled = false;
			}
			else
			{
				// Array.Sort compares strings, so "COM10" sorts before "COM2". The first entry
				// after sorting is selected.
				Array.Sort(coms);
				for (int i = 0; i < coms.Length; ++i)
				{
					clx_com_list.Items.Add(coms[i]);					
				}

				clx_com_list.Text = coms[0];
				btn_open_sp.Enabled=true;
				lbl_status.Text = "OK !";
			}
		}
		
		void Refresh_History_Pannel()
		{
			lbx_SendHistory.Items.Clear();

			foreach (var item in SendHistory)
			{				
				lbx_SendHistory.Items.Add(item);
			}
		}
		
		/// <summary>
		/// Besides the button, this is called by Enter in the message box, by every auto-send tick
		/// and by the list-slot buttons, so all of them share the validation, counting and history
		/// below.
		/// </summary>
		void sendbtn_Click(object sender, EventArgs e)
		{
			
			string sendString = tbx_send_msg.Text;
			
			bool is_send_res=false;
			if (sendString.Length == 0)
			{
				lbl_status.Text = "No Input !";
			}else
			{
				
				// The prefix is 7 characters long, which is why both Substring calls start at 7.
				// For "@c@m@d=assert,OK,ERR" the first comma is at 13, so cmd is Substring(7, 6) =
				// "assert" and args is "OK,ERR".
				if(sendString.StartsWith("@c@m@d="))
				{
					int index=sendString.IndexOf(",");
					string cmd="";
					string args="";
					if(index!=-1)
					{
						 cmd=sendString.Substring(7, index-7);
						 args=sendString.Substring(index+1, sendString.Length-index-1);
					}else
					{
						 cmd=sendString.Substring(7, sendString.Length-7);
						 args="";
					}
					
					switch(cmd)
					{
						case "rst":
							Btn_run_modeClick(null,null);
						break;
						case "assert":
							// Replaces any earlier key list instead of adding to it. Each key is
							// split on commas and echoed into the receive text.
							spec_assert_str=args.Split(new char[1]{','});
							foreach(string s in spec_assert_str)
							{
								appendString("\r\n!!!!!!!!!!!!!!!!!! add assert key : ["+s+"] !!!!!!!!!!!!!!!!!!\r\n");
							}
						break;
					}
					
					
					// Every command, known or not, counts as a success, so it goes into the
					// history even though nothing is sent to the port.
					is_send_res=true;
				}else
				{
					// The line break is added only in text mode. It is added to the local string
					// only, so the box text and the history entry stay without it.
					if(cbx_add_new_line.Checked && !cbx_send_hex.Checked)
					{
						sendString+="\r\n";
					}
					tbx_send_msg.SelectionStart = tbx_send_msg.TextLength;
					
					if(cbx_send_hex.Checked)
					{
						// Needs an even number of non-space characters. For example "01 2" has 3,
						// so it is rejected and nothing is sent or counted.
						if(sendString.Replace(" ","").Length%2!=0)
						{
							lbl_status.Text = "Error Input !";
							return ;
						}
						byte[] sendBytes = IController.Hex2Bytes(sendString);
						// The button is disabled for the length of the synchronous send, then
						// enabled again.
						btn_send_msg.Enabled=false;
						is_send_res = controller.SendDataToCom(sendBytes);
						btn_send_msg.Enabled=true;
						sendBytesCount += sendBytes.Length;
						
						// The box is rewritten as "XX " pairs, so the history stores the hex in
						// this standard form.
						tbx_send_msg.Text="";
						for(int i=0;i<sendBytes.Length;i++)
						{
							tbx_send_msg.Text+=sendBytes[i].ToString("X2")+" ";
						}
					}else
					{
						btn_send_msg.Enabled=false;
						is_send_res=controller.SendDataToCom(sendString);
						btn_send_msg.Enabled=true;
						// In text mode the counter adds the length in characters, not the length
						// of the encoded bytes.
						sendBytesCount += sendString.Length;
					}
				}
				
				
				if (is_send_res)
				{
					// The history stores the box text and skips exact duplicates.
					if(SendHistory.Contains(tbx_send_msg.Text)==false)
						SendHistory.Add(tbx_send_msg.Text);

					Refresh_History_Pannel();

					lbl_status.Text = "Send OK !";
				}
				else
				{
					lbl_status.Text = "Send failed !";
				}
				// The sent counter label is refreshed whether the send worked or failed.
				Set_Send_Count_Lable_Text("Sent: " + sendBytesCount.ToString());
			}
		}

		void clearSendbtn_Click(object sender, EventArgs e)
		{
			tbx_send_msg.Text = "";
			lbl_send_count.Text = "Sent: 0";
			sendBytesCount = 0;
		}

		/// <summary>
		/// Clearing the receive side also resets the sent counter and its label.
		/// </summary>
		void clearReceivebtn_Click(object sender, EventArgs e)
		{
			tbx_receive.Text = "";
			lbl_reciver_count.Text = "Received: 0";
			receiveBytesCount = 0;
			
            lbl_send_count.Text = "Sent: 0";
			sendBytesCount = 0;
		}

		/// <summary>
		/// Converts the whole receive box in place when hex mode is ticked. The next handler
		/// reverses this when hex mode is unticked.
		/// </summary>
		void recHexRadiobtn_CheckedChanged(object sender, EventArgs e)
		{			
			if(cbx_rec_hex.Checked)
			{
				if(tbx_receive.Text == null){return;}
				tbx_receive.Text = IController.String2Hex(tbx_receive.Text);
			}
		}

		void recStrRadiobtn_CheckedChanged(object sender, EventArgs e)
		{			
			if(!cbx_rec_hex.Checked)
			{
				if(tbx_receive.Text == null){return;}
				tbx_receive.Text = IController.Hex2String(tbx_receive.Text);
			}
		}

		/// <summary>
		/// The same in-place conversion, applied to the message box for the send mode.
		/// </summary>
		void sendHexRadiobtn_CheckedChanged(object sender, EventArgs e)
		{
			if(cbx_send_hex.Checked)
			{
				if(tbx_send_msg.Text == null){return;}
				tbx_send_msg.Text = IController.String2Hex(tbx_send_msg.Text);
			}
		}

		void sendStrRadiobtn_CheckedChanged(object sender, EventArgs e)
		{		
			if(!cbx_send_hex.Checked)
			{
				if(tbx_send_msg.Text == null){return;}
				tbx_send_msg.Text = IController.Hex2String(tbx_send_msg.Text);
			}
		}

		/// <summary>
		/// In hex mode each pair of digits takes positions 0 and 1 of every group of three, and
		/// position 2 takes a space. Typing "A1" and then "B" with the caret at index 2 appends a
		/// space before the B, giving "A1 B". The test uses the caret position, but the space is
		/// always appended at the end of the text.
		/// </summary>
		void sendtbx_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(cbx_send_hex.Checked)//hex
			{
				e.Handled=true;
				int index = tbx_send_msg.SelectionStart;
				switch(index%3)
				{
					case 0:
					case 1:

						if(!((e.KeyChar >= 'a' && e.KeyChar <='f') || (e.KeyChar >='A' && e.KeyChar <= 'F') || char.IsDigit(e.KeyChar)))
						{
							// Control keys such as Backspace pass through. Enter (0x0d) does not,
							// so at positions 0 and 1 Enter is swallowed and nothing is sent.
							if((char.IsControl(e.KeyChar)) && (e.KeyChar != 0x0d))
							{
								e.Handled=false;
							}
						}else
						{
							e.Handled=false;
						}
					break;
					case 2:
						//空格 Backspace 回车
						if((char.IsControl(e.KeyChar))&& (e.KeyChar != 0x0d))
						{
							e.Handled=false;
						}else if((e.KeyChar >= 'a' && e.KeyChar <='f') || (e.KeyChar >='A' && e.KeyChar <= 'F') || char.IsDigit(e.KeyChar))
						{
							tbx_send_msg.AppendText(" ");
							e.Handled=false;
						}else if(e.KeyChar == 0x0d)
						{
							// Enter sends only when the caret sits at a group boundary, once a
							// full pair has been typed.
							sendbtn_Click(null,null);
						}
					break;
				}

			}
			else
			{
				// In text mode Enter sends, and the key itself is not suppressed.
				if(e.KeyChar == 0x0d)
				{
					sendbtn_Click(null,null);
				}
			}
		}
		
		void autoSendcbx_CheckedChanged(object sender, EventArgs e)
		{
			if(cbx_auto_send.Checked)
			{
				// The key filter allows only digits and Backspace, but the box can still be left
				// empty or hold 0: the box is then unticked again and nothing starts.
				int interval = 0;
				int.TryParse(tbx_send_interval_time.Text, out interval);
				if(interval <= 0)
				{
					MessageBox.Show("发送间隔不能为空！");
					cbx_auto_send.Checked=false;
					return;
				}
				autoSendtimer.Enabled=true;
				// The value is in milliseconds, the unit of the WinForms timer interval.
				autoSendtimer.Interval=interval;
				autoSendtimer.Start();
				tbx_send_interval_time.Enabled=false;
				// The message box is locked so every tick sends the same text. The send button is
				// disabled while auto-send is running.
				tbx_send_msg.ReadOnly=true;
				
				btn_send_msg.Enabled=false;
			}else
			{
				autoSendtimer.Enabled=false;
				autoSendtimer.Stop();
				tbx_send_interval_time.Enabled=true;
				tbx_send_msg.ReadOnly=false;
				
				btn_send_msg.Enabled=true;
			}
		}
		
		void autoSendtimer_Tick(object sender, EventArgs e)
		{
			sendbtn_Click(sender,e);
		}
		
		void sendIntervalTimetbx_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and Backspace (8) can be typed into the interval box.
			if(char.IsDigit(e.KeyChar) || (e.KeyChar==8))
			{
				e.Handled=false;
			}else
			{
				e.Handled = true;
			}
		}
		
		void Btn_hide_panelClick(object sender, EventArgs e)
		{
			if(tabControl1.Visible)
			{
								
				// Each label keeps its language, the same way as the open button.
				if(btn_hide_panel.Text=="Hide MultiText")
					btn_hide_panel.Text="Show MultiText";
				else
					btn_hide_panel.Text="扩展面板";
				
				tabControl1.Visible=false;
				// The 15 pixels leave room for the window border. When the panel is shown, its
				// width is taken off the receive box too.
				gbx_receive.SetBounds(0,0,this.Width-15,gbx_receive.Height);
			}else{
							
				if(btn_hide_panel.Text=="Show MultiText")
					btn_hide_panel.Text="Hide MultiText";
				else
					btn_hide_panel.Text="隐藏面板";
				
				tabControl1.Visible=true;
				gbx_receive.SetBounds(0,0,this.Width-15-tabControl1.Width,gbx_receive.Height);
			}
		}





        /// <summary>  
        /// 根据设备类型和条件查询需要属性  
        /// </summary> 
        private static string[] GetHarewareInfo(HardwareEnum hardType, string propKey)  
        {  
            List<string> messageBoard = new List<string>();  
            try  
            {                
                using (ManagementObjectSearcher searcher=new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%(COM[0-9]%'"))
                {
                    ManagementObjectCollection collection =searcher.Get();
                    foreach (ManagementBaseObject obj in collection)
                    {  
                        messageBoard.Add(obj.Properties[propKey].Value.ToString());  
                    }  
                }
                
                return messageBoard.ToArray();
            }  
            catch
            {  
                return null;  
            }  
            finally  
            {  
                messageBoard = null;  
            }  
        } 
        
        
        
        /// <summary>
        /// Returns the text for the first device whose description contains "(port_name)", or null
        /// if none does. For example "USB Serial Port (COM3)" with port "COM3" gives "COM3 (USB
        /// Serial Port)".
        /// </summary>
        string  get_port_info(string[] dev_array ,string port_name)
        {
        	string res=null;
        	foreach(string dev_info in dev_array)
        	{
        		if(dev_info.IndexOf("("+port_name+")")!=-1)
        		{
        			// Builds the text as "COM3 (device name)" by taking the " (COM3)" suffix out
        			// of the device name. The brackets keep "COM1" from matching "COM10".
        			res=port_name+" ("+ dev_info.Replace(" ("+port_name+")","")+")";
        			break;
        		}
        	}
        	return res;
        }
        
        void ComListCbxDropDown(object sender, EventArgs e)
        {
			// Refills the list from com_list, which is built elsewhere, each time the dropdown
			// opens.
			clx_com_list.Items.Clear();

			if ((com_list == null)||(com_list.Count()==0))
			{
				lbl_status.Text = "No Device found !";
				btn_open_sp.Enabled = false;
			}
			else
			{
				int maxlencount=20;
				
				foreach (string com in com_list) 
				{
					// The width is based on the longest entry but is never narrower than 20
					// characters. It is scaled by 65 and divided by 10.
					maxlencount = (com.Length > maxlencount) ? com.Length : maxlencount;
					clx_com_list.Items.Add(com);
				}
				
				// For example, a longest entry of 30 characters gives 30 × 65 / 10 = 195 pixels.
				// Shorter lists get the 130-pixel minimum.
				clx_com_list.DropDownWidth = (maxlencount * 65) / 10;

				clx_com_list.Text = com_list[0];
				btn_open_sp.Enabled=true;
				lbl_status.Text = "Refresh OK !";
			}
        }
		/// <summary>
		/// Reduces a "COM3 (device)" choice to the bare port name, which is what OpenSerialPort
		/// receives. The list is left holding only that single item until the next dropdown refills
		/// it.
		/// </summary>
		void Clx_com_listSelectedIndexChanged(object sender, EventArgs e)
		{
			string com_text = clx_com_list.Text;
			if(com_text=="")
				return ;
			int index = com_text.IndexOf(" (");
			if(index==-1)
				return ;
			string port_name = com_text.Substring(0, index);
			clx_com_list.Items.Clear();
			clx_com_list.Items.Add(port_name);
			clx_com_list.Text=port_name;
		}
		void Btn_List_SendClick(object sender, EventArgs e)
		{
			// Does nothing while the button shows an open label, that is while the port is closed.
			if (btn_open_sp.Text == "打开串口" || btn_open_sp.Text == "Open Serial")
				return ;

			Button temp=(Button)sender;
			// Tags "1" to "20" each choose one slot's text and hex flag. Any other tag leaves the
			// message box as it is and sends it unchanged.
			switch(temp.Tag.ToString())
			{
				case "1":
					tbx_send_msg.Text=tbx_list_str1.Text;
					// cbx_send_hex has no CheckedChanged handler, so the text just loaded is sent
					// as it stands, in the slot's own mode.
					cbx_send_hex.Checked=cbx_hex1.Checked;
				break;
				case "2":
					tbx_send_msg.Text=tbx_list_str2.Text;
					cbx_send_hex.Checked=cbx_hex2.Checked;
				break;
				case "3":
					tbx_send_msg.Text=tbx_list_str3.Text;
					cbx_send_hex.Checked=cbx_hex3.Checked;
				break;
				case "4":
					tbx_send_msg.Text=tbx_list_str4.Text;
					cbx_send_hex.Checked=cbx_hex4.Checked;
				break;
				case "5":
					tbx_send_msg.Text=tbx_list_str5.Text;
					cbx_send_hex.Checked=cbx_hex5.Checked;
				break;
				case "6":
					tbx_send_msg.Text=tbx_list_str6.Text;
					cbx_send_hex.Checked=cbx_hex6.Checked;
				break;
				case "7":
					tbx_send_msg.Text=tbx_list_str7.Text;
					cbx_send_hex.Checked=cbx_hex7.Checked;
				break;
				case "8":
					tbx_send_msg.Text=tbx_list_str8.Text;
					cbx_send_hex.Checked=cbx_hex8.Checked;
				break;
				case "9":
					tbx_send_msg.Text=tbx_list_str9.Text;
					cbx_send_hex.Checked=cbx_hex9.Checked;
				break;
				case "10":
					tbx_send_msg.Text=tbx_list_str10.Text;
					cbx_send_hex.Checked=cbx_hex10.Checked;
				break;
				case "11":
					tbx_send_msg.Text=tbx_list_str11.Text;
					cbx_send_hex.Checked=cbx_hex11.Checked;
				break;
				case "12":
					tbx_send_msg.Text=tbx_list_str12.Text;
					cbx_send_hex.Checked=cbx_hex12.Checked;
				break;
				case "13":
					tbx_send_msg.Text=tbx_list_str13.Text;
					cbx_send_hex.Checked=cbx_hex13.Checked;
				break;
				case "14":
					tbx_send_msg.Text=tbx_list_str14.Text;
					cbx_send_hex.Checked=cbx_hex14.Checked;
				break;
				case "15":
					tbx_send_msg.Text=tbx_list_str15.Text;
					cbx_send_hex.Checked=cbx_hex15.Checked;
				break;
				case "16":
					tbx_send_msg.Text=tbx_list_str16.Text;
					cbx_send_hex.Checked=cbx_hex16.Checked;
				break;
				case "17":
					tbx_send_msg.Text=tbx_list_str17.Text;
					cbx_send_hex.Checked=cbx_hex17.Checked;
				break;
				case "18":
					tbx_send_msg.Text=tbx_list_str18.Text;
					cbx_send_hex.Checked=cbx_hex18.Checked;
				break;
				case "19":
					tbx_send_msg.Text=tbx_list_str19.Text;
					cbx_send_hex.Checked=cbx_hex19.Checked;
				break;
				case "20":
					tbx_send_msg.Text=tbx_list_str20.Text;
					cbx_send_hex.Checked=cbx_hex20.Checked;
				break;
			}
			// Goes through the normal send path, so the history, the counters and the hex
			// validation all apply to slot sends.
			sendbtn_Click(null,null);
		}
		void Cbx_rechexCheckedChanged(object sender, EventArgs e)
		{
		    if (tbx_receive.Text == null) 
				return;
			
			if(cbx_rec_hex.Checked)
			{
				tbx_receive.Text = IController.String2Hex(tbx_receive.Text);
			}else
			{
				// Null characters left by the conversion back to text are removed so they do not
				// cut the display short.
				tbx_receive.Text = IController.Hex2String(tbx_receive.Text).Replace("\0","");
			}
		}
		void Btn_saveReceiveClick(object sender, EventArgs e)
		{
			if(tbx_receive.Text.Length<=0)
				return ;
			 
			SaveFileDialog sfd=new SaveFileDialog();  
			sfd.Filter = "All File|*.*|Txt File|*.txt|Bin File|*.bin|JPG File|*.jpg";  
            //设置文件类型  
            sfd.DefaultExt=".txt";
			sfd.FileName="Receive_"+ String.Format("{0:yyyyMMddHHmmss}",DateTime.Now);  
			// With AddExtension off, the file is saved under the name exactly as typed.
			sfd.AddExtension=false;//以哪种类型存储  
			
			if(sfd.ShowDialog()==DialogResult.OK)  
			{  
				// FilterIndex starts at 1, so 3 and 4 are the Bin and JPG filters. These write the
				// decoded hex bytes, and the other filters write the box text as it is.
				if(sfd.FilterIndex==3 || sfd.FilterIndex==4)
				{
					if(tbx_receive.Text.Replace(" ","").Length%2!=0)
					{
						// Saving goes ahead only if the user answers Yes to the warning about an
						// odd digit count.
						if(MessageBox.Show("数据字节长度不符合十六进制，将舍弃最后一个字节\r\n确认是否接受？","警告",MessageBoxButtons.YesNo)!=DialogResult.Yes)
						return;
					}
					
					//bin 格式
					// Decoded before the file is created, so text that is not hex leaves no file open.
					byte[] data=IController.FromHex(tbx_receive.Text);
					FileStream fs2=new FileStream(sfd.FileName,FileMode.Create); 
					fs2.Write(data,0,data.Length);  
					fs2.Flush();  
					fs2.Close();  
				}
				else
				{
					//txt 格式
					string newPath = sfd.FileName;   
					// File.WriteAllText writes UTF-8 without a byte order mark.
					File.WriteAllText(newPath,tbx_receive.Text);
				}
				MessageBox.Show("文件已保存到 "+sfd.FileName,"提示");  
			}
		}
		
		
		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			if(is_need_save_cfg)
			{
				 try  
				 {  
				  // Opens cfgpath itself through a file map, so the settings are saved to that file.
				  AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", cfgpath); // 指定适配器从哪个配置文件进行初始化  
				 				 
				  // Any key in AppSettings that the file lacks makes the indexer return null, and
				  // the exception this causes is caught below.
				  Configuration cfa = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = cfgpath }, ConfigurationUserLevel.None);  
				  cfa.AppSettings.Settings["super_rechex_checked"].Value=(cbx_rec_hex.Checked)?"1":"0";
				  cfa.AppSettings.Settings["super_recrn_checked"].Value=(cbx_auto_rn.Checked)?"1":"0";
				 
				  cfa.AppSettings.Settings["super_sendhex_checked"].Value=(cbx_send_hex.Checked)?"1":"0";
				  cfa.AppSettings.Settings["super_addrn_checked"].Value=(cbx_add_new_line.Checked)?"1":"0";
				  cfa.AppSettings.Settings["super_text_send"].Value=tbx_send_msg.Text==null?"":tbx_send_msg.Text;
				  cfa.AppSettings.Settings["super_num_time1"].Value=tbx_send_interval_time.Text;
				  // The second interval is always written as "100", whatever is on the form.
				  cfa.AppSettings.Settings["super_num_time2"].Value="100";
				  // The serial settings are stored as SelectedIndex, not as their text, and are -1
				  // when nothing is selected.
				  cfa.AppSettings.Settings["super_rate"].Value=clx_baud_rate.SelectedIndex.ToString();
				  cfa.AppSettings.Settings["super_databits"].Value=clx_data_bits.SelectedIndex.ToString();
				  cfa.AppSettings.Settings["super_stopbit"].Value=cbx_stop_bits.SelectedIndex.ToString();
				  cfa.AppSettings.Settings["super_parity"].Value=clx_parity.SelectedIndex.ToString();
				  cfa.AppSettings.Settings["super_handshaking"].Value=clx_hand_shaking.SelectedIndex.ToString();
				  cfa.AppSettings.Settings["super_firmware_path"].Value=tbx_firmware_path.Text;
				  
				  
				  // The panel state is read from the button label. A "show" label in either
				  // language means the panel is hidden.
				  if(btn_hide_panel.Text=="扩展面板" || btn_hide_panel.Text=="Show MultiText")
				  {
				  	cfa.AppSettings.Settings["super_panel_open"].Value="0";
				  }else{
				  	cfa.AppSettings.Settings["super_panel_open"].Value="1";
				  }

				  
				  cfa.AppSettings.Settings["txt_font_size"].Value = tbx_receive.Font.Size.ToString();
				  cfa.AppSettings.Settings["txt_font_name"].Value = tbx_receive.Font.FontFamily.Name;
				  cfa.AppSettings.Settings["txt_font_style"].Value = tbx_receive.Font.Style.ToString();
				  // ToHtml gives a colour name such as "Black" for named colours and "#RRGGBB"
				  // otherwise.
				  cfa.AppSettings.Settings["txt_font_fore_color"].Value = ColorTranslator.ToHtml(tbx_receive.ForeColor);
				  cfa.AppSettings.Settings["txt_font_back_color"].Value = ColorTranslator.ToHtml(tbx_receive.BackColor);
				  
				  cfa.Save(ConfigurationSaveMode.Modified);  
				 }  
				 catch (Exception ex)
				 {
				  MessageBox.Show("保存信息时出错！" + ex.Message);
				  // Returning here also skips writing both history files below. e.Cancel is never
				  // set, so the form still closes.
				  return;  
				 }  
			}
			
			
			 Text2List  t2l=new Text2List();
 			// Today's history file is overwritten with the current list. When the list is empty it
 			// is written only if the file already exists, which empties it without creating the
 			// directory.
 			if (SendHistory.Count > 0)
			 {
			 	if(!Directory.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"history"))
			 	{
			 		Directory.CreateDirectory(AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"history");
			 	}
			 	t2l.WriteListToTextFile(SendHistory,
			                     AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
			                     FileMode.Create); //覆盖的方式写入内容。
			 }else
                 //history-目录不存在，但是文件存在，说明用户手动删除了其中的内容，此时不创建新目录，按正常情况写入
                 if (File.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt"))
                     t2l.WriteListToTextFile(SendHistory,
                         AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
                         FileMode.Create); //覆盖的方式写入内容。
			
			
			  Text2List  t2l2=new Text2List();
 			// DownloadHistory is written to the "download" folder under the same rules.
 			if (DownloadHistory.Count > 0)
			 {
			 	if(!Directory.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"download"))
			 	{
			 		Directory.CreateDirectory(AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"download");
			 	}
			 	t2l2.WriteListToTextFile(DownloadHistory,
			                     AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "download\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
			                     FileMode.Create); //覆盖的方式写入内容。
			 }else
                 if (File.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "download\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt"))
                     t2l2.WriteListToTextFile(DownloadHistory,
                         AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "download\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
                         FileMode.Create); //覆盖的方式写入内容。
		}



	}
}
