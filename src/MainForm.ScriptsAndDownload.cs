/*
 * Handles serial-port polling, quick-send scripts, the send and download history views and
 * firmware flashing for the main form. SerialtimerTick has two jobs. While a session is open it
 * watches for the port disappearing; otherwise it compares the system's port names with the last
 * snapshot and rebuilds com_list. Flashing runs on a worker thread started by
 * Btn_download_flashClick. Finish handlers such as LoadFinish reach the controls through Invoke
 * and reopen the port when is_need_open_sp is set. The recent-firmware list lives in
 * DownloadHistory and is redrawn by Refresh_Download_Pannel after every change to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElriRex.View;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace ElriRex
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form, IView
    {
        /// <summary>
        /// Polling tick. Its behaviour depends on whether the open/close button currently shows its
        /// Close label in either language. That label is the only session-state test used here.
        /// </summary>
        private void SerialtimerTick(object sender, EventArgs e)
        {
            if (btn_open_sp.Text == "关闭串口" ||
                btn_open_sp.Text == "Close Serial")
            {
                // A session is open, so the only concern is whether the controller still reports
                // the port as open.
                if (!controller.IsOpen())
                {
                    // A lost port is closed only on the third tick in a row that finds it shut.
                    // This rides out a brief drop without tearing down the session. The counter is
                    // cleared when it fires or when a tick finds the port open.
                    serial_check_time++;
                    if (serial_check_time <= 2) return;
                    else serial_check_time = 0;
                    // Reached on the third consecutive tick that finds the port shut;
                    // serial_check_time was reset to 0 just before this.
                    controller.CloseSerialPort();
                    // Setting TopMost and then minimizing and restoring brings the window to the
                    // front so the user sees the message. TopMost is cleared afterwards so the
                    // window does not stay above other applications.
                    this.TopMost = true;
                    this.WindowState = FormWindowState.Minimized;
                    this.WindowState = FormWindowState.Normal;
                    this.TopMost = false;
                    tbx_receive.AppendText("\r\n 串口操作被中断！请检查连接！\r\n");
                }
                else serial_check_time = 0;
            }
            else
            {
                // No session is open: take a fresh list of port names to compare with the snapshot
                // from the previous tick.
                String[] comList = SerialPort.GetPortNames();
                String[] added;
                // On the very first tick there is no snapshot, so every present port counts as
                // added and the snapshot is seeded with the current list.
                if (last_ArrayComPortsNames == null)
                {
                    last_ArrayComPortsNames = comList;
                    added = comList;
                }
                else
                {
                    added = comList.Except(last_ArrayComPortsNames).ToArray();
                }
                // On the first tick this is always empty, because the snapshot was just set to the
                // current list.
                String[] removed = last_ArrayComPortsNames.Except(comList).ToArray();
                // When nothing was plugged in or pulled out, com_list is left exactly as it was
                // and WMI is not queried.
                if (added.Count() == 0 && removed.Count() == 0)
                {
                    return;
                }
                else
                {
                    if (added.Count() > 0)
                    {
                        // Each iteration overwrites the status label, so only the last added
                        // port's name stays visible.
                        foreach (string p in added)
                        {
                            lbl_status.Text = p + "已插入";
                        }
                    }
                    // Removals are written after additions, so when both happen on one tick the
                    // removal message is the one left showing.
                    if (removed.Count() > 0)
                    {
                        foreach (string p in removed)
                        {
                            lbl_status.Text = p + "已拔出";
                        }
                    }
                }
                // The snapshot is updated only when something changed, because the no-change case
                // returned earlier.
                last_ArrayComPortsNames = comList;
                // Asks WMI for the Name of every Plug and Play device. get_port_info uses these
                // names to turn a bare port name into its device-manager entry.
                String[] serial_list = GetHarewareInfo(HardwareEnum.Win32_PnPEntity, "Name");
                // com_list is emptied before it is refilled, so any early return below leaves it
                // empty.
                com_list.Clear();
                // Without WMI (under Mono) there are no device names, so the bare port names are
                // listed.
                if (serial_list == null)
                {
                    Array.Sort(comList);
                    com_list.AddRange(comList);
                }
                // A WMI result that is present but empty adds nothing, so com_list stays cleared.
                if (serial_list != null && serial_list.Count() > 0)
                {
                    // No ports exist; com_list is already empty, so there is nothing more to do.
                    if (comList.Length == 0)
                    {
                        return;
                    }
                    // Sorting by port name fixes the order in which the device entries are added
                    // to the list.
                    Array.Sort(comList);
                    for (int i = 0; i < comList.Length; i++)
                    {
                        // A port with no matching device-manager entry is left out of com_list
                        // entirely.
                        string now_info = get_port_info(serial_list, comList[i]);
                        if (now_info != null)  // 查询 设备管理器 是否有该设备
                        {
                            // Two ports may resolve to the same device text, so duplicates are
                            // skipped.
                            if (!com_list.Contains(now_info))
                                com_list.Add(now_info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds DTR low and pulses RTS high for 100 ms. Thread.Sleep blocks the UI thread for that
        /// time.
        /// </summary>
        void Btn_run_modeClick(object sender, EventArgs e)
        {
            // Both lines are driven by the controller, which is assumed to have the port open.
            controller.SetDTR(false);
            controller.SetRTS(true);
            System.Threading.Thread.Sleep(100);
            controller.SetRTS(false);
        }

        /// <summary>
        /// Drives the control lines in three steps of about 50 ms each. First RTS is high with DTR
        /// low, then DTR is high with RTS low, and finally both end low. The UI thread is blocked
        /// for roughly 100 ms in total.
        /// </summary>
        void Btn_download_modeClick(object sender, EventArgs e)
        {
            controller.SetDTR(false);
            controller.SetRTS(true);
            System.Threading.Thread.Sleep(50);
            controller.SetDTR(true);
            controller.SetRTS(false);
            System.Threading.Thread.Sleep(50);
            controller.SetDTR(false);
        }
        /// <summary>
        /// Returns the names of the .txt files directly inside dir, with the extension removed. The
        /// array is sized for every entry in the folder, so folders and other files leave null
        /// slots at the end. Callers must skip nulls. A null dir yields null.
        /// </summary>
        String[] ListFiles(DirectoryInfo dir)
        {
            if (dir == null)
                return null;
            int count = 0;
            FileSystemInfo[] fileInfo = dir.GetFileSystemInfos();
            String[] file = new String[fileInfo.Length];

            foreach (FileSystemInfo i in fileInfo)
            {
                // Folders cast to null here and take no slot, apart from the unused space at the
                // end of the array.
                FileInfo file2 = i as FileInfo;
                String fileType = "";
                if (file2 != null)//判断是否为文件夹
                {
                    fileType = Path.GetExtension(file2.FullName);
                    if (fileType == null)
                        return null;
                    else
                    {
                        // The extension match is case-sensitive, so a file named with an
                        // upper-case ".TXT" is not listed.
                        if (fileType == ".txt")
                        {
                            // count advances only for matches, so all names sit contiguously at
                            // the front of the array.
                            file[count++] = file2.Name.Replace(".txt", "");
                        }
                    }
                }
            }
            return file;
        }

        // 脚本文件下拉
        void Cbx_script_selectDropDown(object sender, EventArgs e)
        {
            // The current selection is kept by its name so that reopening the list does not jump
            // to another script.
            string selected = cbx_script_select.Text;
            // Refills the script list each time it opens, creating the script folder under the
            // application directory first if it is missing.
            if (!Directory.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script"))
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script");
            }
            String[] files = ListFiles(new DirectoryInfo(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script"));
            cbx_script_select.Items.Clear();
            // Minimum width basis of 20 bytes, which gives 130 pixels when no name is longer.
            int w = 20;
            if (files != null && files.Length > 0)
            {
                foreach (string f in files)
                {
                    // Skips the null tail slots that ListFiles leaves for non-script entries.
                    if (f != null)
                    {
                        // Width is measured in bytes of the system default code page, so
                        // multi-byte characters get more room than ASCII ones. For example, a
                        // 30-byte name gives 30 * 65 / 10 = 195 pixels.
                        int len = Encoding.Default.GetBytes(f).Length;
                        w = len > w ? len : w;
                        cbx_script_select.Items.Add(f);
                    }
                }
            }

            // Integer division: 6.5 pixels per byte of the longest name.
            cbx_script_select.DropDownWidth = w * 65 / 10;
            if (cbx_script_select.Items.Count > 0)
            {
                // A script that is gone falls back to the first one.
                int index = cbx_script_select.Items.IndexOf(selected);
                cbx_script_select.SelectedIndex = index == -1 ? 0 : index;
                // The twenty value boxes are enabled only once at least one script exists. Nothing
                // here disables them again.
                tbx_list_str1.Enabled = true;
                tbx_list_str2.Enabled = true;
                tbx_list_str3.Enabled = true;
                tbx_list_str4.Enabled = true;
                tbx_list_str5.Enabled = true;
                tbx_list_str6.Enabled = true;
                tbx_list_str7.Enabled = true;
                tbx_list_str8.Enabled = true;
                tbx_list_str9.Enabled = true;
                tbx_list_str10.Enabled = true;
                tbx_list_str11.Enabled = true;
                tbx_list_str12.Enabled = true;
                tbx_list_str13.Enabled = true;
                tbx_list_str14.Enabled = true;
                tbx_list_str15.Enabled = true;
                tbx_list_str16.Enabled = true;
                tbx_list_str17.Enabled = true;
                tbx_list_str18.Enabled = true;
                tbx_list_str19.Enabled = true;
                tbx_list_str20.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the chosen script into the twenty quick-send rows. Line i of the file (1 to 20)
        /// fills row i, and any lines after the twentieth are ignored.
        /// </summary>
        void Cbx_script_selectSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Nothing is selected, so no file is read.
            if (cbx_script_select.SelectedIndex < 0)
                return;
            // The path is rebuilt from the combo text as script\<name>.txt, which matches the
            // names ListFiles produced by dropping .txt.
            string filename = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "script\\" + cbx_script_select.Text + ".txt";
            List<string> script = new List<string>();
            Text2List convert = new Text2List();
            try
            {
                script.Clear();
                script = convert.ReadTextFileToList(filename);
                // Caps the loop at 20, so a 35-line file fills rows 1 to 20 and a 5-line file
                // fills only rows 1 to 5. Rows past the file's end keep whatever they showed
                // before.
                int count = script.Count >= 20 ? 20 : script.Count;
                for (int i = 1; i <= count; i++)
                {
                    string one_line = script[i - 1];
                    // Lines shorter than two characters leave their row unchanged.
                    if (one_line.Length < 2)
                    {

                    }
                    else
                    {
                        //中间部分
                        string[] mid = one_line.Split(new char[] { '|' });
                        // Each line has the form name|hexflag|value. For example, "Reset|1|AA 55"
                        // sets the button text to "Reset", checks the hex box and puts "AA 55" in
                        // the value box. Lines with fewer than three fields are skipped, and
                        // fields after the third are ignored.
                        if (mid.Length < 3)
                            continue;
                        // Only the exact text "1" turns hex mode on; any other flag value turns it
                        // off.
                        bool ishex = mid[1] == "1";
                        string val = mid[2];
                        // The row number is matched as a string, so cases "1" to "20" map to the
                        // numbered button, checkbox and text box controls.
                        switch (i.ToString())
                        {
                            case "1":
                                btn_list_send1.Text = mid[0];
                                cbx_hex1.Checked = ishex;
                                tbx_list_str1.Text = val;
                                break;
                            case "2":
                                btn_list_send2.Text = mid[0];
                                cbx_hex2.Checked = ishex;
                                tbx_list_str2.Text = val;
                                break;
                            case "3":
                                btn_list_send3.Text = mid[0];
                                cbx_hex3.Checked = ishex;
                                tbx_list_str3.Text = val;
                                break;
                            case "4":
                                btn_list_send4.Text = mid[0];
                                cbx_hex4.Checked = ishex;
                                tbx_list_str4.Text = val;
                                break;
                            case "5":
                                btn_list_send5.Text = mid[0];
                                cbx_hex5.Checked = ishex;
                                tbx_list_str5.Text = val;
                                break;
                            case "6":
                                btn_list_send6.Text = mid[0];
                                cbx_hex6.Checked = ishex;
                                tbx_list_str6.Text = val;
                                break;
                            case "7":
                                btn_list_send7.Text = mid[0];
                                cbx_hex7.Checked = ishex;
                                tbx_list_str7.Text = val;
                                break;
                            case "8":
                                btn_list_send8.Text = mid[0];
                                cbx_hex8.Checked = ishex;
                                tbx_list_str8.Text = val;
                                break;
                            case "9":
                                btn_list_send9.Text = mid[0];
                                cbx_hex9.Checked = ishex;
                                tbx_list_str9.Text = val;
                                break;
                            case "10":
                                btn_list_send10.Text = mid[0];
                                cbx_hex10.Checked = ishex;
                                tbx_list_str10.Text = val;
                                break;
                            case "11":
                                btn_list_send11.Text = mid[0];
                                cbx_hex11.Checked = ishex;
                                tbx_list_str11.Text = val;
                                break;
                            case "12":
                                btn_list_send12.Text = mid[0];
                                cbx_hex12.Checked = ishex;
                                tbx_list_str12.Text = val;
                                break;
                            case "13":
                                btn_list_send13.Text = mid[0];
                                cbx_hex13.Checked = ishex;
                                tbx_list_str13.Text = val;
                                break;
                            case "14":
                                btn_list_send14.Text = mid[0];
                                cbx_hex14.Checked = ishex;
                                tbx_list_str14.Text = val;
                                break;
                            case "15":
                                btn_list_send15.Text = mid[0];
                                cbx_hex15.Checked = ishex;
                                tbx_list_str15.Text = val;
                                break;
                            case "16":
                                btn_list_send16.Text = mid[0];
                                cbx_hex16.Checked = ishex;
                                tbx_list_str16.Text = val;
                                break;
                            case "17":
                                btn_list_send17.Text = mid[0];
                                cbx_hex17.Checked = ishex;
                                tbx_list_str17.Text = val;
                                break;
                            case "18":
                                btn_list_send18.Text = mid[0];
                                cbx_hex18.Checked = ishex;
                                tbx_list_str18.Text = val;
                                break;
                            case "19":
                                btn_list_send19.Text = mid[0];
                                cbx_hex19.Checked = ishex;
                                tbx_list_str19.Text = val;
                                break;
                            case "20":
                                btn_list_send20.Text = mid[0];
                                cbx_hex20.Checked = ishex;
                                tbx_list_str20.Text = val;
                                break;
                        }
                    }
                }
            }
            catch (Exception xx)
            {
                // Rows that were filled before the exception keep their new values; the message
                // reports the error without undoing them.
                MessageBox.Show("数据格式错误，请检查文件！\r\n" + xx.Message, "警告");
            }
        }

        // 发送历史
        void Dtp_historyValueChanged(object sender, EventArgs e)
        {
            // Shows the send history for the picked day from history\<yyyyMMdd>.txt in the
            // application folder. A missing or empty file leaves the list cleared.
            Text2List convert = new Text2List();
            List<string> list = new List<string>();
            string filename = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "history\\" + dtp_history.Value.ToString("yyyyMMdd") + ".txt";
            if (!File.Exists(filename))
            {
                lbx_SendHistory.Items.Clear();
            }
            else
            {
                // Each line read from the file becomes one list entry, kept in file order.
                list = convert.ReadTextFileToList(filename);
                if (list.Count > 0)
                {
                    lbx_SendHistory.Items.Clear();
                    foreach (string str in list)
                    {
                        lbx_SendHistory.Items.Add(str);
                    }
                }
                else
                {
                    lbx_SendHistory.Items.Clear();
                }
            }
        }

        void Btn_select_firmwareClick(object sender, EventArgs e)
        {
            // Only records the chosen path here. Btn_download_flashClick checks that the file
            // exists when a download starts.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "所有文件|*.*";
            // The title tells the user that a first download uses an FLS file and later ones use
            // an IMG file. The filter itself accepts any file.
            fileDialog.Title = "打开固件，首次下载需要选择 FLS 文件，正常下载选择 IMG 文件";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                tbx_firmware_path.Text = fileDialog.FileName;
            }
        }

        // 开始烧录页相关
        private void ProcessChange(object sender, EventArgs e)
        {
            // Progress text is appended on the text box's own thread. Invoke waits until the
            // append has run, so this handler can be raised from a worker thread.
            tbx_receive.Invoke((MethodInvoker)(() =>
            {
                tbx_receive.AppendText(w600_controller.CurrentMsg);
            }));
        }
        private void MsgSend(object sender, EventArgs e)
        {
            // Uses the same Invoke pattern as ProcessChange, showing whatever message
            // w600_controller currently holds.
            tbx_receive.Invoke((MethodInvoker)(() =>
            {
                tbx_receive.AppendText(w600_controller.CurrentMsg);
            }));
        }
        private void LoadFinish(object sender, EventArgs e)
        {

            // Every control update goes through Invoke, so this handler can run on a thread other
            // than the UI thread.
            tbx_receive.Invoke((MethodInvoker)(() =>
            {
                tbx_receive.AppendText("\r\nEnd DownLoad\r\n");
            }));
            btn_download_flash.Invoke((MethodInvoker)(() =>
            {
                // Putting the label back to its Download text is what lets the next click start a
                // new download instead of cancelling one.
                btn_download_flash.Text = "下载";
            }));
            // Any exception while stopping the download or the thread is dropped, so the finally
            // block still gets to reopen the port.
            try
            {
                w600_controller.StopDownload();
                if (flash_thread_1 != null && flash_thread_1.IsAlive)
                {
                    flash_thread_1.Abort();
                }
            }
            catch (Exception xx)
            {
            }
            finally
            {
                btn_open_sp.Invoke((MethodInvoker)(() =>
                {
                    // The port is reopened only if it was open before flashing or the user asked
                    // for it.
                    if (is_need_open_sp && (btn_open_sp.Text == "打开串口" || btn_open_sp.Text == "Open Serial"))
                    {
                        openCloseSpbtn_Click(null, null);
                    }
                }));
            }
        }
        /// <summary>
        /// Unlike LoadFinish, this does not check is_need_open_sp. It reopens the port whenever the
        /// button shows the Open label.
        /// </summary>
        private void EraseFinish(object sender, EventArgs e)
        {

            tbx_receive.Invoke((MethodInvoker)(() =>
            {
                tbx_receive.AppendText("\r\nEnd Erase\r\n");
            }));
            btn_download_flash.Invoke((MethodInvoker)(() =>
            {
                // Re-enables the download button; the label is left unchanged here.
                btn_download_flash.Enabled = true;
            }));
            try
            {
                if (flash_thread_1 != null && flash_thread_1.IsAlive)
                {
                    flash_thread_1.Abort();
                }
            }
            catch (Exception xx)
            {
            }
            finally
            {
                btn_open_sp.Invoke((MethodInvoker)(() =>
                {
                    if (btn_open_sp.Text == "打开串口" || btn_open_sp.Text == "Open Serial")
                    {
                        openCloseSpbtn_Click(null, null);
                    }
                }));
            }
        }
        /// <summary>
        /// 读取增益补偿数据文件 .gain
        /// </summary>
        /// <param name="filepath">.gian文件的位置</param>
        /// <returns></returns>
        private byte[] read2gain(string filepath)
        {
            // Always returns 84 bytes. They stay zero when the file is missing or its first line
            // does not match the expected layout, and they are reset to zero if parsing throws.
            byte[] gain = new byte[84];
            if (File.Exists(filepath))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);
                    sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    string str = sr.ReadLine();
                    // The first line must start with '|'. Splitting on '|' therefore leaves an
                    // empty field first, so the values start at strs[1].
                    if (str.Length >= 253 && str.StartsWith("|"))
                    {
                        string[] strs = str.Split(new char[] { '|' });
                        if (strs.Length >= 84)
                        {
                            for (int i = 0; i < 84; i++)
                            {
                                // Each field is read as hexadecimal; for example, "|1A|FF|..."
                                // gives gain[0] = 0x1A and gain[1] = 0xFF. A value above FF throws
                                // OverflowException and lands in the catch, which zeroes the whole
                                // array.
                                gain[i] = Convert.ToByte(Convert.ToInt32(strs[i + 1], 16));
                            }
                        }
                    }
                    sr.Close();
                    fs.Close();
                }
                catch (Exception xx)
                {
                    // Discards any bytes already filled, so a partly parsed file never yields a
                    // mix of data and zeros.
                    gain = new byte[84];
                    // Uses Invoke so the error can be reported even when this runs off the UI
                    // thread.
                    tbx_receive.Invoke((MethodInvoker)(() =>
                    {
                        tbx_receive.AppendText("\r\n数据格式错误，请检查文件\r\n");
                    }));
                }
                finally
                {
                    // Also closed when parsing threw, so the file is not left open.
                    if (fs != null)
                        fs.Close();
                }
            }
            return gain;
        }

        /// <summary>
        /// 读取MAC .mac文件
        /// </summary>
        /// <returns></returns>
        private string[] read2mac(string filepath)
        {
            // Reads up to two addresses from the first two lines of the file. A line is accepted
            // only if it is 17 characters long and splits into six parts on ':'. For example,
            // "00:11:22:33:44:55" becomes "001122334455". Any slot that does not match stays an
            // empty string.
            string[] mac = new string[2];
            mac[0] = "";
            mac[1] = "";
            if (File.Exists(filepath))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);
                    sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    string str = sr.ReadLine();
                    if (str.Length == 17)
                    {
                        string[] strs = str.Split(new char[] { ':' });
                        if (strs.Length == 6)
                        {
                            mac[0] = str.Replace(":", "");
                        }
                    }
                    // With a one-line file this ReadLine returns null, so the length check throws
                    // and the catch runs. mac[0], already set from the first line, is kept.
                    str = sr.ReadLine();
                    if (str.Length == 17)
                    {
                        string[] strs = str.Split(new char[] { ':' });
                        if (strs.Length == 6)
                        {
                            mac[1] = str.Replace(":", "");
                        }
                        else
                            mac[1] = "";
                    }
                    else
                    {
                        mac[1] = "";
                    }
                    sr.Close();
                    fs.Close();
                }
                catch (Exception xx)
                {
                    // Unlike read2gain, the catch does not reset mac, so a value read before the
                    // failure is still returned.
                    tbx_receive.Invoke((MethodInvoker)(() =>
                    {
                        tbx_receive.AppendText("\r\n数据格式错误，请检查文件\r\n");
                    }));
                }
                finally
                {
                    // Also closed when parsing threw, so the file is not left open.
                    if (fs != null)
                        fs.Close();
                }
            }
            return mac;
        }

        /// <summary>
        /// Classifies a firmware file from its first bytes. It returns 1 or 2 when the first byte
        /// is 0x9F, and -1 otherwise. A file of 1024 bytes or less, or any read error, also gives
        /// -1. The FileStream is opened outside the try, so a missing or locked file throws to the
        /// caller.
        /// </summary>
        private int download_check_filetype(string path)
        {
            byte[] rbuffer = new byte[24576];
            string tmp = "";
            FileStream file = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            BinaryReader readfile = new BinaryReader(file);
            try
            {
                if (file.Length > 1024)
                {
                    // Reads at most 24576 bytes; for example, a 10000-byte file is read whole,
                    // while a larger file is read only up to that limit.
                    rbuffer = readfile.ReadBytes((int)(file.Length > 24576 ? 24576 : file.Length));
                    if (rbuffer[0] == 0x9F)
                    {
                        // NUL bytes are removed before searching, so the phrase can still be found
                        // when zero bytes sit between its characters.
                        tmp = Encoding.Default.GetString(rbuffer).Replace("\0", "");
                        // Finding the phrase anywhere in the scanned prefix gives 1; a 0x9F file
                        // without it gives 2.
                        if (tmp.IndexOf("reset chip to run user code") != -1)
                        {
                            return 1;
                        }
                        return 2;
                    }
                }
            }
            catch (Exception xx)
            {
                MessageBox.Show(xx.Message, "check error");
            }
            finally
            {
                // Runs on every path, including the early returns inside the try.
                readfile.Close();                
                file.Close();
            }
            return -1;
        }

        /// <summary>
        /// One button both starts and cancels a download; its label, Download or Cancel, decides
        /// which. Starting checks the firmware and gain files, records whether the serial port must
        /// be reopened afterwards, and runs the flash on flash_thread_1.
        /// </summary>
        private void Btn_download_flashClick(object sender, EventArgs e)
        {
            if (btn_download_flash.Text == "下载")
            {
                MyThreadParams tmp = new MyThreadParams();
                tmp.filepath = tbx_firmware_path.Text;
                if (!File.Exists(tmp.filepath))
                {
                    tbx_receive.AppendText("Error Firmware Path !\r\n");
                    return;
                }
                tmp.gainpath = "";
                // A module type must be chosen because its index decides whether a gain file is
                // needed.
                if (cbx_module_type.SelectedIndex < 0)
                {
                    tbx_receive.AppendText("Please select a module type !\r\n");
                    return;
                }
                // The first module type needs no gain file and is passed as the literal string
                // "null". Every other type needs gain\<type>.gain in the application folder, where
                // Cbx_module_typeDropDown lists them.
                if (cbx_module_type.SelectedIndex == 0)
                {
                    tmp.gainpath = "null";
                }
                else
                {
                    tmp.gainpath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "gain\\" + cbx_module_type.Text + ".gain";
                    if (!File.Exists(tmp.gainpath))
                    {
                        tbx_receive.AppendText("Error gain Path !\r\n");
                        return;
                    }
                }

                // 当串口打开状态，需要关闭
                if (btn_open_sp.Text == "关闭串口" || btn_open_sp.Text == "Close Serial")
                {
                    is_need_open_sp = true;
                    is_real_close = false;
                    openCloseSpbtn_Click(null, null);
                }
                else if (cbx_open_serial_after.Checked)
                {
                    is_need_open_sp = true;
                }
                else
                {
                    is_need_open_sp = false;
                    is_real_close = true;
                }
                // Switching the label makes the next click take the cancel branch.
                btn_download_flash.Text = "取消";
                tbx_receive.AppendText("\r\nStart Download " + Path.GetFileName(tmp.filepath));
                // The path is added to the history only once; repeating a download does not create
                // a duplicate entry.
                if (!DownloadHistory.Contains(tbx_firmware_path.Text)) DownloadHistory.Add(tbx_firmware_path.Text);
                Refresh_Download_Pannel();
                try
                {
                    MyThreadParams1 th1 = new MyThreadParams1();
                    th1.mtp = tmp;
                    th1.form = this;
                    // This passes the selected index of the baud-rate list, not a rate value, so
                    // the worker has to map the index itself.
                    th1.download_rate = clx_dl_baud_rate.SelectedIndex; // 下载波特率选择
                    th1.is_erase_flash = cbx_erase_flash.Checked;
                    th1.startLoadDT = DateTime.Now;

                    // The worker receives the port name as text from clx_com_list and is told not
                    // to switch the board into download mode itself.
                    th1.com_port = clx_com_list.Text;
                    th1.is_download = true; // 标志他下载
                    th1.is_download_mode = false; // 不需要自动进入下载模式

                    flash_thread_1 = new Thread(th1.thread1);
                    flash_thread_1.Start();
                }
                catch (Exception xx)
                {
                    // If starting the worker fails, the error is shown and the button goes back to
                    // Download so that another start can be tried.
                    tbx_receive.AppendText(xx.Message);
                    try
                    {
                        w600_controller.StopDownload();
                        if (flash_thread_1 != null && flash_thread_1.IsAlive)
                        {
                            flash_thread_1.Abort();
                        }
                        btn_download_flash.Text = "下载";
                    }
                    catch (Exception xxx)
                    {
                    }
                }
            }
            else
            {
                // Cancel branch: stops the controller and the worker, restores the Download label,
                // and reopens the port if it was marked earlier.
                try
                {
                    w600_controller.StopDownload();
                    if (flash_thread_1 != null && flash_thread_1.IsAlive)
                    {
                        flash_thread_1.Abort();
                    }
                    btn_download_flash.Text = "下载";
                    if(is_need_open_sp) openCloseSpbtn_Click(null, null);
                }
                catch (Exception xx)
                {
                }
            }
        }

        /// <summary>
        /// 下载历史面板刷新
        /// </summary>
        private void Refresh_Download_Pannel()
        {
            // Rebuilds the list box from DownloadHistory in its stored order. Every edit to that
            // collection in this file calls this method afterwards.
            lbx_DownloadHistory.Items.Clear();
            foreach (string str in DownloadHistory)
            {
                lbx_DownloadHistory.Items.Add(str);
            }
        }
        // 路径改动自动滚动到最后显示
        private void Tbx_firmware_pathTextChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end so that the file name at the end of a long path stays
            // visible.
            tbx_firmware_path.SelectionStart = tbx_firmware_path.Text.Length;
            tbx_firmware_path.ScrollToCaret();
        }

        private void Lbx_DownloadHistorySelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbx_DownloadHistory.SelectedItems.Count == 0)
            {
            }
            else
            {
                // Selecting an entry puts its path in the firmware box and also shows the full
                // path as the list's tooltip.
                if (lbx_DownloadHistory.SelectedIndex < 0) return;
                // The form's own ToolTip shows the path, so none is created per selection.
                ToolTip t = toolTip1;
                t.SetToolTip(lbx_DownloadHistory, lbx_DownloadHistory.SelectedItem.ToString());
                tbx_firmware_path.Text = lbx_DownloadHistory.SelectedItem.ToString();
            }
        }

        private void Lbx_DownloadHistoryDoubleClick(object sender, EventArgs e)
        {
            if (lbx_DownloadHistory.SelectedItems.Count == 0)
            {
            }
            else
            {
                // Ignored while a download is running, because Btn_download_flashClick would
                // otherwise treat the call as a cancel.
                if (btn_download_flash.Text == "取消") return;
                tbx_firmware_path.Text = lbx_DownloadHistory.SelectedItem.ToString();
                // With the label showing Download, this call starts a download of the
                // double-clicked path.
                Btn_download_flashClick(null, null);
            }
        }
        // 下载历史
        void Dtp_downloadValueChanged(object sender, EventArgs e)
        {
            // Replaces the download list with the entries from download\<yyyyMMdd>.txt for the
            // picked day. This changes only the list box, not DownloadHistory, so the next
            // Refresh_Download_Pannel shows the in-memory list again.
            Text2List convert = new Text2List();
            List<string> list = new List<string>();
            string filename = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "download\\" + dtp_download.Value.ToString("yyyyMMdd") + ".txt";
            if (!File.Exists(filename))
            {
                lbx_DownloadHistory.Items.Clear();
            }
            else
            {
                list = convert.ReadTextFileToList(filename);
                if (list.Count > 0)
                {
                    lbx_DownloadHistory.Items.Clear();
                    foreach (string str in list)
                    {
                        lbx_DownloadHistory.Items.Add(str);
                    }
                }
                else
                {
                    lbx_DownloadHistory.Items.Clear();
                }
            }
        }

        private void Menu_Delete_DownloadClick(object sender, EventArgs e)
        {
            if (lbx_DownloadHistory.SelectedItems.Count > 0)
            {
                try
                {
                    // Removes the entry matching the selected text from DownloadHistory; the list
                    // box is then redrawn from that collection.
                    DownloadHistory.Remove(lbx_DownloadHistory.SelectedItem.ToString());
                }
                catch (Exception xx)
                {
                    MessageBox.Show(xx.Message);
                }
                Refresh_Download_Pannel();
            }
        }

        private void Menu_Clear_DownloadClick(object sender, EventArgs e)
        {
            // Asks for confirmation first; answering No leaves both the collection and the list
            // untouched.
            DialogResult dr = MessageBox.Show("清空记录将不可逆，确认是否清空？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                DownloadHistory.Clear();
                Refresh_Download_Pannel();
            }
        }

        private void Menu_Open_Folder_DownloadClick(object sender, EventArgs e)
        {
            if (lbx_DownloadHistory.SelectedItems.Count > 0)
            {
                // Opens the folder containing the selected firmware file in Explorer, and only if
                // that folder still exists.
                if (Directory.Exists(Path.GetDirectoryName(lbx_DownloadHistory.SelectedItem.ToString())))
                {
                    System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(lbx_DownloadHistory.SelectedItem.ToString()));
                }
            }
        }

        /// <summary>
        /// Shared double-click handler for the pin-diagram pictures. The sender's Tag selects the
        /// image from the img folder, which is shown at 1080 by 720. A Tag that matches no case
        /// creates the form but never shows it.
        /// </summary>
        private void Pbx_w600DoubleClick(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            Image_Form i_f = new Image_Form();
            switch (p.Tag.ToString())
            {
                case "w800":
                    i_f.show_pic("W800 WiFi/BT/BLE 芯片 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/w800.png", 1080, 720);
                    break;
                case "tb08":
                    i_f.show_pic("TB-08 开发板 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tb08.png", 1080, 720);
                    break;
                case "w600":
                    i_f.show_pic("W600 WiFi 芯片 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/w600.png", 1080, 720);
                    break;
                case "w601":
                    i_f.show_pic("W600 WiFi 芯片 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/w601.png", 1080, 720);
                    break;
                case "tb01":
                    i_f.show_pic("TB-01 开发板 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tb01.png", 1080, 720);
                    break;
                case "tb02":
                    i_f.show_pic("TB-02 开发板 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tb02.png", 1080, 720);
                    break;
                case "tw01":
                    i_f.show_pic("TW-01 WiFi 模组 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tw01.png", 1080, 720);
                    break;
                case "tw02":
                    i_f.show_pic("TW-02 WiFi 模组 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tw02.png", 1080, 720);
                    break;
                case "tw03":
                    i_f.show_pic("TW-03 WiFi 模组 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tw03.png", 1080, 720);
                    break;
                case "tw07":
                    i_f.show_pic("TW-07 WiFi 模组 IO 说明", AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "img/tw07.png", 1080, 720);
                    break;
            }
        }

        /// <summary>
        /// Shared link handler. The sender's Tag selects which web page Process.Start opens in the
        /// default browser. Unknown tags do nothing.
        /// </summary>
        private void Llbl_taobaoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel p = (LinkLabel)sender;
            switch (p.Tag.ToString())
            {
                case "w800":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1001");
                    break;
                case "tb08":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1002");
                    break;
                case "w600":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1001");
                    break;
                case "w601":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1003");
                    break;
                case "tb01":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1004");
                    break;
                case "tb02":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1005");
                    break;
                case "tw01":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1006");
                    break;
                case "tw02":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1007");
                    break;
                case "tw03":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1008");
                    break;
                case "tw07":
                    System.Diagnostics.Process.Start("https://shop.example/item?id=1009");
                    break;
            }
        }

        /// <summary>
        /// Starts or stops repeated sending on timer2. The interval is read as milliseconds from
        /// Num_More_AutoSend, and the repeat count is stored in send_crcle_count.
        /// </summary>
        private void Cbx_crcle_sendCheckedChanged(object sender, EventArgs e)
        {
            if (cbx_crcle_send.Checked)
            {
                int temp = 0;
                // Text that is not a number parses as 0. This branch then shows the warning and
                // returns without starting the timer, though the checkbox stays checked.
                int.TryParse(Num_More_AutoSend.Text.Trim(), out temp);
                if (temp == 0)
                {
                    MessageBox.Show("循环发送时间不能为空！");
                    return;
                }
                // The count is parsed straight into the field, so a rejected value of 0 is still
                // stored there.
                int.TryParse(num_crcle_send_count.Text.Trim(), out send_crcle_count);
                if (send_crcle_count == 0)
                {
                    MessageBox.Show("发送次数不能为0！");
                    return;
                }
                // crcle_status is set and the interval applied before the timer is enabled, so the
                // first tick sees the new settings.
                crcle_status = 1;
                timer2.Interval = temp;
                timer2.Enabled = true;
            }
            else
            {
                // Unchecking only stops the timer; crcle_status and send_crcle_count keep their
                // last values.
                if (timer2.Enabled)
                {
                    timer2.Enabled = false;
                }
            }
        }
    }

}
