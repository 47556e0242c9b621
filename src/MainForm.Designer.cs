using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Management;
using System.Windows.Forms;


namespace ElriRex
{
	public partial class MainForm : Form,IView
	{

		/// <summary>
		/// Designer-generated layout; each list send button's Tag holds its slot number, 1 to 20.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.label4 = new System.Windows.Forms.Label();
			this.clx_baud_rate = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.clx_data_bits = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbx_stop_bits = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.clx_parity = new System.Windows.Forms.ComboBox();
			this.btn_open_sp = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.tbx_send_interval_time = new System.Windows.Forms.TextBox();
			this.cbx_auto_send = new System.Windows.Forms.CheckBox();
			this.btn_clear_receive = new System.Windows.Forms.Button();
			this.tbx_send_msg = new System.Windows.Forms.TextBox();
			this.btn_send_msg = new System.Windows.Forms.Button();
			this.ssp_status = new System.Windows.Forms.StatusStrip();
			this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lbl_reciver_count = new System.Windows.Forms.ToolStripStatusLabel();
			this.lbl_send_count = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statustimer = new System.Windows.Forms.Timer(this.components);
			this.autoSendtimer = new System.Windows.Forms.Timer(this.components);
			this.gbx_ctrl_serial = new System.Windows.Forms.GroupBox();
			this.cbx_check_download_file = new System.Windows.Forms.CheckBox();
			this.btn_backcolor_select = new System.Windows.Forms.Button();
			this.cbx_open_serial_after = new System.Windows.Forms.CheckBox();
			this.btn_font_select = new System.Windows.Forms.Button();
			this.cbx_nowtime = new System.Windows.Forms.CheckBox();
			this.btn_run_mode = new System.Windows.Forms.Button();
			this.cbx_auto_rn = new System.Windows.Forms.CheckBox();
			this.cbx_rec_hex = new System.Windows.Forms.CheckBox();
			this.btn_hide_panel = new System.Windows.Forms.Button();
			this.btn_save_receive = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.btn_download_package = new System.Windows.Forms.Button();
			this.cbx_module_type = new System.Windows.Forms.ComboBox();
			this.btn_download_flash = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.btn_select_firmware = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tbx_firmware_path = new System.Windows.Forms.TextBox();
			this.cbx_erase_flash = new System.Windows.Forms.CheckBox();
			this.clx_dl_baud_rate = new System.Windows.Forms.ComboBox();
			this.cbx_auto_download = new System.Windows.Forms.CheckBox();
			this.cbx_send_hex = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.gbx_config_serial = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.clx_hand_shaking = new System.Windows.Forms.ComboBox();
			this.clx_com_list = new System.Windows.Forms.ComboBox();
			this.gbx_send_serial = new System.Windows.Forms.GroupBox();
			this.cbx_send_file = new System.Windows.Forms.CheckBox();
			this.cbx_add_new_line = new System.Windows.Forms.CheckBox();
			this.tbx_receive = new System.Windows.Forms.TextBox();
			this.gbx_receive = new System.Windows.Forms.GroupBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.linkLabel28 = new System.Windows.Forms.LinkLabel();
			this.pbx_w600 = new System.Windows.Forms.PictureBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pnl_list_detail = new System.Windows.Forms.Panel();
			this.label22 = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.tbx_detail = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menu_DeleteSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_DeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_SaveAll = new System.Windows.Forms.ToolStripMenuItem();
			this.serialtimer = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lbx_SendHistory = new System.Windows.Forms.ListBox();
			this.lbx_DownloadHistory = new System.Windows.Forms.ListBox();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Menu_Delete_Download = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Clear_Download = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Open_Folder_Download = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.linkLabel29 = new System.Windows.Forms.LinkLabel();
			this.pbx_tb01 = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.linkLabel30 = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.linkLabel5 = new System.Windows.Forms.LinkLabel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btn_clean_list = new System.Windows.Forms.Button();
			this.btn_create_list = new System.Windows.Forms.Button();
			this.btn_write_list = new System.Windows.Forms.Button();
			this.Num_More_AutoSend = new System.Windows.Forms.NumericUpDown();
			this.cbx_crcle_send = new System.Windows.Forms.CheckBox();
			this.btn_list_send20 = new System.Windows.Forms.Button();
			this.tbx_list_str20 = new System.Windows.Forms.TextBox();
			this.cbx_hex20 = new System.Windows.Forms.CheckBox();
			this.btn_list_send19 = new System.Windows.Forms.Button();
			this.tbx_list_str19 = new System.Windows.Forms.TextBox();
			this.cbx_hex19 = new System.Windows.Forms.CheckBox();
			this.btn_list_send18 = new System.Windows.Forms.Button();
			this.tbx_list_str18 = new System.Windows.Forms.TextBox();
			this.cbx_hex18 = new System.Windows.Forms.CheckBox();
			this.btn_list_send17 = new System.Windows.Forms.Button();
			this.tbx_list_str17 = new System.Windows.Forms.TextBox();
			this.cbx_hex17 = new System.Windows.Forms.CheckBox();
			this.btn_list_send16 = new System.Windows.Forms.Button();
			this.tbx_list_str16 = new System.Windows.Forms.TextBox();
			this.cbx_hex16 = new System.Windows.Forms.CheckBox();
			this.btn_list_send15 = new System.Windows.Forms.Button();
			this.tbx_list_str15 = new System.Windows.Forms.TextBox();
			this.cbx_hex15 = new System.Windows.Forms.CheckBox();
			this.btn_list_send14 = new System.Windows.Forms.Button();
			this.tbx_list_str14 = new System.Windows.Forms.TextBox();
			this.cbx_hex14 = new System.Windows.Forms.CheckBox();
			this.btn_list_send13 = new System.Windows.Forms.Button();
			this.tbx_list_str13 = new System.Windows.Forms.TextBox();
			this.cbx_hex13 = new System.Windows.Forms.CheckBox();
			this.btn_list_send12 = new System.Windows.Forms.Button();
			this.tbx_list_str12 = new System.Windows.Forms.TextBox();
			this.cbx_hex12 = new System.Windows.Forms.CheckBox();
			this.btn_list_send11 = new System.Windows.Forms.Button();
			this.tbx_list_str11 = new System.Windows.Forms.TextBox();
			this.cbx_hex11 = new System.Windows.Forms.CheckBox();
			this.btn_list_send10 = new System.Windows.Forms.Button();
			this.tbx_list_str10 = new System.Windows.Forms.TextBox();
			this.cbx_hex10 = new System.Windows.Forms.CheckBox();
			this.btn_list_send9 = new System.Windows.Forms.Button();
			this.tbx_list_str9 = new System.Windows.Forms.TextBox();
			this.cbx_hex9 = new System.Windows.Forms.CheckBox();
			this.btn_list_send8 = new System.Windows.Forms.Button();
			this.tbx_list_str8 = new System.Windows.Forms.TextBox();
			this.cbx_hex8 = new System.Windows.Forms.CheckBox();
			this.btn_list_send7 = new System.Windows.Forms.Button();
			this.tbx_list_str7 = new System.Windows.Forms.TextBox();
			this.cbx_hex7 = new System.Windows.Forms.CheckBox();
			this.btn_list_send6 = new System.Windows.Forms.Button();
			this.tbx_list_str6 = new System.Windows.Forms.TextBox();
			this.cbx_hex6 = new System.Windows.Forms.CheckBox();
			this.btn_list_send5 = new System.Windows.Forms.Button();
			this.tbx_list_str5 = new System.Windows.Forms.TextBox();
			this.cbx_hex5 = new System.Windows.Forms.CheckBox();
			this.btn_list_send4 = new System.Windows.Forms.Button();
			this.tbx_list_str4 = new System.Windows.Forms.TextBox();
			this.cbx_hex4 = new System.Windows.Forms.CheckBox();
			this.btn_list_send3 = new System.Windows.Forms.Button();
			this.tbx_list_str3 = new System.Windows.Forms.TextBox();
			this.cbx_hex3 = new System.Windows.Forms.CheckBox();
			this.btn_list_send2 = new System.Windows.Forms.Button();
			this.tbx_list_str2 = new System.Windows.Forms.TextBox();
			this.cbx_hex2 = new System.Windows.Forms.CheckBox();
			this.btn_list_send1 = new System.Windows.Forms.Button();
			this.tbx_list_str1 = new System.Windows.Forms.TextBox();
			this.cbx_hex1 = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.linkLabel4 = new System.Windows.Forms.LinkLabel();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.linkLabel6 = new System.Windows.Forms.LinkLabel();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.linkLabel7 = new System.Windows.Forms.LinkLabel();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.num_crcle_send_count = new System.Windows.Forms.NumericUpDown();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.cbx_script_select = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gbx_send_list = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.gbx_history = new System.Windows.Forms.GroupBox();
			this.dtp_history = new System.Windows.Forms.DateTimePicker();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dtp_download = new System.Windows.Forms.DateTimePicker();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.llb_14 = new System.Windows.Forms.LinkLabel();
			this.llb_26 = new System.Windows.Forms.LinkLabel();
			this.llb_25 = new System.Windows.Forms.LinkLabel();
			this.llb_24 = new System.Windows.Forms.LinkLabel();
			this.llb_23 = new System.Windows.Forms.LinkLabel();
			this.llb_22 = new System.Windows.Forms.LinkLabel();
			this.llb_21 = new System.Windows.Forms.LinkLabel();
			this.llb_20 = new System.Windows.Forms.LinkLabel();
			this.llb_19 = new System.Windows.Forms.LinkLabel();
			this.llb_18 = new System.Windows.Forms.LinkLabel();
			this.llb_17 = new System.Windows.Forms.LinkLabel();
			this.llb_16 = new System.Windows.Forms.LinkLabel();
			this.llb_15 = new System.Windows.Forms.LinkLabel();
			this.llb_13 = new System.Windows.Forms.LinkLabel();
			this.llb_12 = new System.Windows.Forms.LinkLabel();
			this.llb_11 = new System.Windows.Forms.LinkLabel();
			this.llb_10 = new System.Windows.Forms.LinkLabel();
			this.llb_9 = new System.Windows.Forms.LinkLabel();
			this.llb_8 = new System.Windows.Forms.LinkLabel();
			this.llb_7 = new System.Windows.Forms.LinkLabel();
			this.llb_6 = new System.Windows.Forms.LinkLabel();
			this.llb_5 = new System.Windows.Forms.LinkLabel();
			this.llb_4 = new System.Windows.Forms.LinkLabel();
			this.llb_3 = new System.Windows.Forms.LinkLabel();
			this.llb_2 = new System.Windows.Forms.LinkLabel();
			this.llb_1 = new System.Windows.Forms.LinkLabel();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.ssp_status.SuspendLayout();
			this.gbx_ctrl_serial.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.gbx_config_serial.SuspendLayout();
			this.gbx_send_serial.SuspendLayout();
			this.gbx_receive.SuspendLayout();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbx_w600)).BeginInit();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.pnl_list_detail.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbx_tb01)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Num_More_AutoSend)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.groupBox11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.groupBox14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_crcle_send_count)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.gbx_send_list.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.gbx_history.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// clx_baud_rate
			// 
			this.clx_baud_rate.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.clx_baud_rate, "clx_baud_rate");
			this.clx_baud_rate.FormattingEnabled = true;
			this.clx_baud_rate.Name = "clx_baud_rate";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// clx_data_bits
			// 
			this.clx_data_bits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.clx_data_bits, "clx_data_bits");
			this.clx_data_bits.FormattingEnabled = true;
			this.clx_data_bits.Name = "clx_data_bits";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// cbx_stop_bits
			// 
			this.cbx_stop_bits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbx_stop_bits, "cbx_stop_bits");
			this.cbx_stop_bits.FormattingEnabled = true;
			this.cbx_stop_bits.Name = "cbx_stop_bits";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// clx_parity
			// 
			this.clx_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.clx_parity, "clx_parity");
			this.clx_parity.FormattingEnabled = true;
			this.clx_parity.Name = "clx_parity";
			// 
			// btn_open_sp
			// 
			resources.ApplyResources(this.btn_open_sp, "btn_open_sp");
			this.btn_open_sp.Name = "btn_open_sp";
			this.toolTip1.SetToolTip(this.btn_open_sp, resources.GetString("btn_open_sp.ToolTip"));
			this.btn_open_sp.UseVisualStyleBackColor = true;
			this.btn_open_sp.Click += new System.EventHandler(this.openCloseSpbtn_Click);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// tbx_send_interval_time
			// 
			this.tbx_send_interval_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_send_interval_time, "tbx_send_interval_time");
			this.tbx_send_interval_time.Name = "tbx_send_interval_time";
			this.tbx_send_interval_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sendIntervalTimetbx_KeyPress);
			// 
			// cbx_auto_send
			// 
			resources.ApplyResources(this.cbx_auto_send, "cbx_auto_send");
			this.cbx_auto_send.Name = "cbx_auto_send";
			this.toolTip1.SetToolTip(this.cbx_auto_send, resources.GetString("cbx_auto_send.ToolTip"));
			this.cbx_auto_send.UseVisualStyleBackColor = true;
			this.cbx_auto_send.CheckedChanged += new System.EventHandler(this.autoSendcbx_CheckedChanged);
			// 
			// btn_clear_receive
			// 
			resources.ApplyResources(this.btn_clear_receive, "btn_clear_receive");
			this.btn_clear_receive.Name = "btn_clear_receive";
			this.toolTip1.SetToolTip(this.btn_clear_receive, resources.GetString("btn_clear_receive.ToolTip"));
			this.btn_clear_receive.UseVisualStyleBackColor = true;
			this.btn_clear_receive.Click += new System.EventHandler(this.clearReceivebtn_Click);
			// 
			// tbx_send_msg
			// 
			resources.ApplyResources(this.tbx_send_msg, "tbx_send_msg");
			this.tbx_send_msg.BackColor = System.Drawing.SystemColors.Window;
			this.tbx_send_msg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbx_send_msg.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tbx_send_msg.Name = "tbx_send_msg";
			this.tbx_send_msg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sendtbx_KeyPress);
			// 
			// btn_send_msg
			// 
			resources.ApplyResources(this.btn_send_msg, "btn_send_msg");
			this.btn_send_msg.Name = "btn_send_msg";
			this.btn_send_msg.UseVisualStyleBackColor = true;
			this.btn_send_msg.Click += new System.EventHandler(this.sendbtn_Click);
			// 
			// ssp_status
			// 
			this.ssp_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.lbl_status,
									this.toolStripStatusLabel1,
									this.lbl_reciver_count,
									this.lbl_send_count,
									this.statusTimeLabel});
			resources.ApplyResources(this.ssp_status, "ssp_status");
			this.ssp_status.Name = "ssp_status";
			// 
			// lbl_status
			// 
			this.lbl_status.ActiveLinkColor = System.Drawing.SystemColors.ButtonHighlight;
			resources.ApplyResources(this.lbl_status, "lbl_status");
			this.lbl_status.Name = "lbl_status";
			this.lbl_status.Spring = true;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// lbl_reciver_count
			// 
			this.lbl_reciver_count.ActiveLinkColor = System.Drawing.SystemColors.Info;
			this.lbl_reciver_count.Name = "lbl_reciver_count";
			resources.ApplyResources(this.lbl_reciver_count, "lbl_reciver_count");
			this.lbl_reciver_count.Spring = true;
			// 
			// lbl_send_count
			// 
			this.lbl_send_count.Name = "lbl_send_count";
			resources.ApplyResources(this.lbl_send_count, "lbl_send_count");
			this.lbl_send_count.Spring = true;
			// 
			// statusTimeLabel
			// 
			this.statusTimeLabel.Name = "statusTimeLabel";
			resources.ApplyResources(this.statusTimeLabel, "statusTimeLabel");
			// 
			// statustimer
			// 
			this.statustimer.Enabled = true;
			this.statustimer.Interval = 1000;
			this.statustimer.Tick += new System.EventHandler(this.statustimer_Tick);
			// 
			// autoSendtimer
			// 
			this.autoSendtimer.Interval = 1000;
			this.autoSendtimer.Tick += new System.EventHandler(this.autoSendtimer_Tick);
			// 
			// gbx_ctrl_serial
			// 
			resources.ApplyResources(this.gbx_ctrl_serial, "gbx_ctrl_serial");
			this.gbx_ctrl_serial.Controls.Add(this.cbx_check_download_file);
			this.gbx_ctrl_serial.Controls.Add(this.btn_backcolor_select);
			this.gbx_ctrl_serial.Controls.Add(this.cbx_open_serial_after);
			this.gbx_ctrl_serial.Controls.Add(this.btn_font_select);
			this.gbx_ctrl_serial.Controls.Add(this.cbx_nowtime);
			this.gbx_ctrl_serial.Controls.Add(this.btn_run_mode);
			this.gbx_ctrl_serial.Controls.Add(this.cbx_auto_rn);
			this.gbx_ctrl_serial.Controls.Add(this.cbx_rec_hex);
			this.gbx_ctrl_serial.Controls.Add(this.btn_hide_panel);
			this.gbx_ctrl_serial.Controls.Add(this.btn_save_receive);
			this.gbx_ctrl_serial.Controls.Add(this.btn_clear_receive);
			this.gbx_ctrl_serial.Controls.Add(this.btn_open_sp);
			this.gbx_ctrl_serial.Controls.Add(this.groupBox9);
			this.gbx_ctrl_serial.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbx_ctrl_serial.Name = "gbx_ctrl_serial";
			this.gbx_ctrl_serial.TabStop = false;
			// 
			// cbx_check_download_file
			// 
			resources.ApplyResources(this.cbx_check_download_file, "cbx_check_download_file");
			this.cbx_check_download_file.Name = "cbx_check_download_file";
			this.toolTip1.SetToolTip(this.cbx_check_download_file, resources.GetString("cbx_check_download_file.ToolTip"));
			this.cbx_check_download_file.UseVisualStyleBackColor = true;
			this.cbx_check_download_file.CheckedChanged += new System.EventHandler(this.Cbx_check_download_fileCheckedChanged);
			// 
			// btn_backcolor_select
			// 
			resources.ApplyResources(this.btn_backcolor_select, "btn_backcolor_select");
			this.btn_backcolor_select.Name = "btn_backcolor_select";
			this.toolTip1.SetToolTip(this.btn_backcolor_select, resources.GetString("btn_backcolor_select.ToolTip"));
			this.btn_backcolor_select.UseVisualStyleBackColor = true;
			this.btn_backcolor_select.Click += new System.EventHandler(this.Btn_backcolor_selectClick);
			// 
			// cbx_open_serial_after
			// 
			resources.ApplyResources(this.cbx_open_serial_after, "cbx_open_serial_after");
			this.cbx_open_serial_after.Checked = true;
			this.cbx_open_serial_after.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx_open_serial_after.Name = "cbx_open_serial_after";
			this.toolTip1.SetToolTip(this.cbx_open_serial_after, resources.GetString("cbx_open_serial_after.ToolTip"));
			this.cbx_open_serial_after.UseVisualStyleBackColor = true;
			// 
			// btn_font_select
			// 
			resources.ApplyResources(this.btn_font_select, "btn_font_select");
			this.btn_font_select.Name = "btn_font_select";
			this.toolTip1.SetToolTip(this.btn_font_select, resources.GetString("btn_font_select.ToolTip"));
			this.btn_font_select.UseVisualStyleBackColor = true;
			this.btn_font_select.Click += new System.EventHandler(this.Btn_font_selectClick);
			// 
			// cbx_nowtime
			// 
			resources.ApplyResources(this.cbx_nowtime, "cbx_nowtime");
			this.cbx_nowtime.Name = "cbx_nowtime";
			this.toolTip1.SetToolTip(this.cbx_nowtime, resources.GetString("cbx_nowtime.ToolTip"));
			this.cbx_nowtime.UseVisualStyleBackColor = true;
			// 
			// btn_run_mode
			// 
			resources.ApplyResources(this.btn_run_mode, "btn_run_mode");
			this.btn_run_mode.Name = "btn_run_mode";
			this.toolTip1.SetToolTip(this.btn_run_mode, resources.GetString("btn_run_mode.ToolTip"));
			this.btn_run_mode.UseVisualStyleBackColor = true;
			this.btn_run_mode.Click += new System.EventHandler(this.Btn_run_modeClick);
			// 
			// cbx_auto_rn
			// 
			resources.ApplyResources(this.cbx_auto_rn, "cbx_auto_rn");
			this.cbx_auto_rn.Name = "cbx_auto_rn";
			this.toolTip1.SetToolTip(this.cbx_auto_rn, resources.GetString("cbx_auto_rn.ToolTip"));
			this.cbx_auto_rn.UseVisualStyleBackColor = true;
			// 
			// cbx_rec_hex
			// 
			resources.ApplyResources(this.cbx_rec_hex, "cbx_rec_hex");
			this.cbx_rec_hex.Name = "cbx_rec_hex";
			this.toolTip1.SetToolTip(this.cbx_rec_hex, resources.GetString("cbx_rec_hex.ToolTip"));
			this.cbx_rec_hex.UseVisualStyleBackColor = true;
			this.cbx_rec_hex.CheckedChanged += new System.EventHandler(this.Cbx_rechexCheckedChanged);
			// 
			// btn_hide_panel
			// 
			resources.ApplyResources(this.btn_hide_panel, "btn_hide_panel");
			this.btn_hide_panel.Name = "btn_hide_panel";
			this.toolTip1.SetToolTip(this.btn_hide_panel, resources.GetString("btn_hide_panel.ToolTip"));
			this.btn_hide_panel.UseVisualStyleBackColor = true;
			this.btn_hide_panel.Click += new System.EventHandler(this.Btn_hide_panelClick);
			// 
			// btn_save_receive
			// 
			resources.ApplyResources(this.btn_save_receive, "btn_save_receive");
			this.btn_save_receive.Name = "btn_save_receive";
			this.toolTip1.SetToolTip(this.btn_save_receive, resources.GetString("btn_save_receive.ToolTip"));
			this.btn_save_receive.UseVisualStyleBackColor = true;
			this.btn_save_receive.Click += new System.EventHandler(this.Btn_saveReceiveClick);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.btn_download_package);
			this.groupBox9.Controls.Add(this.cbx_module_type);
			this.groupBox9.Controls.Add(this.btn_download_flash);
			this.groupBox9.Controls.Add(this.label18);
			this.groupBox9.Controls.Add(this.btn_select_firmware);
			this.groupBox9.Controls.Add(this.label13);
			this.groupBox9.Controls.Add(this.label12);
			this.groupBox9.Controls.Add(this.tbx_firmware_path);
			this.groupBox9.Controls.Add(this.cbx_erase_flash);
			this.groupBox9.Controls.Add(this.clx_dl_baud_rate);
			this.groupBox9.Controls.Add(this.cbx_auto_download);
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// btn_download_package
			// 
			resources.ApplyResources(this.btn_download_package, "btn_download_package");
			this.btn_download_package.Name = "btn_download_package";
			this.toolTip1.SetToolTip(this.btn_download_package, resources.GetString("btn_download_package.ToolTip"));
			this.btn_download_package.UseVisualStyleBackColor = true;
			this.btn_download_package.Click += new System.EventHandler(this.Btn_download_packageClick);
			// 
			// cbx_module_type
			// 
			this.cbx_module_type.BackColor = System.Drawing.SystemColors.Window;
			this.cbx_module_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbx_module_type, "cbx_module_type");
			this.cbx_module_type.FormattingEnabled = true;
			this.cbx_module_type.Items.AddRange(new object[] {
									resources.GetString("cbx_module_type.Items")});
			this.cbx_module_type.Name = "cbx_module_type";
			this.toolTip1.SetToolTip(this.cbx_module_type, resources.GetString("cbx_module_type.ToolTip"));
			this.cbx_module_type.DropDown += new System.EventHandler(this.Cbx_module_typeDropDown);
			// 
			// btn_download_flash
			// 
			resources.ApplyResources(this.btn_download_flash, "btn_download_flash");
			this.btn_download_flash.Name = "btn_download_flash";
			this.toolTip1.SetToolTip(this.btn_download_flash, resources.GetString("btn_download_flash.ToolTip"));
			this.btn_download_flash.UseVisualStyleBackColor = true;
			this.btn_download_flash.Click += new System.EventHandler(this.Btn_download_flashClick);
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// btn_select_firmware
			// 
			resources.ApplyResources(this.btn_select_firmware, "btn_select_firmware");
			this.btn_select_firmware.Name = "btn_select_firmware";
			this.btn_select_firmware.UseVisualStyleBackColor = true;
			this.btn_select_firmware.Click += new System.EventHandler(this.Btn_select_firmwareClick);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// tbx_firmware_path
			// 
			resources.ApplyResources(this.tbx_firmware_path, "tbx_firmware_path");
			this.tbx_firmware_path.Name = "tbx_firmware_path";
			this.tbx_firmware_path.TextChanged += new System.EventHandler(this.Tbx_firmware_pathTextChanged);
			// 
			// cbx_erase_flash
			// 
			resources.ApplyResources(this.cbx_erase_flash, "cbx_erase_flash");
			this.cbx_erase_flash.Name = "cbx_erase_flash";
			this.toolTip1.SetToolTip(this.cbx_erase_flash, resources.GetString("cbx_erase_flash.ToolTip"));
			this.cbx_erase_flash.UseVisualStyleBackColor = true;
			// 
			// clx_dl_baud_rate
			// 
			this.clx_dl_baud_rate.BackColor = System.Drawing.SystemColors.Window;
			this.clx_dl_baud_rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.clx_dl_baud_rate, "clx_dl_baud_rate");
			this.clx_dl_baud_rate.FormattingEnabled = true;
			this.clx_dl_baud_rate.Items.AddRange(new object[] {
									resources.GetString("clx_dl_baud_rate.Items"),
									resources.GetString("clx_dl_baud_rate.Items1"),
									resources.GetString("clx_dl_baud_rate.Items2"),
									resources.GetString("clx_dl_baud_rate.Items3"),
									resources.GetString("clx_dl_baud_rate.Items4")});
			this.clx_dl_baud_rate.Name = "clx_dl_baud_rate";
			this.toolTip1.SetToolTip(this.clx_dl_baud_rate, resources.GetString("clx_dl_baud_rate.ToolTip"));
			// 
			// cbx_auto_download
			// 
			resources.ApplyResources(this.cbx_auto_download, "cbx_auto_download");
			this.cbx_auto_download.Name = "cbx_auto_download";
			this.toolTip1.SetToolTip(this.cbx_auto_download, resources.GetString("cbx_auto_download.ToolTip"));
			this.cbx_auto_download.UseVisualStyleBackColor = true;
			// 
			// cbx_send_hex
			// 
			resources.ApplyResources(this.cbx_send_hex, "cbx_send_hex");
			this.cbx_send_hex.Name = "cbx_send_hex";
			this.toolTip1.SetToolTip(this.cbx_send_hex, resources.GetString("cbx_send_hex.ToolTip"));
			this.cbx_send_hex.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// gbx_config_serial
			// 
			resources.ApplyResources(this.gbx_config_serial, "gbx_config_serial");
			this.gbx_config_serial.Controls.Add(this.label11);
			this.gbx_config_serial.Controls.Add(this.clx_hand_shaking);
			this.gbx_config_serial.Controls.Add(this.label6);
			this.gbx_config_serial.Controls.Add(this.cbx_stop_bits);
			this.gbx_config_serial.Controls.Add(this.label4);
			this.gbx_config_serial.Controls.Add(this.label7);
			this.gbx_config_serial.Controls.Add(this.clx_data_bits);
			this.gbx_config_serial.Controls.Add(this.clx_parity);
			this.gbx_config_serial.Controls.Add(this.clx_com_list);
			this.gbx_config_serial.Controls.Add(this.clx_baud_rate);
			this.gbx_config_serial.Controls.Add(this.label5);
			this.gbx_config_serial.Controls.Add(this.label3);
			this.gbx_config_serial.Name = "gbx_config_serial";
			this.gbx_config_serial.TabStop = false;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// clx_hand_shaking
			// 
			this.clx_hand_shaking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.clx_hand_shaking, "clx_hand_shaking");
			this.clx_hand_shaking.FormattingEnabled = true;
			this.clx_hand_shaking.Name = "clx_hand_shaking";
			// 
			// clx_com_list
			// 
			this.clx_com_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.clx_com_list.DropDownWidth = 74;
			resources.ApplyResources(this.clx_com_list, "clx_com_list");
			this.clx_com_list.ForeColor = System.Drawing.SystemColors.ControlText;
			this.clx_com_list.FormattingEnabled = true;
			this.clx_com_list.Name = "clx_com_list";
			this.clx_com_list.DropDown += new System.EventHandler(this.ComListCbxDropDown);
			this.clx_com_list.DropDownClosed += new System.EventHandler(this.Clx_com_listSelectedIndexChanged);
			// 
			// gbx_send_serial
			// 
			resources.ApplyResources(this.gbx_send_serial, "gbx_send_serial");
			this.gbx_send_serial.Controls.Add(this.cbx_send_file);
			this.gbx_send_serial.Controls.Add(this.cbx_add_new_line);
			this.gbx_send_serial.Controls.Add(this.cbx_send_hex);
			this.gbx_send_serial.Controls.Add(this.label8);
			this.gbx_send_serial.Controls.Add(this.cbx_auto_send);
			this.gbx_send_serial.Controls.Add(this.tbx_send_msg);
			this.gbx_send_serial.Controls.Add(this.btn_send_msg);
			this.gbx_send_serial.Controls.Add(this.tbx_send_interval_time);
			this.gbx_send_serial.Name = "gbx_send_serial";
			this.gbx_send_serial.TabStop = false;
			// 
			// cbx_send_file
			// 
			resources.ApplyResources(this.cbx_send_file, "cbx_send_file");
			this.cbx_send_file.Name = "cbx_send_file";
			this.toolTip1.SetToolTip(this.cbx_send_file, resources.GetString("cbx_send_file.ToolTip"));
			this.cbx_send_file.UseVisualStyleBackColor = true;
			this.cbx_send_file.CheckedChanged += new System.EventHandler(this.Cbx_send_fileCheckedChanged);
			// 
			// cbx_add_new_line
			// 
			resources.ApplyResources(this.cbx_add_new_line, "cbx_add_new_line");
			this.cbx_add_new_line.Name = "cbx_add_new_line";
			this.toolTip1.SetToolTip(this.cbx_add_new_line, resources.GetString("cbx_add_new_line.ToolTip"));
			this.cbx_add_new_line.UseVisualStyleBackColor = true;
			// 
			// tbx_receive
			// 
			resources.ApplyResources(this.tbx_receive, "tbx_receive");
			this.tbx_receive.BackColor = System.Drawing.SystemColors.Window;
			this.tbx_receive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbx_receive.ForeColor = System.Drawing.SystemColors.WindowText;
			this.tbx_receive.Name = "tbx_receive";
			this.tbx_receive.TabStop = false;
			this.tbx_receive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_receiveKeyDown);
			this.tbx_receive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tbx_receiveKeyUp);
			// 
			// gbx_receive
			// 
			resources.ApplyResources(this.gbx_receive, "gbx_receive");
			this.gbx_receive.Controls.Add(this.tbx_receive);
			this.gbx_receive.Name = "gbx_receive";
			this.gbx_receive.TabStop = false;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.linkLabel28);
			this.groupBox10.Controls.Add(this.pbx_w600);
			resources.ApplyResources(this.groupBox10, "groupBox10");
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox10, resources.GetString("groupBox10.ToolTip"));
			// 
			// linkLabel28
			// 
			resources.ApplyResources(this.linkLabel28, "linkLabel28");
			this.linkLabel28.Name = "linkLabel28";
			this.linkLabel28.TabStop = true;
			this.linkLabel28.Tag = "w600";
			this.linkLabel28.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pbx_w600
			// 
			resources.ApplyResources(this.pbx_w600, "pbx_w600");
			this.pbx_w600.Name = "pbx_w600";
			this.pbx_w600.TabStop = false;
			this.pbx_w600.Tag = "w600";
			this.pbx_w600.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.linkLabel2);
			this.groupBox12.Controls.Add(this.pictureBox6);
			resources.ApplyResources(this.groupBox12, "groupBox12");
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox12, resources.GetString("groupBox12.ToolTip"));
			// 
			// linkLabel2
			// 
			resources.ApplyResources(this.linkLabel2, "linkLabel2");
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Tag = "w601";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox6
			// 
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.TabStop = false;
			this.pictureBox6.Tag = "w601";
			this.pictureBox6.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// pnl_list_detail
			// 
			this.pnl_list_detail.Controls.Add(this.label22);
			this.pnl_list_detail.Controls.Add(this.btn_ok);
			this.pnl_list_detail.Controls.Add(this.tbx_detail);
			resources.ApplyResources(this.pnl_list_detail, "pnl_list_detail");
			this.pnl_list_detail.Name = "pnl_list_detail";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// btn_ok
			// 
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.Btn_okClick);
			// 
			// tbx_detail
			// 
			resources.ApplyResources(this.tbx_detail, "tbx_detail");
			this.tbx_detail.Name = "tbx_detail";
			this.tbx_detail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_detailKeyPress);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menu_DeleteSelect,
									this.menu_DeleteAll,
									this.menu_SaveAll});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// menu_DeleteSelect
			// 
			this.menu_DeleteSelect.Name = "menu_DeleteSelect";
			resources.ApplyResources(this.menu_DeleteSelect, "menu_DeleteSelect");
			this.menu_DeleteSelect.Click += new System.EventHandler(this.Menu_DeleteSelectClick);
			// 
			// menu_DeleteAll
			// 
			this.menu_DeleteAll.Name = "menu_DeleteAll";
			resources.ApplyResources(this.menu_DeleteAll, "menu_DeleteAll");
			this.menu_DeleteAll.Click += new System.EventHandler(this.Menu_DeleteAllClick);
			// 
			// menu_SaveAll
			// 
			this.menu_SaveAll.Name = "menu_SaveAll";
			resources.ApplyResources(this.menu_SaveAll, "menu_SaveAll");
			this.menu_SaveAll.Click += new System.EventHandler(this.Menu_SaveAllClick);
			// 
			// serialtimer
			// 
			this.serialtimer.Enabled = true;
			this.serialtimer.Interval = 200;
			this.serialtimer.Tick += new System.EventHandler(this.SerialtimerTick);
			// 
			// lbx_SendHistory
			// 
			resources.ApplyResources(this.lbx_SendHistory, "lbx_SendHistory");
			this.lbx_SendHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbx_SendHistory.ContextMenuStrip = this.contextMenuStrip1;
			this.lbx_SendHistory.FormattingEnabled = true;
			this.lbx_SendHistory.Name = "lbx_SendHistory";
			this.toolTip1.SetToolTip(this.lbx_SendHistory, resources.GetString("lbx_SendHistory.ToolTip"));
			this.lbx_SendHistory.SelectedIndexChanged += new System.EventHandler(this.Lbx_HistorySelectedIndexChanged);
			this.lbx_SendHistory.DoubleClick += new System.EventHandler(this.Lbx_HistoryDoubleClick);
			// 
			// lbx_DownloadHistory
			// 
			resources.ApplyResources(this.lbx_DownloadHistory, "lbx_DownloadHistory");
			this.lbx_DownloadHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbx_DownloadHistory.ContextMenuStrip = this.contextMenuStrip2;
			this.lbx_DownloadHistory.FormattingEnabled = true;
			this.lbx_DownloadHistory.Name = "lbx_DownloadHistory";
			this.toolTip1.SetToolTip(this.lbx_DownloadHistory, resources.GetString("lbx_DownloadHistory.ToolTip"));
			this.lbx_DownloadHistory.SelectedIndexChanged += new System.EventHandler(this.Lbx_DownloadHistorySelectedIndexChanged);
			this.lbx_DownloadHistory.DoubleClick += new System.EventHandler(this.Lbx_DownloadHistoryDoubleClick);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.Menu_Delete_Download,
									this.Menu_Clear_Download,
									this.Menu_Open_Folder_Download});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
			// 
			// Menu_Delete_Download
			// 
			this.Menu_Delete_Download.Name = "Menu_Delete_Download";
			resources.ApplyResources(this.Menu_Delete_Download, "Menu_Delete_Download");
			this.Menu_Delete_Download.Click += new System.EventHandler(this.Menu_Delete_DownloadClick);
			// 
			// Menu_Clear_Download
			// 
			this.Menu_Clear_Download.Name = "Menu_Clear_Download";
			resources.ApplyResources(this.Menu_Clear_Download, "Menu_Clear_Download");
			this.Menu_Clear_Download.Click += new System.EventHandler(this.Menu_Clear_DownloadClick);
			// 
			// Menu_Open_Folder_Download
			// 
			this.Menu_Open_Folder_Download.Name = "Menu_Open_Folder_Download";
			resources.ApplyResources(this.Menu_Open_Folder_Download, "Menu_Open_Folder_Download");
			this.Menu_Open_Folder_Download.Click += new System.EventHandler(this.Menu_Open_Folder_DownloadClick);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.linkLabel29);
			this.groupBox5.Controls.Add(this.pbx_tb01);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
			// 
			// linkLabel29
			// 
			resources.ApplyResources(this.linkLabel29, "linkLabel29");
			this.linkLabel29.Name = "linkLabel29";
			this.linkLabel29.TabStop = true;
			this.linkLabel29.Tag = "tb01";
			this.linkLabel29.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pbx_tb01
			// 
			resources.ApplyResources(this.pbx_tb01, "pbx_tb01");
			this.pbx_tb01.Name = "pbx_tb01";
			this.pbx_tb01.TabStop = false;
			this.pbx_tb01.Tag = "tb01";
			this.pbx_tb01.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.linkLabel30);
			this.groupBox2.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// linkLabel30
			// 
			resources.ApplyResources(this.linkLabel30, "linkLabel30");
			this.linkLabel30.Name = "linkLabel30";
			this.linkLabel30.TabStop = true;
			this.linkLabel30.Tag = "tw01";
			this.linkLabel30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Tag = "tw01";
			this.pictureBox1.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.linkLabel5);
			this.groupBox3.Controls.Add(this.pictureBox2);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// linkLabel5
			// 
			resources.ApplyResources(this.linkLabel5, "linkLabel5");
			this.linkLabel5.Name = "linkLabel5";
			this.linkLabel5.TabStop = true;
			this.linkLabel5.Tag = "tw02";
			this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Tag = "tw02";
			this.pictureBox2.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// btn_clean_list
			// 
			resources.ApplyResources(this.btn_clean_list, "btn_clean_list");
			this.btn_clean_list.Name = "btn_clean_list";
			this.btn_clean_list.Tag = "";
			this.toolTip1.SetToolTip(this.btn_clean_list, resources.GetString("btn_clean_list.ToolTip"));
			this.btn_clean_list.UseVisualStyleBackColor = true;
			this.btn_clean_list.Click += new System.EventHandler(this.Btn_CleanListClick);
			// 
			// btn_create_list
			// 
			resources.ApplyResources(this.btn_create_list, "btn_create_list");
			this.btn_create_list.Name = "btn_create_list";
			this.btn_create_list.Tag = "";
			this.toolTip1.SetToolTip(this.btn_create_list, resources.GetString("btn_create_list.ToolTip"));
			this.btn_create_list.UseVisualStyleBackColor = true;
			this.btn_create_list.Click += new System.EventHandler(this.Btn_CreateListClick);
			// 
			// btn_write_list
			// 
			resources.ApplyResources(this.btn_write_list, "btn_write_list");
			this.btn_write_list.Name = "btn_write_list";
			this.btn_write_list.Tag = "";
			this.toolTip1.SetToolTip(this.btn_write_list, resources.GetString("btn_write_list.ToolTip"));
			this.btn_write_list.UseVisualStyleBackColor = true;
			this.btn_write_list.Click += new System.EventHandler(this.Btn_WriteListClick);
			// 
			// Num_More_AutoSend
			// 
			resources.ApplyResources(this.Num_More_AutoSend, "Num_More_AutoSend");
			this.Num_More_AutoSend.Maximum = new decimal(new int[] {
									9999,
									0,
									0,
									0});
			this.Num_More_AutoSend.Name = "Num_More_AutoSend";
			this.toolTip1.SetToolTip(this.Num_More_AutoSend, resources.GetString("Num_More_AutoSend.ToolTip"));
			this.Num_More_AutoSend.Value = new decimal(new int[] {
									500,
									0,
									0,
									0});
			// 
			// cbx_crcle_send
			// 
			resources.ApplyResources(this.cbx_crcle_send, "cbx_crcle_send");
			this.cbx_crcle_send.Name = "cbx_crcle_send";
			this.toolTip1.SetToolTip(this.cbx_crcle_send, resources.GetString("cbx_crcle_send.ToolTip"));
			this.cbx_crcle_send.UseVisualStyleBackColor = true;
			this.cbx_crcle_send.CheckedChanged += new System.EventHandler(this.Cbx_crcle_sendCheckedChanged);
			// 
			// btn_list_send20
			// 
			resources.ApplyResources(this.btn_list_send20, "btn_list_send20");
			this.btn_list_send20.Name = "btn_list_send20";
			this.btn_list_send20.Tag = "20";
			this.toolTip1.SetToolTip(this.btn_list_send20, resources.GetString("btn_list_send20.ToolTip"));
			this.btn_list_send20.UseVisualStyleBackColor = true;
			this.btn_list_send20.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str20
			// 
			this.tbx_list_str20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str20, "tbx_list_str20");
			this.tbx_list_str20.Name = "tbx_list_str20";
			this.toolTip1.SetToolTip(this.tbx_list_str20, resources.GetString("tbx_list_str20.ToolTip"));
			this.tbx_list_str20.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex20
			// 
			resources.ApplyResources(this.cbx_hex20, "cbx_hex20");
			this.cbx_hex20.Name = "cbx_hex20";
			this.toolTip1.SetToolTip(this.cbx_hex20, resources.GetString("cbx_hex20.ToolTip"));
			this.cbx_hex20.UseVisualStyleBackColor = true;
			// 
			// btn_list_send19
			// 
			resources.ApplyResources(this.btn_list_send19, "btn_list_send19");
			this.btn_list_send19.Name = "btn_list_send19";
			this.btn_list_send19.Tag = "19";
			this.toolTip1.SetToolTip(this.btn_list_send19, resources.GetString("btn_list_send19.ToolTip"));
			this.btn_list_send19.UseVisualStyleBackColor = true;
			this.btn_list_send19.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str19
			// 
			this.tbx_list_str19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str19, "tbx_list_str19");
			this.tbx_list_str19.Name = "tbx_list_str19";
			this.toolTip1.SetToolTip(this.tbx_list_str19, resources.GetString("tbx_list_str19.ToolTip"));
			this.tbx_list_str19.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str19.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex19
			// 
			resources.ApplyResources(this.cbx_hex19, "cbx_hex19");
			this.cbx_hex19.Name = "cbx_hex19";
			this.toolTip1.SetToolTip(this.cbx_hex19, resources.GetString("cbx_hex19.ToolTip"));
			this.cbx_hex19.UseVisualStyleBackColor = true;
			// 
			// btn_list_send18
			// 
			resources.ApplyResources(this.btn_list_send18, "btn_list_send18");
			this.btn_list_send18.Name = "btn_list_send18";
			this.btn_list_send18.Tag = "18";
			this.toolTip1.SetToolTip(this.btn_list_send18, resources.GetString("btn_list_send18.ToolTip"));
			this.btn_list_send18.UseVisualStyleBackColor = true;
			this.btn_list_send18.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str18
			// 
			this.tbx_list_str18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str18, "tbx_list_str18");
			this.tbx_list_str18.Name = "tbx_list_str18";
			this.toolTip1.SetToolTip(this.tbx_list_str18, resources.GetString("tbx_list_str18.ToolTip"));
			this.tbx_list_str18.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str18.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex18
			// 
			resources.ApplyResources(this.cbx_hex18, "cbx_hex18");
			this.cbx_hex18.Name = "cbx_hex18";
			this.toolTip1.SetToolTip(this.cbx_hex18, resources.GetString("cbx_hex18.ToolTip"));
			this.cbx_hex18.UseVisualStyleBackColor = true;
			// 
			// btn_list_send17
			// 
			resources.ApplyResources(this.btn_list_send17, "btn_list_send17");
			this.btn_list_send17.Name = "btn_list_send17";
			this.btn_list_send17.Tag = "17";
			this.toolTip1.SetToolTip(this.btn_list_send17, resources.GetString("btn_list_send17.ToolTip"));
			this.btn_list_send17.UseVisualStyleBackColor = true;
			this.btn_list_send17.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str17
			// 
			this.tbx_list_str17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str17, "tbx_list_str17");
			this.tbx_list_str17.Name = "tbx_list_str17";
			this.toolTip1.SetToolTip(this.tbx_list_str17, resources.GetString("tbx_list_str17.ToolTip"));
			this.tbx_list_str17.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str17.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex17
			// 
			resources.ApplyResources(this.cbx_hex17, "cbx_hex17");
			this.cbx_hex17.Name = "cbx_hex17";
			this.toolTip1.SetToolTip(this.cbx_hex17, resources.GetString("cbx_hex17.ToolTip"));
			this.cbx_hex17.UseVisualStyleBackColor = true;
			// 
			// btn_list_send16
			// 
			resources.ApplyResources(this.btn_list_send16, "btn_list_send16");
			this.btn_list_send16.Name = "btn_list_send16";
			this.btn_list_send16.Tag = "16";
			this.toolTip1.SetToolTip(this.btn_list_send16, resources.GetString("btn_list_send16.ToolTip"));
			this.btn_list_send16.UseVisualStyleBackColor = true;
			this.btn_list_send16.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str16
			// 
			this.tbx_list_str16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str16, "tbx_list_str16");
			this.tbx_list_str16.Name = "tbx_list_str16";
			this.toolTip1.SetToolTip(this.tbx_list_str16, resources.GetString("tbx_list_str16.ToolTip"));
			this.tbx_list_str16.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex16
			// 
			resources.ApplyResources(this.cbx_hex16, "cbx_hex16");
			this.cbx_hex16.Name = "cbx_hex16";
			this.toolTip1.SetToolTip(this.cbx_hex16, resources.GetString("cbx_hex16.ToolTip"));
			this.cbx_hex16.UseVisualStyleBackColor = true;
			// 
			// btn_list_send15
			// 
			resources.ApplyResources(this.btn_list_send15, "btn_list_send15");
			this.btn_list_send15.Name = "btn_list_send15";
			this.btn_list_send15.Tag = "15";
			this.toolTip1.SetToolTip(this.btn_list_send15, resources.GetString("btn_list_send15.ToolTip"));
			this.btn_list_send15.UseVisualStyleBackColor = true;
			this.btn_list_send15.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str15
			// 
			this.tbx_list_str15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str15, "tbx_list_str15");
			this.tbx_list_str15.Name = "tbx_list_str15";
			this.toolTip1.SetToolTip(this.tbx_list_str15, resources.GetString("tbx_list_str15.ToolTip"));
			this.tbx_list_str15.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex15
			// 
			resources.ApplyResources(this.cbx_hex15, "cbx_hex15");
			this.cbx_hex15.Name = "cbx_hex15";
			this.toolTip1.SetToolTip(this.cbx_hex15, resources.GetString("cbx_hex15.ToolTip"));
			this.cbx_hex15.UseVisualStyleBackColor = true;
			// 
			// btn_list_send14
			// 
			resources.ApplyResources(this.btn_list_send14, "btn_list_send14");
			this.btn_list_send14.Name = "btn_list_send14";
			this.btn_list_send14.Tag = "14";
			this.toolTip1.SetToolTip(this.btn_list_send14, resources.GetString("btn_list_send14.ToolTip"));
			this.btn_list_send14.UseVisualStyleBackColor = true;
			this.btn_list_send14.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str14
			// 
			this.tbx_list_str14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str14, "tbx_list_str14");
			this.tbx_list_str14.Name = "tbx_list_str14";
			this.toolTip1.SetToolTip(this.tbx_list_str14, resources.GetString("tbx_list_str14.ToolTip"));
			this.tbx_list_str14.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex14
			// 
			resources.ApplyResources(this.cbx_hex14, "cbx_hex14");
			this.cbx_hex14.Name = "cbx_hex14";
			this.toolTip1.SetToolTip(this.cbx_hex14, resources.GetString("cbx_hex14.ToolTip"));
			this.cbx_hex14.UseVisualStyleBackColor = true;
			// 
			// btn_list_send13
			// 
			resources.ApplyResources(this.btn_list_send13, "btn_list_send13");
			this.btn_list_send13.Name = "btn_list_send13";
			this.btn_list_send13.Tag = "13";
			this.toolTip1.SetToolTip(this.btn_list_send13, resources.GetString("btn_list_send13.ToolTip"));
			this.btn_list_send13.UseVisualStyleBackColor = true;
			this.btn_list_send13.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str13
			// 
			this.tbx_list_str13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str13, "tbx_list_str13");
			this.tbx_list_str13.Name = "tbx_list_str13";
			this.toolTip1.SetToolTip(this.tbx_list_str13, resources.GetString("tbx_list_str13.ToolTip"));
			this.tbx_list_str13.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex13
			// 
			resources.ApplyResources(this.cbx_hex13, "cbx_hex13");
			this.cbx_hex13.Name = "cbx_hex13";
			this.toolTip1.SetToolTip(this.cbx_hex13, resources.GetString("cbx_hex13.ToolTip"));
			this.cbx_hex13.UseVisualStyleBackColor = true;
			// 
			// btn_list_send12
			// 
			resources.ApplyResources(this.btn_list_send12, "btn_list_send12");
			this.btn_list_send12.Name = "btn_list_send12";
			this.btn_list_send12.Tag = "12";
			this.toolTip1.SetToolTip(this.btn_list_send12, resources.GetString("btn_list_send12.ToolTip"));
			this.btn_list_send12.UseVisualStyleBackColor = true;
			this.btn_list_send12.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str12
			// 
			this.tbx_list_str12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str12, "tbx_list_str12");
			this.tbx_list_str12.Name = "tbx_list_str12";
			this.toolTip1.SetToolTip(this.tbx_list_str12, resources.GetString("tbx_list_str12.ToolTip"));
			this.tbx_list_str12.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex12
			// 
			resources.ApplyResources(this.cbx_hex12, "cbx_hex12");
			this.cbx_hex12.Name = "cbx_hex12";
			this.toolTip1.SetToolTip(this.cbx_hex12, resources.GetString("cbx_hex12.ToolTip"));
			this.cbx_hex12.UseVisualStyleBackColor = true;
			// 
			// btn_list_send11
			// 
			resources.ApplyResources(this.btn_list_send11, "btn_list_send11");
			this.btn_list_send11.Name = "btn_list_send11";
			this.btn_list_send11.Tag = "11";
			this.toolTip1.SetToolTip(this.btn_list_send11, resources.GetString("btn_list_send11.ToolTip"));
			this.btn_list_send11.UseVisualStyleBackColor = true;
			this.btn_list_send11.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str11
			// 
			this.tbx_list_str11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str11, "tbx_list_str11");
			this.tbx_list_str11.Name = "tbx_list_str11";
			this.toolTip1.SetToolTip(this.tbx_list_str11, resources.GetString("tbx_list_str11.ToolTip"));
			this.tbx_list_str11.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex11
			// 
			resources.ApplyResources(this.cbx_hex11, "cbx_hex11");
			this.cbx_hex11.Name = "cbx_hex11";
			this.toolTip1.SetToolTip(this.cbx_hex11, resources.GetString("cbx_hex11.ToolTip"));
			this.cbx_hex11.UseVisualStyleBackColor = true;
			// 
			// btn_list_send10
			// 
			resources.ApplyResources(this.btn_list_send10, "btn_list_send10");
			this.btn_list_send10.Name = "btn_list_send10";
			this.btn_list_send10.Tag = "10";
			this.toolTip1.SetToolTip(this.btn_list_send10, resources.GetString("btn_list_send10.ToolTip"));
			this.btn_list_send10.UseVisualStyleBackColor = true;
			this.btn_list_send10.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str10
			// 
			this.tbx_list_str10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str10, "tbx_list_str10");
			this.tbx_list_str10.Name = "tbx_list_str10";
			this.toolTip1.SetToolTip(this.tbx_list_str10, resources.GetString("tbx_list_str10.ToolTip"));
			this.tbx_list_str10.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex10
			// 
			resources.ApplyResources(this.cbx_hex10, "cbx_hex10");
			this.cbx_hex10.Name = "cbx_hex10";
			this.toolTip1.SetToolTip(this.cbx_hex10, resources.GetString("cbx_hex10.ToolTip"));
			this.cbx_hex10.UseVisualStyleBackColor = true;
			// 
			// btn_list_send9
			// 
			resources.ApplyResources(this.btn_list_send9, "btn_list_send9");
			this.btn_list_send9.Name = "btn_list_send9";
			this.btn_list_send9.Tag = "9";
			this.toolTip1.SetToolTip(this.btn_list_send9, resources.GetString("btn_list_send9.ToolTip"));
			this.btn_list_send9.UseVisualStyleBackColor = true;
			this.btn_list_send9.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str9
			// 
			this.tbx_list_str9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str9, "tbx_list_str9");
			this.tbx_list_str9.Name = "tbx_list_str9";
			this.toolTip1.SetToolTip(this.tbx_list_str9, resources.GetString("tbx_list_str9.ToolTip"));
			this.tbx_list_str9.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex9
			// 
			resources.ApplyResources(this.cbx_hex9, "cbx_hex9");
			this.cbx_hex9.Name = "cbx_hex9";
			this.toolTip1.SetToolTip(this.cbx_hex9, resources.GetString("cbx_hex9.ToolTip"));
			this.cbx_hex9.UseVisualStyleBackColor = true;
			// 
			// btn_list_send8
			// 
			resources.ApplyResources(this.btn_list_send8, "btn_list_send8");
			this.btn_list_send8.Name = "btn_list_send8";
			this.btn_list_send8.Tag = "8";
			this.toolTip1.SetToolTip(this.btn_list_send8, resources.GetString("btn_list_send8.ToolTip"));
			this.btn_list_send8.UseVisualStyleBackColor = true;
			this.btn_list_send8.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str8
			// 
			this.tbx_list_str8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str8, "tbx_list_str8");
			this.tbx_list_str8.Name = "tbx_list_str8";
			this.toolTip1.SetToolTip(this.tbx_list_str8, resources.GetString("tbx_list_str8.ToolTip"));
			this.tbx_list_str8.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex8
			// 
			resources.ApplyResources(this.cbx_hex8, "cbx_hex8");
			this.cbx_hex8.Name = "cbx_hex8";
			this.toolTip1.SetToolTip(this.cbx_hex8, resources.GetString("cbx_hex8.ToolTip"));
			this.cbx_hex8.UseVisualStyleBackColor = true;
			// 
			// btn_list_send7
			// 
			resources.ApplyResources(this.btn_list_send7, "btn_list_send7");
			this.btn_list_send7.Name = "btn_list_send7";
			this.btn_list_send7.Tag = "7";
			this.toolTip1.SetToolTip(this.btn_list_send7, resources.GetString("btn_list_send7.ToolTip"));
			this.btn_list_send7.UseVisualStyleBackColor = true;
			this.btn_list_send7.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str7
			// 
			this.tbx_list_str7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str7, "tbx_list_str7");
			this.tbx_list_str7.Name = "tbx_list_str7";
			this.toolTip1.SetToolTip(this.tbx_list_str7, resources.GetString("tbx_list_str7.ToolTip"));
			this.tbx_list_str7.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex7
			// 
			resources.ApplyResources(this.cbx_hex7, "cbx_hex7");
			this.cbx_hex7.Name = "cbx_hex7";
			this.toolTip1.SetToolTip(this.cbx_hex7, resources.GetString("cbx_hex7.ToolTip"));
			this.cbx_hex7.UseVisualStyleBackColor = true;
			// 
			// btn_list_send6
			// 
			resources.ApplyResources(this.btn_list_send6, "btn_list_send6");
			this.btn_list_send6.Name = "btn_list_send6";
			this.btn_list_send6.Tag = "6";
			this.toolTip1.SetToolTip(this.btn_list_send6, resources.GetString("btn_list_send6.ToolTip"));
			this.btn_list_send6.UseVisualStyleBackColor = true;
			this.btn_list_send6.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str6
			// 
			this.tbx_list_str6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str6, "tbx_list_str6");
			this.tbx_list_str6.Name = "tbx_list_str6";
			this.toolTip1.SetToolTip(this.tbx_list_str6, resources.GetString("tbx_list_str6.ToolTip"));
			this.tbx_list_str6.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex6
			// 
			resources.ApplyResources(this.cbx_hex6, "cbx_hex6");
			this.cbx_hex6.Name = "cbx_hex6";
			this.toolTip1.SetToolTip(this.cbx_hex6, resources.GetString("cbx_hex6.ToolTip"));
			this.cbx_hex6.UseVisualStyleBackColor = true;
			// 
			// btn_list_send5
			// 
			resources.ApplyResources(this.btn_list_send5, "btn_list_send5");
			this.btn_list_send5.Name = "btn_list_send5";
			this.btn_list_send5.Tag = "5";
			this.toolTip1.SetToolTip(this.btn_list_send5, resources.GetString("btn_list_send5.ToolTip"));
			this.btn_list_send5.UseVisualStyleBackColor = true;
			this.btn_list_send5.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str5
			// 
			this.tbx_list_str5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str5, "tbx_list_str5");
			this.tbx_list_str5.Name = "tbx_list_str5";
			this.toolTip1.SetToolTip(this.tbx_list_str5, resources.GetString("tbx_list_str5.ToolTip"));
			this.tbx_list_str5.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex5
			// 
			resources.ApplyResources(this.cbx_hex5, "cbx_hex5");
			this.cbx_hex5.Name = "cbx_hex5";
			this.toolTip1.SetToolTip(this.cbx_hex5, resources.GetString("cbx_hex5.ToolTip"));
			this.cbx_hex5.UseVisualStyleBackColor = true;
			// 
			// btn_list_send4
			// 
			resources.ApplyResources(this.btn_list_send4, "btn_list_send4");
			this.btn_list_send4.Name = "btn_list_send4";
			this.btn_list_send4.Tag = "4";
			this.toolTip1.SetToolTip(this.btn_list_send4, resources.GetString("btn_list_send4.ToolTip"));
			this.btn_list_send4.UseVisualStyleBackColor = true;
			this.btn_list_send4.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str4
			// 
			this.tbx_list_str4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str4, "tbx_list_str4");
			this.tbx_list_str4.Name = "tbx_list_str4";
			this.toolTip1.SetToolTip(this.tbx_list_str4, resources.GetString("tbx_list_str4.ToolTip"));
			this.tbx_list_str4.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex4
			// 
			resources.ApplyResources(this.cbx_hex4, "cbx_hex4");
			this.cbx_hex4.Name = "cbx_hex4";
			this.toolTip1.SetToolTip(this.cbx_hex4, resources.GetString("cbx_hex4.ToolTip"));
			this.cbx_hex4.UseVisualStyleBackColor = true;
			// 
			// btn_list_send3
			// 
			resources.ApplyResources(this.btn_list_send3, "btn_list_send3");
			this.btn_list_send3.Name = "btn_list_send3";
			this.btn_list_send3.Tag = "3";
			this.toolTip1.SetToolTip(this.btn_list_send3, resources.GetString("btn_list_send3.ToolTip"));
			this.btn_list_send3.UseVisualStyleBackColor = true;
			this.btn_list_send3.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str3
			// 
			this.tbx_list_str3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str3, "tbx_list_str3");
			this.tbx_list_str3.Name = "tbx_list_str3";
			this.toolTip1.SetToolTip(this.tbx_list_str3, resources.GetString("tbx_list_str3.ToolTip"));
			this.tbx_list_str3.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex3
			// 
			resources.ApplyResources(this.cbx_hex3, "cbx_hex3");
			this.cbx_hex3.Name = "cbx_hex3";
			this.toolTip1.SetToolTip(this.cbx_hex3, resources.GetString("cbx_hex3.ToolTip"));
			this.cbx_hex3.UseVisualStyleBackColor = true;
			// 
			// btn_list_send2
			// 
			resources.ApplyResources(this.btn_list_send2, "btn_list_send2");
			this.btn_list_send2.Name = "btn_list_send2";
			this.btn_list_send2.Tag = "2";
			this.toolTip1.SetToolTip(this.btn_list_send2, resources.GetString("btn_list_send2.ToolTip"));
			this.btn_list_send2.UseVisualStyleBackColor = true;
			this.btn_list_send2.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str2
			// 
			this.tbx_list_str2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str2, "tbx_list_str2");
			this.tbx_list_str2.Name = "tbx_list_str2";
			this.toolTip1.SetToolTip(this.tbx_list_str2, resources.GetString("tbx_list_str2.ToolTip"));
			this.tbx_list_str2.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex2
			// 
			resources.ApplyResources(this.cbx_hex2, "cbx_hex2");
			this.cbx_hex2.Name = "cbx_hex2";
			this.toolTip1.SetToolTip(this.cbx_hex2, resources.GetString("cbx_hex2.ToolTip"));
			this.cbx_hex2.UseVisualStyleBackColor = true;
			// 
			// btn_list_send1
			// 
			resources.ApplyResources(this.btn_list_send1, "btn_list_send1");
			this.btn_list_send1.Name = "btn_list_send1";
			this.btn_list_send1.Tag = "1";
			this.toolTip1.SetToolTip(this.btn_list_send1, resources.GetString("btn_list_send1.ToolTip"));
			this.btn_list_send1.UseVisualStyleBackColor = true;
			this.btn_list_send1.Click += new System.EventHandler(this.Btn_List_SendClick);
			// 
			// tbx_list_str1
			// 
			this.tbx_list_str1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbx_list_str1, "tbx_list_str1");
			this.tbx_list_str1.Name = "tbx_list_str1";
			this.toolTip1.SetToolTip(this.tbx_list_str1, resources.GetString("tbx_list_str1.ToolTip"));
			this.tbx_list_str1.DoubleClick += new System.EventHandler(this.Tbx_list_strDoubleClick);
			this.tbx_list_str1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tbx_list_strKeyDown);
			this.tbx_list_str1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tbx_list_KeyPress);
			// 
			// cbx_hex1
			// 
			resources.ApplyResources(this.cbx_hex1, "cbx_hex1");
			this.cbx_hex1.Name = "cbx_hex1";
			this.toolTip1.SetToolTip(this.cbx_hex1, resources.GetString("cbx_hex1.ToolTip"));
			this.cbx_hex1.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.linkLabel1);
			this.groupBox6.Controls.Add(this.pictureBox4);
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Tag = "tw03";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Tag = "tw03";
			this.pictureBox4.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.linkLabel3);
			this.groupBox11.Controls.Add(this.pictureBox5);
			resources.ApplyResources(this.groupBox11, "groupBox11");
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox11, resources.GetString("groupBox11.ToolTip"));
			// 
			// linkLabel3
			// 
			resources.ApplyResources(this.linkLabel3, "linkLabel3");
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Tag = "tw07";
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox5
			// 
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Tag = "tw07";
			this.pictureBox5.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.linkLabel4);
			this.groupBox13.Controls.Add(this.pictureBox7);
			resources.ApplyResources(this.groupBox13, "groupBox13");
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox13, resources.GetString("groupBox13.ToolTip"));
			// 
			// linkLabel4
			// 
			resources.ApplyResources(this.linkLabel4, "linkLabel4");
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Tag = "tb02";
			this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox7
			// 
			resources.ApplyResources(this.pictureBox7, "pictureBox7");
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.TabStop = false;
			this.pictureBox7.Tag = "tb02";
			this.pictureBox7.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.linkLabel6);
			this.groupBox4.Controls.Add(this.pictureBox3);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
			// 
			// linkLabel6
			// 
			resources.ApplyResources(this.linkLabel6, "linkLabel6");
			this.linkLabel6.Name = "linkLabel6";
			this.linkLabel6.TabStop = true;
			this.linkLabel6.Tag = "w800";
			this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Tag = "w800";
			this.pictureBox3.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.linkLabel7);
			this.groupBox14.Controls.Add(this.pictureBox8);
			resources.ApplyResources(this.groupBox14, "groupBox14");
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox14, resources.GetString("groupBox14.ToolTip"));
			// 
			// linkLabel7
			// 
			resources.ApplyResources(this.linkLabel7, "linkLabel7");
			this.linkLabel7.Name = "linkLabel7";
			this.linkLabel7.TabStop = true;
			this.linkLabel7.Tag = "tb08";
			this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Llbl_taobaoLinkClicked);
			// 
			// pictureBox8
			// 
			resources.ApplyResources(this.pictureBox8, "pictureBox8");
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.TabStop = false;
			this.pictureBox8.Tag = "tb08";
			this.pictureBox8.DoubleClick += new System.EventHandler(this.Pbx_w600DoubleClick);
			// 
			// num_crcle_send_count
			// 
			resources.ApplyResources(this.num_crcle_send_count, "num_crcle_send_count");
			this.num_crcle_send_count.Maximum = new decimal(new int[] {
									99999999,
									0,
									0,
									0});
			this.num_crcle_send_count.Name = "num_crcle_send_count";
			this.toolTip1.SetToolTip(this.num_crcle_send_count, resources.GetString("num_crcle_send_count.ToolTip"));
			this.num_crcle_send_count.Value = new decimal(new int[] {
									9999,
									0,
									0,
									0});
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox8);
			this.tabPage1.Controls.Add(this.gbx_send_list);
			this.tabPage1.Controls.Add(this.groupBox7);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Controls.Add(this.cbx_script_select);
			this.groupBox8.Controls.Add(this.label1);
			this.groupBox8.Controls.Add(this.btn_clean_list);
			this.groupBox8.Controls.Add(this.btn_create_list);
			this.groupBox8.Controls.Add(this.btn_write_list);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// cbx_script_select
			// 
			resources.ApplyResources(this.cbx_script_select, "cbx_script_select");
			this.cbx_script_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbx_script_select.FormattingEnabled = true;
			this.cbx_script_select.Name = "cbx_script_select";
			this.cbx_script_select.DropDown += new System.EventHandler(this.Cbx_script_selectDropDown);
			this.cbx_script_select.SelectionChangeCommitted += new System.EventHandler(this.Cbx_script_selectSelectionChangeCommitted);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// gbx_send_list
			// 
			resources.ApplyResources(this.gbx_send_list, "gbx_send_list");
			this.gbx_send_list.Controls.Add(this.pnl_list_detail);
			this.gbx_send_list.Controls.Add(this.label10);
			this.gbx_send_list.Controls.Add(this.label9);
			this.gbx_send_list.Controls.Add(this.label2);
			this.gbx_send_list.Controls.Add(this.btn_list_send20);
			this.gbx_send_list.Controls.Add(this.tbx_list_str20);
			this.gbx_send_list.Controls.Add(this.cbx_hex20);
			this.gbx_send_list.Controls.Add(this.btn_list_send19);
			this.gbx_send_list.Controls.Add(this.tbx_list_str19);
			this.gbx_send_list.Controls.Add(this.cbx_hex19);
			this.gbx_send_list.Controls.Add(this.btn_list_send18);
			this.gbx_send_list.Controls.Add(this.tbx_list_str18);
			this.gbx_send_list.Controls.Add(this.cbx_hex18);
			this.gbx_send_list.Controls.Add(this.btn_list_send17);
			this.gbx_send_list.Controls.Add(this.tbx_list_str17);
			this.gbx_send_list.Controls.Add(this.cbx_hex17);
			this.gbx_send_list.Controls.Add(this.btn_list_send16);
			this.gbx_send_list.Controls.Add(this.tbx_list_str16);
			this.gbx_send_list.Controls.Add(this.cbx_hex16);
			this.gbx_send_list.Controls.Add(this.btn_list_send15);
			this.gbx_send_list.Controls.Add(this.tbx_list_str15);
			this.gbx_send_list.Controls.Add(this.cbx_hex15);
			this.gbx_send_list.Controls.Add(this.btn_list_send14);
			this.gbx_send_list.Controls.Add(this.tbx_list_str14);
			this.gbx_send_list.Controls.Add(this.cbx_hex14);
			this.gbx_send_list.Controls.Add(this.btn_list_send13);
			this.gbx_send_list.Controls.Add(this.tbx_list_str13);
			this.gbx_send_list.Controls.Add(this.cbx_hex13);
			this.gbx_send_list.Controls.Add(this.btn_list_send12);
			this.gbx_send_list.Controls.Add(this.tbx_list_str12);
			this.gbx_send_list.Controls.Add(this.cbx_hex12);
			this.gbx_send_list.Controls.Add(this.btn_list_send11);
			this.gbx_send_list.Controls.Add(this.tbx_list_str11);
			this.gbx_send_list.Controls.Add(this.cbx_hex11);
			this.gbx_send_list.Controls.Add(this.btn_list_send10);
			this.gbx_send_list.Controls.Add(this.tbx_list_str10);
			this.gbx_send_list.Controls.Add(this.cbx_hex10);
			this.gbx_send_list.Controls.Add(this.btn_list_send9);
			this.gbx_send_list.Controls.Add(this.tbx_list_str9);
			this.gbx_send_list.Controls.Add(this.cbx_hex9);
			this.gbx_send_list.Controls.Add(this.btn_list_send8);
			this.gbx_send_list.Controls.Add(this.tbx_list_str8);
			this.gbx_send_list.Controls.Add(this.cbx_hex8);
			this.gbx_send_list.Controls.Add(this.btn_list_send7);
			this.gbx_send_list.Controls.Add(this.tbx_list_str7);
			this.gbx_send_list.Controls.Add(this.cbx_hex7);
			this.gbx_send_list.Controls.Add(this.btn_list_send6);
			this.gbx_send_list.Controls.Add(this.tbx_list_str6);
			this.gbx_send_list.Controls.Add(this.cbx_hex6);
			this.gbx_send_list.Controls.Add(this.btn_list_send5);
			this.gbx_send_list.Controls.Add(this.tbx_list_str5);
			this.gbx_send_list.Controls.Add(this.cbx_hex5);
			this.gbx_send_list.Controls.Add(this.btn_list_send4);
			this.gbx_send_list.Controls.Add(this.tbx_list_str4);
			this.gbx_send_list.Controls.Add(this.cbx_hex4);
			this.gbx_send_list.Controls.Add(this.btn_list_send3);
			this.gbx_send_list.Controls.Add(this.tbx_list_str3);
			this.gbx_send_list.Controls.Add(this.cbx_hex3);
			this.gbx_send_list.Controls.Add(this.btn_list_send2);
			this.gbx_send_list.Controls.Add(this.tbx_list_str2);
			this.gbx_send_list.Controls.Add(this.cbx_hex2);
			this.gbx_send_list.Controls.Add(this.btn_list_send1);
			this.gbx_send_list.Controls.Add(this.tbx_list_str1);
			this.gbx_send_list.Controls.Add(this.cbx_hex1);
			this.gbx_send_list.Name = "gbx_send_list";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox7
			// 
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Controls.Add(this.label14);
			this.groupBox7.Controls.Add(this.num_crcle_send_count);
			this.groupBox7.Controls.Add(this.label20);
			this.groupBox7.Controls.Add(this.label19);
			this.groupBox7.Controls.Add(this.Num_More_AutoSend);
			this.groupBox7.Controls.Add(this.cbx_crcle_send);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gbx_history);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// gbx_history
			// 
			resources.ApplyResources(this.gbx_history, "gbx_history");
			this.gbx_history.Controls.Add(this.dtp_history);
			this.gbx_history.Controls.Add(this.lbx_SendHistory);
			this.gbx_history.Name = "gbx_history";
			this.gbx_history.TabStop = false;
			// 
			// dtp_history
			// 
			resources.ApplyResources(this.dtp_history, "dtp_history");
			this.dtp_history.Name = "dtp_history";
			this.dtp_history.ValueChanged += new System.EventHandler(this.Dtp_historyValueChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.dtp_download);
			this.groupBox1.Controls.Add(this.lbx_DownloadHistory);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// dtp_download
			// 
			resources.ApplyResources(this.dtp_download, "dtp_download");
			this.dtp_download.Name = "dtp_download";
			this.dtp_download.ValueChanged += new System.EventHandler(this.Dtp_downloadValueChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.panel1);
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.groupBox14);
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.groupBox12);
			this.panel1.Controls.Add(this.groupBox10);
			this.panel1.Controls.Add(this.groupBox13);
			this.panel1.Controls.Add(this.groupBox5);
			this.panel1.Controls.Add(this.groupBox11);
			this.panel1.Controls.Add(this.groupBox6);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Name = "panel1";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.panel2);
			resources.ApplyResources(this.tabPage5, "tabPage5");
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.llb_14);
			this.panel2.Controls.Add(this.llb_26);
			this.panel2.Controls.Add(this.llb_25);
			this.panel2.Controls.Add(this.llb_24);
			this.panel2.Controls.Add(this.llb_23);
			this.panel2.Controls.Add(this.llb_22);
			this.panel2.Controls.Add(this.llb_21);
			this.panel2.Controls.Add(this.llb_20);
			this.panel2.Controls.Add(this.llb_19);
			this.panel2.Controls.Add(this.llb_18);
			this.panel2.Controls.Add(this.llb_17);
			this.panel2.Controls.Add(this.llb_16);
			this.panel2.Controls.Add(this.llb_15);
			this.panel2.Controls.Add(this.llb_13);
			this.panel2.Controls.Add(this.llb_12);
			this.panel2.Controls.Add(this.llb_11);
			this.panel2.Controls.Add(this.llb_10);
			this.panel2.Controls.Add(this.llb_9);
			this.panel2.Controls.Add(this.llb_8);
			this.panel2.Controls.Add(this.llb_7);
			this.panel2.Controls.Add(this.llb_6);
			this.panel2.Controls.Add(this.llb_5);
			this.panel2.Controls.Add(this.llb_4);
			this.panel2.Controls.Add(this.llb_3);
			this.panel2.Controls.Add(this.llb_2);
			this.panel2.Controls.Add(this.llb_1);
			this.panel2.Name = "panel2";
			// 
			// llb_14
			// 
			resources.ApplyResources(this.llb_14, "llb_14");
			this.llb_14.Name = "llb_14";
			this.llb_14.TabStop = true;
			this.llb_14.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_26
			// 
			resources.ApplyResources(this.llb_26, "llb_26");
			this.llb_26.Name = "llb_26";
			this.llb_26.TabStop = true;
			this.llb_26.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_25
			// 
			resources.ApplyResources(this.llb_25, "llb_25");
			this.llb_25.Name = "llb_25";
			this.llb_25.TabStop = true;
			this.llb_25.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_24
			// 
			resources.ApplyResources(this.llb_24, "llb_24");
			this.llb_24.Name = "llb_24";
			this.llb_24.TabStop = true;
			this.llb_24.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_23
			// 
			resources.ApplyResources(this.llb_23, "llb_23");
			this.llb_23.Name = "llb_23";
			this.llb_23.TabStop = true;
			this.llb_23.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_22
			// 
			resources.ApplyResources(this.llb_22, "llb_22");
			this.llb_22.Name = "llb_22";
			this.llb_22.TabStop = true;
			this.llb_22.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_21
			// 
			resources.ApplyResources(this.llb_21, "llb_21");
			this.llb_21.Name = "llb_21";
			this.llb_21.TabStop = true;
			this.llb_21.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_20
			// 
			resources.ApplyResources(this.llb_20, "llb_20");
			this.llb_20.Name = "llb_20";
			this.llb_20.TabStop = true;
			this.llb_20.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_19
			// 
			resources.ApplyResources(this.llb_19, "llb_19");
			this.llb_19.Name = "llb_19";
			this.llb_19.TabStop = true;
			this.llb_19.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_18
			// 
			resources.ApplyResources(this.llb_18, "llb_18");
			this.llb_18.Name = "llb_18";
			this.llb_18.TabStop = true;
			this.llb_18.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_17
			// 
			resources.ApplyResources(this.llb_17, "llb_17");
			this.llb_17.Name = "llb_17";
			this.llb_17.TabStop = true;
			this.llb_17.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_16
			// 
			resources.ApplyResources(this.llb_16, "llb_16");
			this.llb_16.Name = "llb_16";
			this.llb_16.TabStop = true;
			this.llb_16.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_15
			// 
			resources.ApplyResources(this.llb_15, "llb_15");
			this.llb_15.Name = "llb_15";
			this.llb_15.TabStop = true;
			this.llb_15.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_13
			// 
			resources.ApplyResources(this.llb_13, "llb_13");
			this.llb_13.Name = "llb_13";
			this.llb_13.TabStop = true;
			this.llb_13.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_12
			// 
			resources.ApplyResources(this.llb_12, "llb_12");
			this.llb_12.Name = "llb_12";
			this.llb_12.TabStop = true;
			this.llb_12.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_11
			// 
			resources.ApplyResources(this.llb_11, "llb_11");
			this.llb_11.Name = "llb_11";
			this.llb_11.TabStop = true;
			this.llb_11.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_10
			// 
			resources.ApplyResources(this.llb_10, "llb_10");
			this.llb_10.Name = "llb_10";
			this.llb_10.TabStop = true;
			this.llb_10.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_9
			// 
			resources.ApplyResources(this.llb_9, "llb_9");
			this.llb_9.Name = "llb_9";
			this.llb_9.TabStop = true;
			this.llb_9.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_8
			// 
			resources.ApplyResources(this.llb_8, "llb_8");
			this.llb_8.Name = "llb_8";
			this.llb_8.TabStop = true;
			this.llb_8.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_7
			// 
			resources.ApplyResources(this.llb_7, "llb_7");
			this.llb_7.Name = "llb_7";
			this.llb_7.TabStop = true;
			this.llb_7.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_6
			// 
			resources.ApplyResources(this.llb_6, "llb_6");
			this.llb_6.Name = "llb_6";
			this.llb_6.TabStop = true;
			this.llb_6.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_5
			// 
			resources.ApplyResources(this.llb_5, "llb_5");
			this.llb_5.Name = "llb_5";
			this.llb_5.TabStop = true;
			this.llb_5.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_4
			// 
			resources.ApplyResources(this.llb_4, "llb_4");
			this.llb_4.Name = "llb_4";
			this.llb_4.TabStop = true;
			this.llb_4.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_3
			// 
			resources.ApplyResources(this.llb_3, "llb_3");
			this.llb_3.Name = "llb_3";
			this.llb_3.TabStop = true;
			this.llb_3.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_2
			// 
			resources.ApplyResources(this.llb_2, "llb_2");
			this.llb_2.Name = "llb_2";
			this.llb_2.TabStop = true;
			this.llb_2.Click += new System.EventHandler(this.Llb_Click);
			// 
			// llb_1
			// 
			resources.ApplyResources(this.llb_1, "llb_1");
			this.llb_1.Name = "llb_1";
			this.llb_1.TabStop = true;
			this.llb_1.Click += new System.EventHandler(this.Llb_Click);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.Timer2Tick);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.gbx_ctrl_serial);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.gbx_send_serial);
			this.Controls.Add(this.gbx_config_serial);
			this.Controls.Add(this.ssp_status);
			this.Controls.Add(this.gbx_receive);
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.ssp_status.ResumeLayout(false);
			this.ssp_status.PerformLayout();
			this.gbx_ctrl_serial.ResumeLayout(false);
			this.gbx_ctrl_serial.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.gbx_config_serial.ResumeLayout(false);
			this.gbx_config_serial.PerformLayout();
			this.gbx_send_serial.ResumeLayout(false);
			this.gbx_send_serial.PerformLayout();
			this.gbx_receive.ResumeLayout(false);
			this.gbx_receive.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbx_w600)).EndInit();
			this.groupBox12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.pnl_list_detail.ResumeLayout(false);
			this.pnl_list_detail.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbx_tb01)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Num_More_AutoSend)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.groupBox13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.groupBox14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_crcle_send_count)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.gbx_send_list.ResumeLayout(false);
			this.gbx_send_list.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.gbx_history.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
