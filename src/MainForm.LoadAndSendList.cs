/*
 * Sets up the main window on load and handles a twenty-slot list of saved send strings and the
 * send-history panel. On load it reads configuration, hides tabs, reloads today's send and
 * download history files, wires controller events, and starts a separate thread for an update
 * check. It also fills up to 26 link labels from a JSON resource index fetched over HTTP. List
 * slots 1 to 20 are stored as text lines of the form slot|hexflag|text; Btn_WriteListClick and
 * Btn_CreateListClick write them and Btn_ReadListClick1 parses them back. Pressing Enter in a slot
 * or double-clicking a history entry copies text into tbx_send_msg and then calls sendbtn_Click,
 * so the send box is the shared hand-off point.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Diagnostics;
using System.Management;
using System.Drawing.Imaging;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElriRex {
	public partial class MainForm : Form, IView {
		/// <summary>
		/// cfg_init runs before the two visibility flags are tested, so any values it sets decide
		/// which tabs are removed.
		/// </summary>
		void MainFormLoad(object sender, EventArgs e) {
			windows_title_info += " V" + Application.ProductVersion + "    更多信息可访问：https://www.serialtool.example";
			this.Text = windows_title_info;

			cfg_init();

			if (show_product_info == false) {
				// The first tab is selected before tabPage4 is removed, so the selection stays on
				// a page that remains in the control.
				tabControl1.SelectedIndex = 0;
				tabControl1.TabPages.Remove(tabPage4);
			}

			if (show_online_info == false) {
				tabPage5.Visible = false;
				tabControl1.TabPages.Remove(tabPage5);
			}


			this.Text = windows_title_info;
			cbx_script_select.SelectedIndex = -1;
			// All twenty slot text boxes start disabled.
			tbx_list_str1.Enabled = false;
			tbx_list_str2.Enabled = false;
			tbx_list_str3.Enabled = false;
			tbx_list_str4.Enabled = false;
			tbx_list_str5.Enabled = false;
			tbx_list_str6.Enabled = false;
			tbx_list_str7.Enabled = false;
			tbx_list_str8.Enabled = false;
			tbx_list_str9.Enabled = false;
			tbx_list_str10.Enabled = false;
			tbx_list_str11.Enabled = false;
			tbx_list_str12.Enabled = false;
			tbx_list_str13.Enabled = false;
			tbx_list_str14.Enabled = false;
			tbx_list_str15.Enabled = false;
			tbx_list_str16.Enabled = false;
			tbx_list_str17.Enabled = false;
			tbx_list_str18.Enabled = false;
			tbx_list_str19.Enabled = false;
			tbx_list_str20.Enabled = false;
			// History is kept per day under history\yyyyMMdd.txt, so only today's file is
			// reloaded, and nothing is loaded if it does not exist yet.
			string history_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history" + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
			if (File.Exists(history_path) == true) {
				Text2List tolist = new Text2List();
				SendHistory = tolist.ReadTextFileToList(history_path);
				// The date-picker handler is called directly with null sender and arguments, so it
				// must not depend on either.
				Dtp_historyValueChanged(null, null);
			}

			// Download records follow the same one-file-per-day rule as the send history, in the
			// download folder.
			string download_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "download" + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
			if (File.Exists(download_path) == true) {
				Text2List tolist = new Text2List();
				DownloadHistory = tolist.ReadTextFileToList(download_path);
				Dtp_downloadValueChanged(null, null);
			}

			//注册事件
			w600_controller.ProcessChange += this.ProcessChange;
			// These subscriptions let w600_controller report progress, messages and completion
			// back to this form.
			w600_controller.MsgSend += this.MsgSend;
			w600_controller.LoadFinish += this.LoadFinish;

			clx_dl_baud_rate.SelectedIndex = 0;

			// The update check runs on its own thread so its HTTP calls do not hold up the rest of
			// the load. Each call can wait up to the 3000 ms timeout. Any exception inside is
			// caught and dropped, so without a network, startup carries on.
			update_thread_1 = new Thread(
				new ParameterizedThreadStart(
					delegate(object x) {
						try {
							HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://stats.serialtool.example/06Lr");
							request.Method = "GET";
							request.ContentType = "text/html;charset=UTF-8";
							request.UserAgent = @"Mozilla/5.0 (Windows NT 10.0; Win64; x64) Gecko/20100101 Firefox/47.0";
							request.Timeout = 3000;
							HttpWebResponse response = (HttpWebResponse)request.GetResponse();
							Stream resStream = response.GetResponseStream();
							StreamReader streamReader = new StreamReader(resStream, Encoding.GetEncoding("utf-8"));
							string responseContent = streamReader.ReadToEnd();
							Thread.Sleep(1000);
							streamReader.Close();
							resStream.Close();
							// The updater check is reached only if the first request succeeded,
							// because any failure there jumps straight to the catch.
							FSLib.App.SimpleUpdater.Updater.CheckUpdateSimple("https://download.serialtool.example/serial_tool/update_c.xml");

						} catch (Exception c1) {
						}
					}));
			update_thread_1.Start();

			// The drop-down handler is called directly with null arguments, so it must accept
			// them.
			Cbx_module_typeDropDown(null, null);
			llb_clear();
			tbx_receive.ClearUndo(); //清空撤销操作栈
			// Unlike the update check, the resource fetch runs on the UI thread, so loading waits
			// up to the 2000 ms timeout passed to GetHttpResponse. Exceptions are caught so the
			// form still opens.
			if (this.show_online_info == true) {
				//获取资源
				try {
					GetResourcesLink();
				} catch (Exception e1) {
				}

				// If the fetch failed, OnlineResList keeps whatever it already held, and an empty
				// list leaves every label unchanged.
				if (OnlineResList.Count > 0) {
					// Each entry's id picks one label from llb_1 to llb_26. Ids outside 1..26 fall
					// to default and are ignored, and when two entries share an id the later one
					// wins. The url is kept in Tag so the label can carry it.
					foreach (OnlineRes res in OnlineResList) {
						switch (res.id) {
							case 1:
								this.llb_1.Text = res.desp;
								this.llb_1.Tag = res.url;
								break;
							case 2:
								this.llb_2.Text = res.desp;
								this.llb_2.Tag = res.url;
								break;
							case 3:
								this.llb_3.Text = res.desp;
								this.llb_3.Tag = res.url;
								break;

							case 4:
								this.llb_4.Text = res.desp;
								this.llb_4.Tag = res.url;
								break;

							case 5:
								this.llb_5.Text = res.desp;
								this.llb_5.Tag = res.url;
								break;

							case 6:
								this.llb_6.Text = res.desp;
								this.llb_6.Tag = res.url;
								break;

							case 7:
								this.llb_7.Text = res.desp;
								this.llb_7.Tag = res.url;
								break;

							case 8:
								this.llb_8.Text = res.desp;
								this.llb_8.Tag = res.url;
								break;

							case 9:
								this.llb_9.Text = res.desp;
								this.llb_9.Tag = res.url;
								break;

							case 10:
								this.llb_10.Text = res.desp;
								this.llb_10.Tag = res.url;
								break;

							case 11:
								this.llb_11.Text = res.desp;
								this.llb_11.Tag = res.url;
								break;

							case 12:
								this.llb_12.Text = res.desp;
								this.llb_12.Tag = res.url;
								break;

							case 13:
								this.llb_13.Text = res.desp;
								this.llb_13.Tag = res.url;
								break;

							case 14:
								this.llb_14.Text = res.desp;
								this.llb_14.Tag = res.url;
								break;

							case 15:
								this.llb_15.Text = res.desp;
								this.llb_15.Tag = res.url;
								break;

							case 16:
								this.llb_16.Text = res.desp;
								this.llb_16.Tag = res.url;
								break;

							case 17:
								this.llb_17.Text = res.desp;
								this.llb_17.Tag = res.url;
								break;

							case 18:
								this.llb_18.Text = res.desp;
								this.llb_18.Tag = res.url;
								break;

							case 19:
								this.llb_19.Text = res.desp;
								this.llb_19.Tag = res.url;
								break;

							case 20:
								this.llb_20.Text = res.desp;
								this.llb_20.Tag = res.url;
								break;

							case 21:
								this.llb_21.Text = res.desp;
								this.llb_21.Tag = res.url;
								break;

							case 22:
								this.llb_22.Text = res.desp;
								this.llb_22.Tag = res.url;
								break;

							case 23:
								this.llb_23.Text = res.desp;
								this.llb_23.Tag = res.url;
								break;

							case 24:
								this.llb_24.Text = res.desp;
								this.llb_24.Tag = res.url;
								break;

							case 25:
								this.llb_25.Text = res.desp;
								this.llb_25.Tag = res.url;
								break;

							case 26:
								this.llb_26.Text = res.desp;
								this.llb_26.Tag = res.url;
								break;

							default:
								break;
						}
					}
				}
			}




		}

		/// <summary>
		/// Sends a GET with the given timeout in milliseconds and returns the whole body decoded as
		/// UTF-8. Nothing is caught here, so a timeout or error status raised by GetResponse
		/// reaches the caller.
		/// </summary>
		public string GetHttpResponse(string url, int Timeout) {
			//Timeout建议不要大于2000
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "GET";
			request.ContentType = "text/html;charset=UTF-8";
			request.UserAgent = @"Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
			request.Timeout = Timeout;
			HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			Stream resStream = response.GetResponseStream();
			StreamReader streamReader = new StreamReader(resStream, Encoding.GetEncoding("utf-8"));
			string responseContent = streamReader.ReadToEnd();
			streamReader.Close();
			resStream.Close();
			return responseContent;
		}

		/// <summary>
		/// Fetches the JSON index, expects an object whose "data" member is an array, and rebuilds
		/// OnlineResList with one OnlineRes per array element. It returns the raw response text, or
		/// null on the early exits; the parsed links are read from OnlineResList, not from the
		/// return value. Parse errors are shown in message boxes rather than thrown, but HTTP
		/// errors propagate.
		/// </summary>
		public string GetResourcesLink() {
			string url = "https://download.serialtool.example/elrirexs/index.json";
			string responseContent = this.GetHttpResponse(url, 2000);
			if (responseContent != null) {
				JObject jobj = null;
				try {
					jobj = JObject.Parse(responseContent);
					// An object with no members is treated as an error, and OnlineResList is
					// untouched because the clear comes after this check.
					if (jobj.Count == 0) {
						MessageBox.Show("error!", "");
						return null;
					}
					// Because the list is cleared here, a failure below can leave it empty or only
					// partly filled.
					OnlineResList.Clear();
					JArray jarr = new JArray();
					try {
						// If "data" is absent, jobj["data"] is null and ToString throws, which
						// this inner catch turns into the list error message.
						jarr = JArray.Parse(jobj["data"].ToString());
					} catch (Exception e) {
						MessageBox.Show("获取列表出错", "提示");
						return null;
					}
					OnlineRes res = null;
					// Elements are deserialized one at a time; an element that fails ends the loop
					// through the outer catch, keeping the entries added before it.
					for (int i = 0; i < jarr.Count; i++) {
						JObject result1 = JObject.Parse(jarr[i].ToString());
						res = JsonConvert.DeserializeObject<OnlineRes>(jarr[i].ToString());
						OnlineResList.Add(res);
					}
				} catch (Exception e) {
					MessageBox.Show(e.Message);
				}
			}
			return responseContent;
		}


		#region 发送列表

		/// <summary>
		/// Overwrites script\&lt;selected name&gt;.txt with one line per slot as
		/// buttonText|hexflag|text, where hexflag is 1 when the slot's hex box is checked.
		/// Btn_ReadListClick1 matches the first field against "1" to "20", so a line is restored
		/// only if the button's text is its slot number. A '|' inside a slot's text adds a field,
		/// and only the part before it is read back.
		/// </summary>
		void Btn_WriteListClick(object sender, EventArgs e) {
			// A negative index means no script is chosen, and the file path needs that name.
			if (this.cbx_script_select.SelectedIndex < 0) {
				MessageBox.Show("请先选择一个脚本文件！");
				return;
			}
			string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script" + "\\" + this.cbx_script_select.Text + ".txt";
			// FileMode.Create truncates an existing file, so the saved list is replaced as a
			// whole, not merged.
			FileStream file = new FileStream(path, FileMode.Create);
			StreamWriter sw = new StreamWriter(file);
			sw.Flush();
			//首先将文件指针设置到文件流的头部
			sw.BaseStream.Seek(0, SeekOrigin.Begin);
			sw.WriteLine(btn_list_send1.Text + "|" + (cbx_hex1.Checked ? "1" : "0") + "|" + tbx_list_str1.Text);
			sw.WriteLine(btn_list_send2.Text + "|" + (cbx_hex2.Checked ? "1" : "0") + "|" + tbx_list_str2.Text);
			sw.WriteLine(btn_list_send3.Text + "|" + (cbx_hex3.Checked ? "1" : "0") + "|" + tbx_list_str3.Text);
			sw.WriteLine(btn_list_send4.Text + "|" + (cbx_hex4.Checked ? "1" : "0") + "|" + tbx_list_str4.Text);
			sw.WriteLine(btn_list_send5.Text + "|" + (cbx_hex5.Checked ? "1" : "0") + "|" + tbx_list_str5.Text);
			sw.WriteLine(btn_list_send6.Text + "|" + (cbx_hex6.Checked ? "1" : "0") + "|" + tbx_list_str6.Text);
			sw.WriteLine(btn_list_send7.Text + "|" + (cbx_hex7.Checked ? "1" : "0") + "|" + tbx_list_str7.Text);
			sw.WriteLine(btn_list_send8.Text + "|" + (cbx_hex8.Checked ? "1" : "0") + "|" + tbx_list_str8.Text);
			sw.WriteLine(btn_list_send9.Text + "|" + (cbx_hex9.Checked ? "1" : "0") + "|" + tbx_list_str9.Text);
			sw.WriteLine(btn_list_send10.Text + "|" + (cbx_hex10.Checked ? "1" : "0") + "|" + tbx_list_str10.Text);
			sw.WriteLine(btn_list_send11.Text + "|" + (cbx_hex11.Checked ? "1" : "0") + "|" + tbx_list_str11.Text);
			sw.WriteLine(btn_list_send12.Text + "|" + (cbx_hex12.Checked ? "1" : "0") + "|" + tbx_list_str12.Text);
			sw.WriteLine(btn_list_send13.Text + "|" + (cbx_hex13.Checked ? "1" : "0") + "|" + tbx_list_str13.Text);
			sw.WriteLine(btn_list_send14.Text + "|" + (cbx_hex14.Checked ? "1" : "0") + "|" + tbx_list_str14.Text);
			sw.WriteLine(btn_list_send15.Text + "|" + (cbx_hex15.Checked ? "1" : "0") + "|" + tbx_list_str15.Text);
			sw.WriteLine(btn_list_send16.Text + "|" + (cbx_hex16.Checked ? "1" : "0") + "|" + tbx_list_str16.Text);
			sw.WriteLine(btn_list_send17.Text + "|" + (cbx_hex17.Checked ? "1" : "0") + "|" + tbx_list_str17.Text);
			sw.WriteLine(btn_list_send18.Text + "|" + (cbx_hex18.Checked ? "1" : "0") + "|" + tbx_list_str18.Text);
			sw.WriteLine(btn_list_send19.Text + "|" + (cbx_hex19.Checked ? "1" : "0") + "|" + tbx_list_str19.Text);
			sw.WriteLine(btn_list_send20.Text + "|" + (cbx_hex20.Checked ? "1" : "0") + "|" + tbx_list_str20.Text);
			sw.Flush();
			file.Flush();
			//关闭文件
			sw.Close();
			file.Close();
		}

		/// <summary>
		/// Creates a new script file holding twenty empty slot lines "n|0|". Each line splits into
		/// three fields with empty text and hex off, so Btn_ReadListClick1 can load it. The form's
		/// slots are not changed.
		/// </summary>
		void Btn_CreateListClick(object sender, EventArgs e) {
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "txt文件|*.txt|所有文件|*.*";
			saveFileDialog1.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script" + "\\";
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.Title = "创建新的脚本";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				FileStream file = new FileStream(saveFileDialog1.FileName, FileMode.Create);
				StreamWriter sw = new StreamWriter(file);
				sw.Flush();
				//首先将文件指针设置到文件流的头部
				sw.BaseStream.Seek(0, SeekOrigin.Begin);
				//循环将列表内容追加到文件当中
				sw.WriteLine("1" + "|" + "0" + "|");
				sw.WriteLine("2" + "|" + "0" + "|");
				sw.WriteLine("3" + "|" + "0" + "|");
				sw.WriteLine("4" + "|" + "0" + "|");
				sw.WriteLine("5" + "|" + "0" + "|");
				sw.WriteLine("6" + "|" + "0" + "|");
				sw.WriteLine("7" + "|" + "0" + "|");
				sw.WriteLine("8" + "|" + "0" + "|");
				sw.WriteLine("9" + "|" + "0" + "|");
				sw.WriteLine("10" + "|" + "0" + "|");
				sw.WriteLine("11" + "|" + "0" + "|");
				sw.WriteLine("12" + "|" + "0" + "|");
				sw.WriteLine("13" + "|" + "0" + "|");
				sw.WriteLine("14" + "|" + "0" + "|");
				sw.WriteLine("15" + "|" + "0" + "|");
				sw.WriteLine("16" + "|" + "0" + "|");
				sw.WriteLine("17" + "|" + "0" + "|");
				sw.WriteLine("18" + "|" + "0" + "|");
				sw.WriteLine("19" + "|" + "0" + "|");
				sw.WriteLine("20" + "|" + "0" + "|");
				sw.Flush();
				//关闭流
				file.Flush();
				sw.Close();
				file.Close();
			}
		}

		/// <summary>
		/// Loads a script chosen in a dialog and sets the hex box and text of each slot the file
		/// names. Slots no line names keep their current contents, and a slot named twice takes the
		/// later line.
		/// </summary>
		void Btn_ReadListClick1(object sender, EventArgs e) {
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "txt文件|*.txt|所有文件|*.*";
			openFileDialog1.Title = "打开列表";
			openFileDialog1.InitialDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script" + "\\";
			if (openFileDialog1.ShowDialog() == DialogResult.OK) {
				string path = openFileDialog1.FileName;
				List<string> slist = new List<string>();
				Text2List tolist = new Text2List();
				try {
					slist.Clear();
					slist = tolist.ReadTextFileToList(path);
					foreach (string line in slist) {
						// Lines under two characters, such as blank lines, are skipped before
						// splitting.
						if (line.Length < 2) {
							continue;
						}
						string[] line_subs = line.Split('|');
						// A line with fewer than three fields is skipped like a short one.
						if (line_subs.Length < 3) {
							continue;
						}
						string slot = line_subs[0];
						bool hex = line_subs[1] == "1";
						string str = line_subs[2];

						// The slot is matched as text, so values like " 3" or "03" fall to default
						// and are ignored.
						switch (slot) {
							case "1":
								this.cbx_hex1.Checked = hex;
								this.tbx_list_str1.Text = str;
								break;
							case "2":
								this.cbx_hex2.Checked = hex;
								this.tbx_list_str2.Text = str;
								break;
							case "3":
								this.cbx_hex3.Checked = hex;
								this.tbx_list_str3.Text = str;
								break;
							case "4":
								this.cbx_hex4.Checked = hex;
								this.tbx_list_str4.Text = str;
								break;
							case "5":
								this.cbx_hex5.Checked = hex;
								this.tbx_list_str5.Text = str;
								break;
							case "6":
								this.cbx_hex6.Checked = hex;
								this.tbx_list_str6.Text = str;
								break;
							case "7":
								this.cbx_hex7.Checked = hex;
								this.tbx_list_str7.Text = str;
								break;
							case "8":
								this.cbx_hex8.Checked = hex;
								this.tbx_list_str8.Text = str;
								break;
							case "9":
								this.cbx_hex9.Checked = hex;
								this.tbx_list_str9.Text = str;
								break;
							case "10":
								this.cbx_hex10.Checked = hex;
								this.tbx_list_str10.Text = str;
								break;
							case "11":
								this.cbx_hex11.Checked = hex;
								this.tbx_list_str11.Text = str;
								break;
							case "12":
								this.cbx_hex12.Checked = hex;
								this.tbx_list_str12.Text = str;
								break;
							case "13":
								this.cbx_hex13.Checked = hex;
								this.tbx_list_str13.Text = str;
								break;
							case "14":
								this.cbx_hex14.Checked = hex;
								this.tbx_list_str14.Text = str;
								break;
							case "15":
								this.cbx_hex15.Checked = hex;
								this.tbx_list_str15.Text = str;
								break;
							case "16":
								this.cbx_hex16.Checked = hex;
								this.tbx_list_str16.Text = str;
								break;
							case "17":
								this.cbx_hex17.Checked = hex;
								this.tbx_list_str17.Text = str;
								break;
							case "18":
								this.cbx_hex18.Checked = hex;
								this.tbx_list_str18.Text = str;
								break;
							case "19":
								this.cbx_hex19.Checked = hex;
								this.tbx_list_str19.Text = str;
								break;
							case "20":
								this.cbx_hex20.Checked = hex;
								this.tbx_list_str20.Text = str;
								break;

							default:
								break;
						}

					}
				} catch (Exception e1) {
					// Slots set before the failure keep their new values; the error only stops the
					// rest of the file.
					MessageBox.Show("数据格式错误，请检查文件！" + e1.Message, "警告");
					return;
				}
			}
		}

		/// <summary>
		/// After a Yes, every slot is reset to empty text with hex off. The script file on disk is
		/// unchanged until Btn_WriteListClick runs.
		/// </summary>
		void Btn_CleanListClick(object sender, EventArgs e) {
			if (MessageBox.Show("重置列表将不可逆，确认是否重置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			} else {
				this.cbx_hex1.Checked = false;
				this.tbx_list_str1.Text = "";

				this.cbx_hex2.Checked = false;
				this.tbx_list_str2.Text = "";

				this.cbx_hex3.Checked = false;
				this.tbx_list_str3.Text = "";

				this.cbx_hex4.Checked = false;
				this.tbx_list_str4.Text = "";

				this.cbx_hex5.Checked = false;
				this.tbx_list_str5.Text = "";

				this.cbx_hex6.Checked = false;
				this.tbx_list_str6.Text = "";

				this.cbx_hex7.Checked = false;
				this.tbx_list_str7.Text = "";

				this.cbx_hex8.Checked = false;
				this.tbx_list_str8.Text = "";

				this.cbx_hex9.Checked = false;
				this.tbx_list_str9.Text = "";

				this.cbx_hex10.Checked = false;
				this.tbx_list_str10.Text = "";

				this.cbx_hex11.Checked = false;
				this.tbx_list_str11.Text = "";

				this.cbx_hex12.Checked = false;
				this.tbx_list_str12.Text = "";

				this.cbx_hex13.Checked = false;
				this.tbx_list_str13.Text = "";

				this.cbx_hex14.Checked = false;
				this.tbx_list_str14.Text = "";

				this.cbx_hex15.Checked = false;
				this.tbx_list_str15.Text = "";

				this.cbx_hex16.Checked = false;
				this.tbx_list_str16.Text = "";

				this.cbx_hex17.Checked = false;
				this.tbx_list_str17.Text = "";

				this.cbx_hex18.Checked = false;
				this.tbx_list_str18.Text = "";

				this.cbx_hex19.Checked = false;
				this.tbx_list_str19.Text = "";

				this.cbx_hex20.Checked = false;
				this.tbx_list_str20.Text = "";


			}
		}

		#endregion


		#region 历史记录


		/// <summary>
		/// Copies the chosen history entry into the send box without sending it. A cleared
		/// selection returns early, so SelectedItem is not null below.
		/// </summary>
		void Lbx_HistorySelectedIndexChanged(object sender, EventArgs e) {
			if (lbx_SendHistory.SelectedItems.Count == 0) {
				return;
			}
			this.tbx_send_msg.Text = lbx_SendHistory.SelectedItem.ToString();
		}

		/// <summary>
		/// Double-clicking resends an entry, but only while controller.IsOpen() is true; otherwise
		/// even the send box stays as it was. The send box's hex setting is left unchanged.
		/// </summary>
		void Lbx_HistoryDoubleClick(object sender, EventArgs e) {
			if (lbx_SendHistory.SelectedItems.Count == 0) {
				return;
			}
			if (!controller.IsOpen()) {
				return;
			}
			this.tbx_send_msg.Text = lbx_SendHistory.SelectedItem.ToString();
			this.sendbtn_Click(null, null);
		}

		/// <summary>
		/// List.Remove deletes only the first equal entry, so a duplicated string loses one copy.
		/// The panel refresh runs even when removal reported an error.
		/// </summary>
		void Menu_DeleteSelectClick(object sender, EventArgs e) {
			if (lbx_SendHistory.SelectedItems.Count == 0) {
				return;
			}

			try {
				SendHistory.Remove(lbx_SendHistory.SelectedItem.ToString());
			} catch (Exception e1) {
				MessageBox.Show(e1.Message);
			}
			Refresh_History_Pannel();

		}

		/// <summary>
		/// Only the in-memory SendHistory is cleared here; the day's history file is not deleted.
		/// </summary>
		void Menu_DeleteAllClick(object sender, EventArgs e) {
			if (MessageBox.Show("清空记录将不可逆，确认是否清空？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				return;
			} else {
				SendHistory.Clear();
				Refresh_History_Pannel();
			}
		}

		/// <summary>
		/// Writes the current SendHistory to a chosen file, replacing it if it exists. The default
		/// name is SendHistory_ followed by fourteen digits, from year to second.
		/// </summary>
		void Menu_SaveAllClick(object sender, EventArgs e) {
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "txt文件|*.txt|所有文件|*.*";
			DateTime d = DateTime.Now;
			saveFileDialog1.FileName = "SendHistory_" + string.Format("{0:yyyyMMddHHmmss}", d);//这项是文件名默认格式  
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.Title = "保存历史记录";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				Text2List tolist = new Text2List();
				tolist.WriteListToTextFile(this.SendHistory, saveFileDialog1.FileName, System.IO.FileMode.Create);
			}
		}

		/// <summary>
		/// Opens the history folder in Explorer and does nothing if that folder has never been
		/// created.
		/// </summary>
		void Menu_OpenFolderClick(object sender, EventArgs e) {
			if (Directory.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history")) {
				Process.Start("explorer.exe", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history");
			}
		}

		#endregion

		/// <summary>
		/// Enter (character 13) in a slot box copies that slot's text and hex flag into the send
		/// controls and then calls sendbtn_Click. The slot comes from the box name; for example,
		/// tbx_list_str12 becomes "12" and picks slot 12. The cast assumes the sender is a TextBox.
		/// </summary>
		void Tbx_list_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == 13) {
				TextBox tbox = (TextBox)sender;
				switch (tbox.Name.Replace("tbx_list_str", "")) {
					case "1":
						this.tbx_send_msg.Text = tbx_list_str1.Text;
						this.cbx_send_hex.Checked = cbx_hex1.Checked;
						break;

					case "2":
						this.tbx_send_msg.Text = tbx_list_str2.Text;
						this.cbx_send_hex.Checked = cbx_hex2.Checked;
						break;

					case "3":
						this.tbx_send_msg.Text = tbx_list_str3.Text;
						this.cbx_send_hex.Checked = cbx_hex3.Checked;
						break;

					case "4":
						this.tbx_send_msg.Text = tbx_list_str4.Text;
						this.cbx_send_hex.Checked = cbx_hex4.Checked;
						break;

					case "5":
						this.tbx_send_msg.Text = tbx_list_str5.Text;
						this.cbx_send_hex.Checked = cbx_hex5.Checked;
						break;

					case "6":
						this.tbx_send_msg.Text = tbx_list_str6.Text;
						this.cbx_send_hex.Checked = cbx_hex6.Checked;
						break;

					case "7":
						this.tbx_send_msg.Text = tbx_list_str7.Text;
						this.cbx_send_hex.Checked = cbx_hex7.Checked;
						break;

					case "8":
						this.tbx_send_msg.Text = tbx_list_str8.Text;
						this.cbx_send_hex.Checked = cbx_hex8.Checked;
						break;

					case "9":
						this.tbx_send_msg.Text = tbx_list_str9.Text;
						this.cbx_send_hex.Checked = cbx_hex9.Checked;
						break;

					case "10":
						this.tbx_send_msg.Text = tbx_list_str10.Text;
						this.cbx_send_hex.Checked = cbx_hex10.Checked;
						break;

					case "11":
						this.tbx_send_msg.Text = tbx_list_str11.Text;
						this.cbx_send_hex.Checked = cbx_hex11.Checked;
						break;

					case "12":
						this.tbx_send_msg.Text = tbx_list_str12.Text;
						this.cbx_send_hex.Checked = cbx_hex12.Checked;
						break;

					case "13":
						this.tbx_send_msg.Text = tbx_list_str13.Text;
						this.cbx_send_hex.Checked = cbx_hex13.Checked;
						break;

					case "14":
						this.tbx_send_msg.Text = tbx_list_str14.Text;
						this.cbx_send_hex.Checked = cbx_hex14.Checked;
						break;

					case "15":
						this.tbx_send_msg.Text = tbx_list_str15.Text;
						this.cbx_send_hex.Checked = cbx_hex15.Checked;
						break;

					case "16":
						this.tbx_send_msg.Text = tbx_list_str16.Text;
						this.cbx_send_hex.Checked = cbx_hex16.Checked;
						break;

					case "17":
						this.tbx_send_msg.Text = tbx_list_str17.Text;
						this.cbx_send_hex.Checked = cbx_hex17.Checked;
						break;

					case "18":
						this.tbx_send_msg.Text = tbx_list_str18.Text;
						this.cbx_send_hex.Checked = cbx_hex18.Checked;
						break;

					case "19":
						this.tbx_send_msg.Text = tbx_list_str19.Text;
						this.cbx_send_hex.Checked = cbx_hex19.Checked;
						break;

					case "20":
						this.tbx_send_msg.Text = tbx_list_str20.Text;
						this.cbx_send_hex.Checked = cbx_hex20.Checked;
						break;

					// A sender with any other name leaves the send controls unchanged, yet the
					// send below still runs with their current contents.
					default:
						break;
				}
				this.sendbtn_Click(null, null);
			}
		}
	}
}
