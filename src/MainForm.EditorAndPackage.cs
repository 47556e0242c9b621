/*
 * Runs the quick-send editor, the receive-pane appearance controls, background file sending, and
 * the builder that packs a firmware image and a gain profile into a standalone executable. The
 * quick-send editor keeps the slot being edited in tbx_index_name: a double-click or F2 on a list
 * box sets it and opens pnl_list_detail, and Btn_okClick writes the edit back and clears it.
 * Received text collects in sb and is moved into tbx_receive by Timer1Tick under a lock. The
 * package builder copies template.dll and overwrites fixed regions at GAIN_ADDR, TITLE_ADDR and
 * FIRMWARE_ADDR.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ElriRex
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form, IView
	{
		/// <summary>
		/// Returns the names, without the extension, of files in dir whose extension equals ext
		/// exactly, case included. The array is sized to every entry, directories too, so matches
		/// are packed at the front and the remaining slots stay null. For example, "A.gain" gives
		/// "A", while "B.GAIN" is skipped.
		/// </summary>
		private string[] ListFiles(DirectoryInfo dir,string ext)
		{
			if(dir == null)
				return null;
			int j = 0;
			FileSystemInfo[] files = dir.GetFileSystemInfos();
			string[] fileName = new string[files.Length];

			for (int i=0; i < files.Length; i++)
			{
				FileInfo file = files[i] as FileInfo;
				string str="";
				if (file != null)
				{
                    str = Path.GetExtension(file.FullName);
                    if (str == null)
						return null;
					if (str==ext) {
						// Replace strips every occurrence of ext from the name, not only the
						// trailing one.
						fileName[j++] = file.Name.Replace(ext, "");
					}
				} 
			}
			return fileName;
		}
		/// <summary>
		/// Rebuilds the module list each time the drop-down opens, from the gain folder under the
		/// application base.
		/// </summary>
		void Cbx_module_typeDropDown(object sender, EventArgs e)
		{
			if (!Directory.Exists(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "gain")) {
				return;
			}
			String[] files = ListFiles( new DirectoryInfo(
				AppDomain.CurrentDomain.SetupInformation.ApplicationBase +
				"gain"),
				".gain");
			cbx_module_type.Items.Clear();
			// Index 0 is always "Unknown"; Btn_download_packageClick treats only an index above 0
			// as a chosen gain profile.
			cbx_module_type.Items.Add("Unknown");
			if (files != null && files.Length > 0) {
				foreach (string filename in files) {
					if(filename != null)
						cbx_module_type.Items.Add(filename);
				}
			}
			if (cbx_module_type.Items.Count > 0) {
				cbx_module_type.SelectedIndex = 0;
			}
			// "Unknown" alone means the folder holds no gain file; it stays selectable.
			if (cbx_module_type.Items.Count == 1) {
				tbx_receive.AppendText("Not found a gain file!\r\n");
			}			
		}
		/// <summary>
		/// Opens the URL kept in the label's Tag through the shell. Labels blanked by llb_clear, or
		/// whose Tag lacks "http", do nothing.
		/// </summary>
		void Llb_Click(object sender, EventArgs e)
		{
			LinkLabel llb = (LinkLabel)sender;
			if (llb.Text == null || llb.Text == "")
			return;
			
			if (llb.Tag.ToString().IndexOf("http") == -1)
			{
				return;
			}
			llb.LinkVisited = true;
			System.Diagnostics.Process.Start(llb.Tag.ToString());
		}
		/// <summary>
		/// Blanking a label's Text also makes Llb_Click ignore clicks on it.
		/// </summary>
		private void llb_clear() 
		{
			llb_1.Text="";
			llb_2.Text="";
			llb_3.Text="";
			llb_4.Text="";
			llb_5.Text="";
			llb_6.Text="";
			llb_7.Text="";
			llb_8.Text="";
			llb_9.Text="";
			llb_10.Text="";
			llb_11.Text="";
			llb_12.Text="";
			llb_13.Text="";
			llb_14.Text="";
			llb_15.Text="";
			llb_16.Text="";
			llb_17.Text="";
			llb_18.Text="";
			llb_19.Text="";
			llb_20.Text="";
			llb_21.Text="";
			llb_22.Text="";
			llb_23.Text="";
			llb_24.Text="";
			llb_25.Text="";
			llb_26.Text="";
		}
		/// <summary>
		/// The dialog's result is not checked, so whatever Font and Color it holds when it closes
		/// are applied.
		/// </summary>
		void Btn_font_selectClick(object sender, EventArgs e)
		{
			fontDialog1.ShowColor = true;
			fontDialog1.Font = tbx_receive.Font;
			fontDialog1.ShowDialog();
			tbx_receive.Font = fontDialog1.Font;
			tbx_receive.ForeColor = fontDialog1.Color;
		}
	    void Btn_backcolor_selectClick(object sender, EventArgs e)
	    {
	    	ColorDialog cd =new ColorDialog();
	    	cd.AllowFullOpen = true;
	    	cd.FullOpen = true;
	    	cd.ShowHelp = true;
	    	cd.Color = tbx_receive.BackColor;
	    	cd.ShowDialog();
            tbx_receive.BackColor = cd.Color;
	    }
		
		/// <summary>
		/// Removing the handler before adding it keeps key auto-repeat from attaching it more than
		/// once, so each wheel notch is handled once.
		/// </summary>
		void Tbx_receiveKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control==true) {
				tbx_receive.MouseWheel -= new MouseEventHandler(this.tbx_receiveMouseWheel);
				tbx_receive.MouseWheel += new MouseEventHandler(this.tbx_receiveMouseWheel);
			}
		}
		/// <summary>
		/// Once Ctrl is released the wheel no longer resizes the receive text.
		/// </summary>
		void Tbx_receiveKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Control==false) {
				tbx_receive.MouseWheel -= new MouseEventHandler(this.tbx_receiveMouseWheel);
			}
		}
		/// <summary>
		/// Handles Ctrl+wheel zoom on the receive pane.
		/// </summary>
		void tbx_receiveMouseWheel(object sender,MouseEventArgs e)
		{
			float FontsizeSC = tbx_receive.Font.Size;
			FontFamily TypefaceSC = tbx_receive.Font.FontFamily;
			System.Drawing.FontStyle style = tbx_receive.Font.Style;
			// e.Delta / 100 is integer division, so a standard notch of 120 gives +1 point and
			// -120 gives -1.
			FontsizeSC = FontsizeSC + (e.Delta / 100);
			// Keeps the size between 6 and 100 points; the family and style of the current font
			// are kept.
			if (FontsizeSC> 100) FontsizeSC = 100;
            if (FontsizeSC < 6) FontsizeSC = 6;
			
			 tbx_receive.Font = new Font(TypefaceSC, FontsizeSC, style);
		}
		/// <summary>
		/// 读取图片文件内容
		/// </summary>
		/// <param name="img">图片的路径（绝对或相对）</param>
		/// <returns>获取的内容（byte[]）</returns>
		public byte[] ReadImageFile(string img)
		{
			// The buffer is sized from FileInfo.Length and filled by one Read call.
			FileInfo fi = new FileInfo(img);
			byte[] imgarr = new byte[fi.Length];
			FileStream fs = new FileStream(img, FileMode.Open, FileAccess.Read);
			fs.Read(imgarr, 0, imgarr.Length);
			fs.Close();
			
			System.GC.ReRegisterForFinalize(fi);
			System.GC.ReRegisterForFinalize(fs);
			return imgarr;
		}
		/// <summary>
		/// 将源byte转换成base64编码过的byte
		/// </summary>
		/// <param name="bytes">源byte</param>
		/// <returns>base64编码过的byte</returns>
		public byte[] byte_base64(byte[] bytes)
		{
			// Base64 output is plain ASCII, so each character becomes one byte; n input bytes give
			// 4*ceil(n/3) bytes, e.g. 3 bytes give 4.
			string str = Convert.ToBase64String(bytes);
			return Encoding.Default.GetBytes(str);
		}
		/// <summary>
		/// Reads a whole file into memory; on any exception it returns an empty array instead of
		/// throwing, and the stream is closed either way.
		/// </summary>
		private byte[] ReadFile(string fileName)
		{
			FileStream fs = null;
			byte[] rtByte = new byte[0] ;
			try
			{
				fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				BinaryReader br = new BinaryReader(fs);
				br.BaseStream.Seek(0, SeekOrigin.Begin);
				rtByte = br.ReadBytes((int)br.BaseStream.Length);
				return rtByte;
			}
			catch
			{
				return rtByte;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}
		/// <summary>
		/// Builds a standalone flashing executable from template.dll. It checks the firmware path,
		/// the .fls extension, the gain file and the size limit before the save dialog opens.
		/// </summary>
		void Btn_download_packageClick(object sender, EventArgs e)
		{
			byte[] filter = new byte[]{0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8,0xf8};
			string firmware_path = tbx_firmware_path.Text;
			if (!File.Exists(firmware_path)) {
				tbx_receive.AppendText("Error Firmware Path !\r\n");
				return;
			}
			if (Path.GetExtension(firmware_path).ToLower() != ".fls") {
				tbx_receive.AppendText("打包工具当前仅支持fls文件 !\r\n");
				return;
			}
			if (cbx_module_type.SelectedIndex > 0) {
				string gainfile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "gain\\" + cbx_module_type.Text + ".gain";
				if (!File.Exists(gainfile)) {
					tbx_receive.AppendText("Can't find: " + gainfile + " !\r\n");
					return;
				}
				// A chosen profile replaces the default filter bytes; only the first 84 bytes of
				// the result are written.
				filter = read2gain(gainfile);
			}
			long fileSize = new FileInfo(firmware_path).Length;
			// The limit is on raw bytes; at 1024000 the Base64 payload is 4*341334 = 1365336
			// bytes.
			if (fileSize > 1024000) {
				tbx_receive.AppendText("固件大小超出范围！");
				return;
			}
			byte[] img=ReadImageFile(firmware_path);
			byte[] bytes = byte_base64(img);

			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "exe文件|*.exe|所有文件|*.*";
			sfd.FileName = "W600&W800串口烧录助手 V2.0";
			sfd.AddExtension = true;
			sfd.Title = "保存exe到(可修改文件名做为最终exe执行时的标题信息)";
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				// The title slot in the template is 100 bytes, so the name's length is measured in
				// Encoding.Default bytes, not characters.
				if (Encoding.Default.GetBytes(Path.GetFileNameWithoutExtension(sfd.FileName)).Length>100) {
					MessageBox.Show("文件名过长！","错误");
					return;
				}
					byte[] template = ReadFile(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "template.dll");
				// ReadFile gives an empty array for a missing or unreadable template.
				if (template.Length == 0) {
					MessageBox.Show("找不到 template.dll ！","错误");
					return;
				}
				// Each region written below is skipped over in the template, so the output is as
				// long as the template. The template must be longer than FIRMWARE_ADDR + 16 + the
				// payload length, or the last count is negative and Write throws; the file is
				// closed all the same.
				FileStream fs = new FileStream(sfd.FileName, FileMode.Create);
				try {
				fs.Write(template, 0, GAIN_ADDR);
				fs.Write(filter, 0, 84);
				fs.Write(template, GAIN_ADDR+84, TITLE_ADDR-GAIN_ADDR-84);
				// Zero-filled, so a shorter name is padded with zero bytes up to 100.
				byte[] title = new byte[100];
				byte[] fileName=Encoding.Default.GetBytes(Path.GetFileNameWithoutExtension(sfd.FileName));
			    fileName.CopyTo(title,0);
				fs.Write(title,0,100);
				fs.Write(template, TITLE_ADDR+100, FIRMWARE_ADDR- TITLE_ADDR -100);
				byte[] imghead = new byte[] {0xf3,0x5d,0x49,0xd7,0xba,0x00,0x00,0x00,0x00,0xf3,0xf3,0xf3,0xf3,0xf3,0xf3,0xf3};
					// Stores the Base64 length big-endian in header bytes 5 to 8; a length of
					// 0x0001A2B4 gives 00 01 A2 B4.
					imghead[5] = (byte)((bytes.LongLength >> 24) & 0xFF);
			        imghead[6] = (byte)((bytes.LongLength >> 16) & 0xFF);
			        imghead[7] = (byte)((bytes.LongLength >> 8) & 0xFF);
			        imghead[8] = (byte)((bytes.LongLength) & 0xFF);//将图片大小填入包头
					fs.Write(imghead, 0, 0x10);
				fs.Write(bytes, 0, bytes.Length);
                fs.Write(template, FIRMWARE_ADDR + 0x10 + bytes.Length, template.Length - FIRMWARE_ADDR- 0x10 - bytes.Length);

				fs.Flush();
				} finally {
					fs.Close();
				}
				if (MessageBox.Show("您的专属下载工具已生成！\r\n是否立即查看？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					System.Diagnostics.Process.Start("Explorer", "/select,"+sfd.FileName);
				}
			}
		}
		#region 跨线程委托
        //委托
		delegate void SetTextCallback(string text);
        /// <summary>  
        /// 设置发送计数标签文本，支持跨线程调用  
        /// </summary>  
        /// <param name="text">文本</param>  
        private void Set_Send_Count_Lable_Text(string text)
        {
            //InvokeRequired跨线程判断  
            if (this.InvokeRequired)
            {
                // When called from a worker thread, re-invokes this method on the UI thread and
                // blocks until the label is set.
                SetTextCallback d = new SetTextCallback(Set_Send_Count_Lable_Text);
                Invoke(d, new object[] { text });
            }
            else
            {
                lbl_send_count.Text = text;
            }
        }
        private void Set_Rec_Count_Lable_Text(string text)
        {
        	if (this.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(Set_Rec_Count_Lable_Text);
                Invoke(d, new object[] { text });
            }
            else
            {
                // Same marshalling as Set_Send_Count_Lable_Text, applied to the receive counter.
                lbl_reciver_count.Text = text;
            }
        }
		
		#endregion
		
		/// <summary>
		/// Checking the box picks a file and starts send_file_thread on it; unchecking, or
		/// cancelling the dialog, aborts any running send.
		/// </summary>
		void Cbx_send_fileCheckedChanged(object sender, EventArgs e)
		{
			if (cbx_send_file.Checked) {
				OpenFileDialog ofd =new OpenFileDialog();
				ofd.Multiselect = false;
                ofd.Filter = "所有文件|*.*";
				if (ofd.ShowDialog() == DialogResult.OK) {
					// recs carries a reference to this form, a 1024-byte buffer and the open stream
					// to the thread entry recs.run.
					send_file_thread_recs recs = new send_file_thread_recs();
					recs.form = this;
					recs.file_length = 0L;
					recs.num2 = 0;
					recs.num3 = 0;
					recs.array = new byte[1024];
					recs.fileStream = null;

                    try
                    {
                        recs.fileStream = new System.IO.FileStream(ofd.FileName, System.IO.FileMode.Open);
                    }
                    catch
                    {
                        // Opening fails when the file is missing or locked; the box is unchecked
                        // and no thread starts.
                        MessageBox.Show("文件不存在，或被占用！", "提示");
                        cbx_send_file.Invoke(new MethodInvoker(delegate
                        {
                            cbx_send_file.Checked = false;
                        }));
                        return;
                    }

					if(send_file_thread!=null&&send_file_thread.IsAlive)
					{
						// At most one send thread runs: an earlier one is aborted before the new
						// one starts.
						send_file_thread.Abort();
					}
					recs.file_length = recs.fileStream.Length;
					send_file_thread = new Thread(new ParameterizedThreadStart(recs.run));
					send_file_thread.Start();
				}
				else
				{
					if(send_file_thread!=null&&send_file_thread.IsAlive)
					{
						send_file_thread.Abort();
					}
					cbx_send_file.Invoke(new MethodInvoker(delegate
						                                       {
						                                       	cbx_send_file.Checked = false;
						                                       }));
				}
			}
			else
			{
				if(send_file_thread!=null)
				{
                    if(send_file_thread.IsAlive)
                    {
                        send_file_thread.Abort();
                        // Join waits until the aborted thread has actually ended before the
                        // handler returns.
                        send_file_thread.Join();
                        System.GC.Collect();
                    }
				}
			}
		}
		/// <summary>
		/// Commits the detail editor to the quick-send button named by tbx_index_name. An empty
		/// editor leaves the button text unchanged.
		/// </summary>
		void Btn_okClick(object sender, EventArgs e)
		{
			if(tbx_detail.Text!="")
			{
				switch(tbx_index_name)
				{
					case "1":
						btn_list_send1.Text=tbx_detail.Text;
						break;
					case "2":
						btn_list_send2.Text=tbx_detail.Text;
						break;
					case "3":
						btn_list_send3.Text=tbx_detail.Text;
						break;
					case "4":
						btn_list_send4.Text=tbx_detail.Text;
						break;
					case "5":
						btn_list_send5.Text=tbx_detail.Text;
						break;
					case "6":
						btn_list_send6.Text=tbx_detail.Text;
						break;
					case "7":
						btn_list_send7.Text=tbx_detail.Text;
						break;
					case "8":
						btn_list_send8.Text=tbx_detail.Text;
						break;
					case "9":
						btn_list_send9.Text=tbx_detail.Text;
						break;
					case "10":
						btn_list_send10.Text=tbx_detail.Text;
						break;
					case "11":
						btn_list_send11.Text=tbx_detail.Text;
						break;
					case "12":
						btn_list_send12.Text=tbx_detail.Text;
						break;
					case "13":
						btn_list_send13.Text=tbx_detail.Text;
						break;
					case "14":
						btn_list_send14.Text=tbx_detail.Text;
						break;
					case "15":
						btn_list_send15.Text=tbx_detail.Text;
						break;
					case "16":
						btn_list_send16.Text=tbx_detail.Text;
						break;
					case "17":
						btn_list_send17.Text=tbx_detail.Text;
						break;
					case "18":
						btn_list_send18.Text=tbx_detail.Text;
						break;
					case "19":
						btn_list_send19.Text=tbx_detail.Text;
						break;
					case "20":
						btn_list_send20.Text=tbx_detail.Text;
						break;
					default:
						break;
				}
			}
			// Clearing the index and hiding the panel ends the edit whether or not text was
			// written.
			tbx_index_name="";
			pnl_list_detail.Visible=false;
		}
		/// <summary>
		/// The slot number comes from the sender's name, e.g. "tbx_list_str7" gives "7". The editor
		/// is loaded from the matching btn_list_send text, not from the text box itself.
		/// </summary>
		void Tbx_list_strDoubleClick(object sender, EventArgs e)
		{
			pnl_list_detail.Visible=false;
			TextBox tbx = (TextBox)sender;
			tbx_index_name = tbx.Name.Replace("tbx_list_str","");
			switch(tbx_index_name)
			{
					case "1":
						tbx_detail.Text=btn_list_send1.Text;
						break;
					case "2":
						tbx_detail.Text=btn_list_send2.Text;
						break;
					case "3":
						tbx_detail.Text=btn_list_send3.Text;
						break;
					case "4":
						tbx_detail.Text=btn_list_send4.Text;
						break;
					case "5":
						tbx_detail.Text=btn_list_send5.Text;
						break;
					case "6":
						tbx_detail.Text=btn_list_send6.Text;
						break;
					case "7":
						tbx_detail.Text=btn_list_send7.Text;
						break;
					case "8":
						tbx_detail.Text=btn_list_send8.Text;
						break;
					case "9":
						tbx_detail.Text=btn_list_send9.Text;
						break;
					case "10":
						tbx_detail.Text=btn_list_send10.Text;
						break;
					case "11":
						tbx_detail.Text=btn_list_send11.Text;
						break;
					case "12":
						tbx_detail.Text=btn_list_send12.Text;
						break;
					case "13":
						tbx_detail.Text=btn_list_send13.Text;
						break;
					case "14":
						tbx_detail.Text=btn_list_send14.Text;
						break;
					case "15":
						tbx_detail.Text=btn_list_send15.Text;
						break;
					case "16":
						tbx_detail.Text=btn_list_send16.Text;
						break;
					case "17":
						tbx_detail.Text=btn_list_send17.Text;
						break;
					case "18":
						tbx_detail.Text=btn_list_send18.Text;
						break;
					case "19":
						tbx_detail.Text=btn_list_send19.Text;
						break;
					case "20":
						tbx_detail.Text=btn_list_send20.Text;
						break;
					default:
						break;
			}
			// Places the editor panel 20 pixels left and 3 pixels above the box that opened it.
			pnl_list_detail.Location=new Point(tbx.Location.X-20,tbx.Location.Y-3);
           	pnl_list_detail.Visible=true;
           	tbx_detail.Focus();
           	
		}
		/// <summary>
		/// Enter commits the edit. Esc (27) empties the editor first, so Btn_okClick skips the
		/// write and the edit acts as a cancel.
		/// </summary>
		void Tbx_detailKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				Btn_okClick(null,null);
			}
			else if(e.KeyChar==27)
			{
				tbx_detail.Text="";
				Btn_okClick(null,null);
			}
		}
		/// <summary>
		/// F2 opens the same editor as a double-click, with the same slot lookup and panel
		/// placement.
		/// </summary>
		void Tbx_list_strKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.F2)
			{
				pnl_list_detail.Visible=false;
				TextBox tbx = (TextBox)sender;
				tbx_index_name = tbx.Name.Replace("tbx_list_str","");
				switch(tbx_index_name)
				{
						case "1":
							tbx_detail.Text=btn_list_send1.Text;
							break;
						case "2":
							tbx_detail.Text=btn_list_send2.Text;
							break;
						case "3":
							tbx_detail.Text=btn_list_send3.Text;
							break;
						case "4":
							tbx_detail.Text=btn_list_send4.Text;
							break;
						case "5":
							tbx_detail.Text=btn_list_send5.Text;
							break;
						case "6":
							tbx_detail.Text=btn_list_send6.Text;
							break;
						case "7":
							tbx_detail.Text=btn_list_send7.Text;
							break;
						case "8":
							tbx_detail.Text=btn_list_send8.Text;
							break;
						case "9":
							tbx_detail.Text=btn_list_send9.Text;
							break;
						case "10":
							tbx_detail.Text=btn_list_send10.Text;
							break;
						case "11":
							tbx_detail.Text=btn_list_send11.Text;
							break;
						case "12":
							tbx_detail.Text=btn_list_send12.Text;
							break;
						case "13":
							tbx_detail.Text=btn_list_send13.Text;
							break;
						case "14":
							tbx_detail.Text=btn_list_send14.Text;
							break;
						case "15":
							tbx_detail.Text=btn_list_send15.Text;
							break;
						case "16":
							tbx_detail.Text=btn_list_send16.Text;
							break;
						case "17":
							tbx_detail.Text=btn_list_send17.Text;
							break;
						case "18":
							tbx_detail.Text=btn_list_send18.Text;
							break;
						case "19":
							tbx_detail.Text=btn_list_send19.Text;
							break;
						case "20":
							tbx_detail.Text=btn_list_send20.Text;
							break;
						default:
							break;
				}
				pnl_list_detail.Location=new Point(tbx.Location.X-20,tbx.Location.Y-3);
	           	pnl_list_detail.Visible=true;
	           	tbx_detail.Focus();
			}
		}
		/// <summary>
		/// Moves text gathered in sb into tbx_receive in one batch per tick.
		/// </summary>
		void Timer1Tick(object sender, EventArgs e)
		{
			// Holding the lock across the append and the Remove means text added to sb meanwhile
			// is neither lost nor shown twice.
			lock(sb)
				{
					if(sb.Length>0)
					{
						tbx_receive.Invoke(new MethodInvoker(delegate
						                                       {
						                                       	tbx_receive.AppendText(sb.ToString());
						                                       	// Clearing the undo buffer after each append stops
						                                       	// it from growing with every batch of received text.
						                                       	tbx_receive.ClearUndo();
						                                       }));
						sb.Remove(0,sb.Length);
					}
				}
		}
		void Cbx_check_download_fileCheckedChanged(object sender, EventArgs e)
		{
			if (cbx_check_download_file.Checked) {
				string firmware_path = tbx_firmware_path.Text;
				if (!File.Exists(firmware_path)) {
					cbx_check_download_file.Checked = false;
					return;
				}
				
				string PathName = Path.GetDirectoryName(firmware_path);
                string FilterName = Path.GetFileName(firmware_path);
			}
			else
			{
				
			}
		}

		/// <summary>
	          /// 文件其事件分发处理方法
	          /// </summary>
	    private static void OnProcess(object source, FileSystemEventArgs e)
	    {
	                   if (e.ChangeType == WatcherChangeTypes.Created)
	                   {
	                         // 新建文件事件处理逻辑
	                         OnCreated(source, e);
	                   }
	                   else if (e.ChangeType == WatcherChangeTypes.Changed)
	                   {
	                         // 文件改变事件处理逻辑
	                         OnChanged(source, e);
	                   }
	                   else if (e.ChangeType == WatcherChangeTypes.Deleted)
	                   {
	                         // 文件删除事件处理逻辑
	                         OnDeleted(source, e);
	                   }
	    }
	    
    	/// <summary>
    	/// 文件新建事件
    	/// </summary>
    	/// <param name="source"></param>
    	/// <param name="e"></param>
    	private static void OnCreated(object source, FileSystemEventArgs e)
    	{
       		// Each of these handlers only writes a line to the console.
       		Console.WriteLine("文件新建事件处理逻辑");
    	}

    	/// <summary>
    	///  文件改变事件
    	/// </summary>
    	/// <param name="source"></param>
    	/// <param name="e"></param>
    	private static void OnChanged(object source, FileSystemEventArgs e)
    	{
       		System.Console.WriteLine("文件改变事件处理逻辑");
       		
    	}

    	/// <summary>
    	/// 文件删除事件
    	/// </summary>
    	/// <param name="source"></param>
    	/// <param name="e"></param>
    	private static void OnDeleted(object source, FileSystemEventArgs e
    	)
    	{
       		Console.WriteLine("文件删除事件处理逻辑");
    	}
        /// <summary>
       	/// 文件重命名事件
        /// </summary>
     	/// <param name="source"></param>
    	/// <param name="e"></param>
    	private static void OnRenamed(object source, RenamedEventArgs e
    	)
    	{
       		Console.WriteLine("文件重命名事件处理逻辑");
    	}
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
