/*
 * Main window of a serial-port tool: it loads and saves its settings, sizes itself to the screen
 * and reacts to port-open results. The constructor fills the baud, data-bit, stop-bit, parity,
 * handshaking and port lists through InitializeCOMCombox, then sizes the form from the logical
 * screen resolution read by the GDI helpers. cfg_init must run after that, because it restores
 * list selections by index from serial_tool.cfg. When the file is absent it creates it with
 * defaults, and when it cannot be loaded it renames it to a timestamped backup and restarts.
 * OpenComEvent can be raised off the UI thread, so it moves itself onto that thread and then
 * switches the controls between the closed and open states.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Globalization;
using System.Resources;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace ElriRex
{
	public partial class MainForm : Form, IView
	{
        /// <summary>
        /// Both paths sit in the application base directory, so the settings file lives next to the
        /// executable rather than in a per-user folder.
        /// </summary>
        string cfgpath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "serial_tool.cfg";
        string languagefilepath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "en.txt";
        /// <summary>
        /// Running byte totals, held as long so they keep counting past int's 2,147,483,647 limit.
        /// </summary>
        private long sendBytesCount = 0;
        private long receiveBytesCount = 0;
		
        /// <summary>
        /// Send and download history lists; InitializeCOMCombox empties SendHistory again during
        /// construction.
        /// </summary>
        private List<string> SendHistory = new List<string>();
        private List<string> DownloadHistory = new List<string>();

        private W600Controller w600_controller = new W600Controller();

        private Thread flash_thread_1 = null;

        private bool is_real_close = true;
        private bool is_need_open_sp = false;

        private Thread online_thread = null;
        private Thread update_thread_1 = null;

        private Thread send_file_thread = null;

        private int new_width=0;
        private int new_height=0;
        private int min_width = 0; 
        private int min_height = 0;

        private bool is_need_save_cfg = true;

        private bool show_product_info = true;
        private bool show_online_info = true;

        string windows_title_info = "示例串口调试助手";

        private StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Pre-sized for 4096 bytes so early appends do not reallocate; the list still grows past
        /// that when more arrives.
        /// </summary>
        private List<byte> recv_buffer = new List<byte>(4096);
        private List<String> com_list = new List<String>();

        private int serial_check_time = 0;
        private int crcle_status = 0;
        private int send_crcle_count = 0;

        private int GAIN_ADDR = 0x2D28;
        private int TITLE_ADDR = 0x2D80;
        private int FIRMWARE_ADDR = 0x2DE8;

        private string tbx_index_name = "";

        private IController controller;
		/// <summary>
		/// Starts as an empty array rather than null, so its Length can be read and it can be
		/// looped over before anything is assigned.
		/// </summary>
		string[] spec_assert_str = new string[0];
        string[] last_ArrayComPortsNames;

        /// <summary>
        /// Control fields; the list-send area has rows numbered 1 to 20, each made of a hex
        /// CheckBox, a TextBox and a send Button.
        /// </summary>
        private CheckBox cbx_check_download_file;
        private NumericUpDown num_crcle_send_count;
        private Label label14;
        private PictureBox pictureBox8;
        private LinkLabel linkLabel7;
        private GroupBox groupBox14;
        private PictureBox pictureBox3;
        private LinkLabel linkLabel6;
        private GroupBox groupBox4;
        private LinkLabel linkLabel5;
        private PictureBox pictureBox4;
        private LinkLabel linkLabel1;
        private GroupBox groupBox6;
        private PictureBox pictureBox5;
        private LinkLabel linkLabel3;
        private GroupBox groupBox11;
        private PictureBox pictureBox6;
        private LinkLabel linkLabel2;
        private GroupBox groupBox12;
        private PictureBox pictureBox7;
        private LinkLabel linkLabel4;
        private GroupBox groupBox13;
        private System.Windows.Forms.Timer timer1;
        private TextBox tbx_detail;
        private Button btn_ok;
        private Label label22;
        private Panel pnl_list_detail;
        private CheckBox cbx_send_file;
        private Button btn_download_package;
        private Button btn_backcolor_select;
        private CheckBox cbx_open_serial_after;
        private FontDialog fontDialog1;
        private Button btn_font_select;
        private Panel panel2;
        private System.Windows.Forms.Timer timer2;
        private LinkLabel linkLabel30;
        private LinkLabel linkLabel29;
        private LinkLabel linkLabel28;
        private PictureBox pbx_w600;
        private GroupBox groupBox10;
        private ToolStripMenuItem Menu_Open_Folder_Download;
        private ToolStripMenuItem Menu_Clear_Download;
        private ToolStripMenuItem Menu_Delete_Download;
        private ContextMenuStrip contextMenuStrip2;
        private Panel panel1;
        private GroupBox groupBox9;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private CheckBox cbx_crcle_send;
        private NumericUpDown Num_More_AutoSend;
        private Label label19;
        private Label label20;
        private Label label18;
        private PictureBox pbx_tb01;
        private GroupBox groupBox5;
        private LinkLabel llb_1;
        private LinkLabel llb_2;
        private LinkLabel llb_3;
        private LinkLabel llb_4;
        private LinkLabel llb_5;
        private LinkLabel llb_6;
        private LinkLabel llb_7;
        private LinkLabel llb_8;
        private LinkLabel llb_9;
        private LinkLabel llb_10;
        private LinkLabel llb_11;
        private LinkLabel llb_12;
        private LinkLabel llb_13;
        private LinkLabel llb_15;
        private LinkLabel llb_16;
        private LinkLabel llb_17;
        private LinkLabel llb_18;
        private LinkLabel llb_19;
        private LinkLabel llb_20;
        private LinkLabel llb_21;
        private LinkLabel llb_22;
        private LinkLabel llb_23;
        private LinkLabel llb_24;
        private LinkLabel llb_25;
        private LinkLabel llb_26;
        private LinkLabel llb_14;
        private PictureBox pictureBox1;
        private GroupBox groupBox2;
        private PictureBox pictureBox2;
        private GroupBox groupBox3;
        private ListBox lbx_DownloadHistory;
        private DateTimePicker dtp_download;
        private GroupBox groupBox1;
        private TabPage tabPage5;
        private TabPage tabPage4;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private TabControl tabControl1;
        private ComboBox cbx_module_type;
        private Label label13;
        private CheckBox cbx_erase_flash;
        private CheckBox cbx_auto_download;
        private Button btn_create_list;
        private ComboBox clx_dl_baud_rate;
        private Button btn_download_flash;
        private Button btn_select_firmware;
        private Label label12;
        private TextBox tbx_firmware_path;
        private DateTimePicker dtp_history;
        private Label label1;
        private ComboBox cbx_script_select;
        private CheckBox cbx_nowtime;
        private Button btn_run_mode;
        private ToolTip toolTip1;
        private System.Windows.Forms.Timer serialtimer;
        private ToolStripMenuItem menu_SaveAll;
        private Button btn_write_list;
        private Button btn_clean_list;
        private ToolStripMenuItem menu_DeleteAll;
        private ToolStripMenuItem menu_DeleteSelect;
        private ContextMenuStrip contextMenuStrip1;
        private ListBox lbx_SendHistory;
        private GroupBox gbx_history;
        private CheckBox cbx_auto_rn;
        private ComboBox clx_hand_shaking;
        private Label label11;
        private Label label2;
        private Label label9;
        private Label label10;
        private CheckBox cbx_hex16;
        private TextBox tbx_list_str16;
        private Button btn_list_send16;
        private CheckBox cbx_hex17;
        private TextBox tbx_list_str17;
        private Button btn_list_send17;
        private CheckBox cbx_hex18;
        private TextBox tbx_list_str18;
        private Button btn_list_send18;
        private CheckBox cbx_hex19;
        private TextBox tbx_list_str19;
        private Button btn_list_send19;
        private CheckBox cbx_hex20;
        private TextBox tbx_list_str20;
        private Button btn_list_send20;
        private CheckBox cbx_hex1;
        private TextBox tbx_list_str1;
        private Button btn_list_send1;
        private CheckBox cbx_hex2;
        private TextBox tbx_list_str2;
        private Button btn_list_send2;
        private CheckBox cbx_hex3;
        private TextBox tbx_list_str3;
        private Button btn_list_send3;
        private CheckBox cbx_hex4;
        private TextBox tbx_list_str4;
        private Button btn_list_send4;
        private CheckBox cbx_hex5;
        private TextBox tbx_list_str5;
        private Button btn_list_send5;
        private CheckBox cbx_hex6;
        private TextBox tbx_list_str6;
        private Button btn_list_send6;
        private CheckBox cbx_hex7;
        private TextBox tbx_list_str7;
        private Button btn_list_send7;
        private CheckBox cbx_hex8;
        private TextBox tbx_list_str8;
        private Button btn_list_send8;
        private CheckBox cbx_hex9;
        private TextBox tbx_list_str9;
        private Button btn_list_send9;
        private CheckBox cbx_hex10;
        private TextBox tbx_list_str10;
        private Button btn_list_send10;
        private CheckBox cbx_hex11;
        private TextBox tbx_list_str11;
        private Button btn_list_send11;
        private CheckBox cbx_hex12;
        private TextBox tbx_list_str12;
        private Button btn_list_send12;
        private CheckBox cbx_hex13;
        private TextBox tbx_list_str13;
        private Button btn_list_send13;
        private CheckBox cbx_hex14;
        private TextBox tbx_list_str14;
        private Button btn_list_send14;
        private CheckBox cbx_hex15;
        private TextBox tbx_list_str15;
        private Button btn_list_send15;
        private Panel gbx_send_list;
        private CheckBox cbx_send_hex;
        private CheckBox cbx_add_new_line;
        private CheckBox cbx_rec_hex;
        private GroupBox gbx_send_serial;
        private GroupBox gbx_config_serial;
        private Button btn_save_receive;
        private Button btn_hide_panel;
        private GroupBox gbx_ctrl_serial;
        private ComboBox clx_com_list;
        private Label label3;
        private Label label4;
        private ComboBox clx_baud_rate;
        private Label label5;
        private ComboBox clx_data_bits;
        private Label label6;
        private ComboBox cbx_stop_bits;
        private Label label7;
        private ComboBox clx_parity;
        private Button btn_open_sp;
        private GroupBox gbx_receive;
        private Button btn_clear_receive;
        private TextBox tbx_receive;
        private TextBox tbx_send_msg;
        private Button btn_send_msg;
        private StatusStrip ssp_status;
        private ToolStripStatusLabel lbl_status;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lbl_reciver_count;
        private ToolStripStatusLabel statusTimeLabel;
        private System.Windows.Forms.Timer statustimer;
        private ToolStripStatusLabel lbl_send_count;
        private CheckBox cbx_auto_send;
        private Label label8;
        private TextBox tbx_send_interval_time;
        private System.Windows.Forms.Timer autoSendtimer;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Win32 imports used by the static screen properties. Each property opens the whole-screen
        /// DC with GetDC(IntPtr.Zero) and releases it before returning, so no handle is held
        /// between calls.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr GetDC(IntPtr ptr);
        [DllImport("GDI32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
        /// <summary>
        /// Index values passed to GetDeviceCaps: HORZRES and VERTRES give the logical,
        /// scaling-adjusted size in pixels, DESKTOPHORZRES and DESKTOPVERTRES give the physical
        /// size, and LOGPIXELSX and LOGPIXELSY give dots per inch.
        /// </summary>
        private const int HORZRES = 8;
        private const int VERTRES = 10;
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;
        private const int DESKTOPVERTRES = 117;  //返回物理桌面垂直分辨率
        private const int DESKTOPHORZRES = 118;  //返回物理桌面水平分辨率

        /// <summary>
        /// Logical resolution of the whole screen, not the taskbar-free work area. With 150%
        /// scaling on a 3840-pixel-wide display, Width reads 2560, the same figure as in the ScaleX
        /// example.
        /// </summary>
        public static Size WorkingArea
        {
            get
            {
                //创建一个和桌面兼容的设备上下文 
                IntPtr hdc = MainForm.GetDC(IntPtr.Zero);
                //给定设备上下文和参数标识相关的信息 
                Size s = new Size();
                s.Width = MainForm.GetDeviceCaps(hdc, HORZRES);
                s.Height = MainForm.GetDeviceCaps(hdc, VERTRES);
                //释放设备上下文环境（DC）供其他应用程序使用 
                MainForm.ReleaseDC(IntPtr.Zero, hdc);
                return s;
            }
        }

        //物理桌面DPI 
        public static int DpiX
        {
            // Logical dots per inch along X, which is 96 at 100% scaling.
            get
            {
                IntPtr hdc = MainForm.GetDC(IntPtr.Zero);
                int v = MainForm.GetDeviceCaps(hdc, LOGPIXELSX);
                MainForm.ReleaseDC(IntPtr.Zero, hdc);
                return v;
            }
        }
        //物理桌面DPI 
        public static int DpiY
        {
            // Same reading as DpiX, for the vertical axis.
            get
            {
                IntPtr hdc = MainForm.GetDC(IntPtr.Zero);
                int v = MainForm.GetDeviceCaps(hdc, LOGPIXELSY);
                MainForm.ReleaseDC(IntPtr.Zero, hdc);
                return v;
            }
        }
        /// <summary>
        /// Physical screen size in pixels, unaffected by scaling; it is the numerator in ScaleX and
        /// ScaleY.
        /// </summary>
        public static Size DESKTOP
        {
            get
            {
                IntPtr hdc = MainForm.GetDC(IntPtr.Zero);
                Size s = new Size();
                s.Width = MainForm.GetDeviceCaps(hdc, DESKTOPHORZRES);
                s.Height = MainForm.GetDeviceCaps(hdc, DESKTOPVERTRES);
                MainForm.ReleaseDC(IntPtr.Zero, hdc);
                return s;
            }
        }
        public static float ScaleX
        {
            get
            {
                IntPtr hdc = MainForm.GetDC(IntPtr.Zero);//获得DC主句柄
                //DESKTOPHORZRES 返回物理桌面的水平分辨率
                //HORZRES 返回逻辑桌面的水平分辨率
                // The scale is physical width divided by logical width. For example, 3840 / 2560 =
                // 1.5, and it is 1.0 when no scaling applies.
                float wScale = (float)MainForm.GetDeviceCaps(hdc, DESKTOPHORZRES) / MainForm.GetDeviceCaps(hdc, HORZRES);
                MainForm.ReleaseDC(IntPtr.Zero, hdc);
                return wScale;
            }
        }
        /// <summary>
        /// Vertical counterpart of ScaleX, for example 2160 / 1440 = 1.5.
        /// </summary>
        public static float ScaleY
        {
            get
            {
                IntPtr hdc = MainForm.GetDC(IntPtr.Zero);
                //DESKTOPVERTRES返回物理桌面垂直分辨率          
                float hScale = ((float)MainForm.GetDeviceCaps(hdc, DESKTOPVERTRES) / MainForm.GetDeviceCaps(hdc, VERTRES));
                MainForm.ReleaseDC(IntPtr.Zero, hdc);
                return hScale;
            }
        }

        /// <summary>
        /// Only the exact string "0" counts as false. "1", an empty string, "false" and null all
        /// return true, so a hand-edited flag with any other value switches its option on.
        /// </summary>
        private static bool IsTrue(string str)
        {
            if (str == "0")
                return false;
            return true;
        }

        /// <summary>
        /// Loads serial_tool.cfg into the controls, or creates the file when it is absent. It
        /// relies on InitializeCOMCombox having filled the combo boxes: with empty lists, the fixed
        /// SelectedIndex values below would throw and send the load to the backup path.
        /// </summary>
        public void cfg_init()
        {
            // serial_tool.cfg is opened through a file map, so the settings below are read from and
            // saved to that file (OpenExeConfiguration would use the exe's own .config under Mono).
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", cfgpath);
            // When the file does not exist yet, this still returns an empty configuration, and the
            // Save in the first branch creates the file at cfgpath.
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = cfgpath }, ConfigurationUserLevel.None);
            // Missing file: the full default key set is written, but none of it is applied to
            // controls here, so they keep the values InitializeCOMCombox chose.
            if (!File.Exists(cfgpath))
            {
                try
                {
                    config.AppSettings.Settings.Add("super_panel_open", "0");
                    config.AppSettings.Settings.Add("super_history_open", "0");
                    config.AppSettings.Settings.Add("super_rechex_checked", "1");
                    config.AppSettings.Settings.Add("super_recrn_checked", "0");
                    config.AppSettings.Settings.Add("super_sendhex_checked", "1");
                    config.AppSettings.Settings.Add("super_addrn_checked", "0");
                    config.AppSettings.Settings.Add("super_text_send", "1");
                    config.AppSettings.Settings.Add("super_firmware_path", "");
                    config.AppSettings.Settings.Add("super_num_time1", "500");
                    config.AppSettings.Settings.Add("super_num_time2", "500");
                    // The serial keys hold list indexes, not values. Rate 4 is 57600, and databits
                    // 4 lies outside 0..1, so the next load falls back to index 1, which is 8
                    // bits.
                    config.AppSettings.Settings.Add("super_rate", "4");
                    config.AppSettings.Settings.Add("super_parity", "0");
                    config.AppSettings.Settings.Add("super_databits", "4");
                    config.AppSettings.Settings.Add("super_stopbit", "0");
                    config.AppSettings.Settings.Add("super_handshaking", "0");
                    config.AppSettings.Settings.Add("show_product_info", "1");
                    config.AppSettings.Settings.Add("show_online_info", "1");
                    config.AppSettings.Settings.Add("windows_title_info", this.windows_title_info);
                    config.AppSettings.Settings.Add("txt_font_size", "10");
                    config.AppSettings.Settings.Add("txt_font_name", "宋体");
                    config.AppSettings.Settings.Add("txt_font_style", "Regular");
                    config.AppSettings.Settings.Add("txt_font_fore_color", "Black");//Window默认文本颜色
                    config.AppSettings.Settings.Add("txt_font_back_color", "White");//Window默认背景颜色
                    config.Save(ConfigurationSaveMode.Minimal);
                }
                catch (Exception e)
                {
                    // A failed first write shows a message and ends the UI thread's message loop
                    // through ExitThread; cfg_init itself still returns normally.
                    MessageBox.Show("配置文件添加出错 ！");
                    System.Windows.Forms.Application.ExitThread();
                }
            }
            else
            {
                try
                {
                    //字段不存在时，可通过config.AppSettings.Settings[key]空引用异常，自行添加字段
                    string super_panel_open = config.AppSettings.Settings["super_panel_open"].Value;
                    string super_history_open = config.AppSettings.Settings["super_history_open"].Value;
                    string super_rechex_checked = config.AppSettings.Settings["super_rechex_checked"].Value;
                    string super_recrn_checked = config.AppSettings.Settings["super_recrn_checked"].Value;
                    string super_sendhex_checked = config.AppSettings.Settings["super_sendhex_checked"].Value;
                    string super_addrn_checked = config.AppSettings.Settings["super_addrn_checked"].Value;
                    // The flags are applied at once: IsTrue maps "0" to unchecked and anything
                    // else to checked.
                    cbx_rec_hex.Checked = IsTrue(super_rechex_checked);
                    cbx_auto_rn.Checked = IsTrue(super_recrn_checked);
                    cbx_send_hex.Checked = IsTrue(super_sendhex_checked);
                    cbx_add_new_line.Checked = IsTrue(super_addrn_checked);
                    string super_text_send = config.AppSettings.Settings["super_text_send"].Value;
                    tbx_send_msg.Text = super_text_send;
                    // super_num_time2 must exist because it is read, but only super_num_time1
                    // reaches a control.
                    string super_num_time1= config.AppSettings.Settings["super_num_time1"].Value;
                    string super_num_time2 = config.AppSettings.Settings["super_num_time2"].Value;
                    tbx_send_interval_time.Text = super_num_time1;

                    string super_rate = config.AppSettings.Settings["super_rate"].Value;
                    string super_databits = config.AppSettings.Settings["super_databits"].Value;
                    string super_stopbit = config.AppSettings.Settings["super_stopbit"].Value;
                    string super_parity = config.AppSettings.Settings["super_parity"].Value;
                    string super_handshaking = config.AppSettings.Settings["super_handshaking"].Value;
                    string super_firmware_path = config.AppSettings.Settings["super_firmware_path"].Value;

                    // Convert.ToInt16 throws on text that is not a number or lies outside
                    // -32768..32767, which also lands in the outer catch. A negative number parses
                    // and then fails the range check.
                    int baud_rate = Convert.ToInt16(super_rate);
                    // Any index of the list built by InitializeCOMCombox is accepted from the file.
                    // Anything else selects index 6, which is 115200. The default file stores "4",
                    // which is 57600.
                    if(baud_rate>=0 && baud_rate < clx_baud_rate.Items.Count)
                        clx_baud_rate.SelectedIndex = baud_rate;
                    else
                        clx_baud_rate.SelectedIndex = 6;
                    
                    // Index 0 is 7 bits and index 1 is 8 bits; any other stored number selects 8.
                    int data_bits = Convert.ToInt16(super_databits);
                    if (data_bits >= 0 && data_bits <= 1)
                        clx_data_bits.SelectedIndex = data_bits;
                    else
                        clx_data_bits.SelectedIndex = 1;

                    // Index 0 is One, 1 is OnePointFive and 2 is Two; an out-of-range value means
                    // One.
                    int data_stop = Convert.ToInt16(super_stopbit);
                    if (data_stop >= 0 && data_stop <= 2)
                        cbx_stop_bits.SelectedIndex = data_stop;
                    else
                        cbx_stop_bits.SelectedIndex = 0;

                    // The list order is None, Even, Mark, Odd, Space, so a stored 3 is Odd, not
                    // the SerialPort Parity enum value 3, which is Mark. Any value outside 0..4
                    // gives None.
                    int data_par = Convert.ToInt16(super_parity);
                    if (data_par >= 0 && data_par <= 4)
                        clx_parity.SelectedIndex = data_par;
                    else
                        clx_parity.SelectedIndex = 0;


                    // Indexes 0..3 follow the list None, XOnXOff, RequestToSend,
                    // RequestToSendXOnXOff, which is also the Handshake enum order.
                    int data_hand = Convert.ToInt16(super_handshaking);
                    if (data_hand >= 0 && data_hand <= 3)
                        clx_hand_shaking.SelectedIndex = data_hand;
                    else
                        clx_hand_shaking.SelectedIndex = 0;

                    // A stored "0" calls the hide-panel click handler directly, with null sender
                    // and arguments; any other value leaves the panel as it is.
                    if (super_panel_open == "0")
                    {
                        this.Btn_hide_panelClick(null, null);
                    }

                    // Keys added after the first file layout are read one at a time. A missing one
                    // is added with its default instead of sending the whole file to the
                    // backup-and-restart path. The final save writes the additions.
                    try
                    {
                        // Each optional read sits in its own try, so one missing key does not skip
                        // the reads after it.
                        show_product_info = IsTrue(config.AppSettings.Settings["show_product_info"].Value);
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("show_product_info", "1");
                        show_product_info = true;
                    }
                    try
                    {
                        show_online_info = IsTrue(config.AppSettings.Settings["show_online_info"].Value);
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("show_online_info", "1");
                        show_online_info = true;
                    }
                    try
                    {
                        windows_title_info = config.AppSettings.Settings["windows_title_info"].Value;
                        // When the stored title contains the default name and differs from the
                        // form's current Text, it is rebuilt with the running ProductVersion and
                        // written back to the setting. A title without that name is kept
                        // unchanged.
                        if (windows_title_info.IndexOf("示例串口调试助手") != -1 && windows_title_info != this.Text)
                        {
                            windows_title_info = "示例串口调试助手 V" + Application.ProductVersion + "    更多信息可访问：https://www.serial-helper.example";
                            config.AppSettings.Settings["windows_title_info"].Value = windows_title_info;
                        }
                    }
                    catch (Exception e)
                    {
                        // A missing key is stored with the field's current value, which at this
                        // point is still the initial default title.
                        config.AppSettings.Settings.Add("windows_title_info", windows_title_info);
                    }
                    // Each font value starts at the default that is used when its key is missing;
                    // in that case the catch adds the key with the same default.
                    float font_size = 10;
                    try
                    {
                        font_size = (float)Convert.ToDouble(config.AppSettings.Settings["txt_font_size"].Value);
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("txt_font_size","10");
                    }
                    string font_name = "宋体";
                    try
                    {
                        font_name = config.AppSettings.Settings["txt_font_name"].Value;
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("txt_font_name", "宋体");
                    }
                    string font_style = "Regular";
                    try
                    {
                        font_style = config.AppSettings.Settings["txt_font_style"].Value;
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("txt_font_style", "Regular");
                    }
                    string font_fore_color = "Black";
                    try
                    {
                        font_fore_color = config.AppSettings.Settings["txt_font_fore_color"].Value;
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("txt_font_fore_color", "Black");
                    }
                    string font_back_color = "White";
                    try
                    {
                        font_back_color = config.AppSettings.Settings["txt_font_back_color"].Value;
                    }
                    catch (Exception e)
                    {
                        config.AppSettings.Settings.Add("txt_font_back_color", "White");
                    }
                    // Enum.Parse needs a FontStyle name such as Regular, Bold or "Bold, Italic".
                    // An unknown name throws, as does a font family that is not installed, and
                    // either one sends the whole load to the outer catch.
                    FontStyle style = (FontStyle)Enum.Parse(typeof(FontStyle), font_style);
                    tbx_receive.Font = new Font(new FontFamily(font_name), font_size, style);
                    // FromHtml accepts known colour names such as Black as well as #RRGGBB
                    // strings.
                    tbx_receive.ForeColor = ColorTranslator.FromHtml(font_fore_color);
                    tbx_receive.BackColor = ColorTranslator.FromHtml(font_back_color);
                    tbx_firmware_path.Text = super_firmware_path;
                    // Full mode writes the whole file back, with the keys added or changed above,
                    // such as defaults for missing optional keys or a refreshed title. (Mono's
                    // Modified mode would write an unchanged appSettings section as empty.)
                    config.Save(ConfigurationSaveMode.Full);

                }
                catch (Exception e)
                {
                    // Any exception above ends here. The file is renamed to
                    // serial_tool.cfg_<yyyyMMddHHmmss>.bak, so the next cfg_init call finds no
                    // file at cfgpath and the defaults branch writes a fresh one.
                    string time = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    File.Move(cfgpath, cfgpath + "_" + time + ".bak");
                    // This flag is cleared just before the restart; no other shown line changes
                    // it.
                    is_need_save_cfg = false;
                    String str = "配置文件出错！\r\n 原有配置文件已另存为"+cfgpath+"_"+ time + ".bak";
                    MessageBox.Show(str);
                    // Restart shuts the application down and starts a new instance, so control
                    // values set earlier in this try do not carry over.
                    Application.Restart();
                }
            }
        }

        public MainForm()
		{
            // Replaces the UI culture with the neutral culture for its two-letter code, so zh-CN
            // becomes zh, before InitializeComponent runs.
            String pre_language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(pre_language);
            InitializeComponent();
            // Fills the option lists that cfg_init later indexes into.
            InitializeCOMCombox();
            // The "hh" pattern is the 12-hour clock, so 14:05 shows as 02:05 with no AM/PM marker.
            statusTimeLabel.Text = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
            lbl_send_count.Text = "Sent: 0";
            lbl_reciver_count.Text = "Received: 0";
            // Index 3 opens the fourth tab page.
            tabControl1.SelectedIndex = 3;
            Size max = WorkingArea;
            // Width is 47% of the logical screen width with a floor of 750: 1920 gives 902, while
            // 1366 gives 642, which is raised to 750. Height is 83% with no floor, so 1080 gives
            // 896; integer division truncates both.
            new_width = (max.Width * 47 / 100) > 750 ? (max.Width * 47 / 100) : 750;
            new_height = max.Height * 83 / 100;
            this.Width = new_width;
            this.Height = new_height;
        }

        public void SetController(IController controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// The item order is the contract with cfg_init, which saves and restores indexes.
        /// Inserting a baud rate in the middle shifts every stored index after it.
        /// </summary>
        private void InitializeCOMCombox()
        {
            // Baud rates are added as ints, so Items holds boxed integers while Text holds their
            // string form.
            clx_baud_rate.Items.Add(4800);
            clx_baud_rate.Items.Add(9600);
            clx_baud_rate.Items.Add(19200);
            clx_baud_rate.Items.Add(38400);
            clx_baud_rate.Items.Add(57600);
            clx_baud_rate.Items.Add(74880);
            clx_baud_rate.Items.Add(115200);
            clx_baud_rate.Items.Add(230400);
            clx_baud_rate.Items.Add(460800);
            clx_baud_rate.Items.Add(576000);
            clx_baud_rate.Items.Add(921600);
            clx_baud_rate.Items.Add(1000000);
            clx_baud_rate.Items.Add(2000000);

            // Text is set here rather than SelectedIndex, so 115200 shows even before cfg_init
            // chooses an index.
            clx_baud_rate.Text = clx_baud_rate.Items[6].ToString();

            clx_data_bits.Items.Add(7);
            clx_data_bits.Items.Add(8);
            clx_data_bits.Text = clx_data_bits.Items[1].ToString();

            cbx_stop_bits.Items.Add("One");
            cbx_stop_bits.Items.Add("OnePointFive");
            cbx_stop_bits.Items.Add("Two");
            cbx_stop_bits.Text = cbx_stop_bits.Items[0].ToString();

            clx_parity.Items.Add("None");
            clx_parity.Items.Add("Even");
            clx_parity.Items.Add("Mark");
            clx_parity.Items.Add("Odd");
            clx_parity.Items.Add("Space");
            clx_parity.Text = clx_parity.Items[0].ToString();

            clx_hand_shaking.Items.Add("None");
            clx_hand_shaking.Items.Add("XOnXOff");
            clx_hand_shaking.Items.Add("RequestToSend");
            clx_hand_shaking.Items.Add("RequestToSendXOnXOff");
            clx_hand_shaking.Text = clx_hand_shaking.Items[0].ToString();

            // Port names are read once, at construction; ports attached later are not added by
            // this method.
            String[] port_names = System.IO.Ports.SerialPort.GetPortNames();
            if (port_names.Length == 0)
            {
                // With no ports, the open button is disabled and the port list stays empty.
                lbl_status.Text = "No COM found !";
                btn_open_sp.Enabled = false;
            }
            else
            {
                // Array.Sort compares the names as text, so COM10 sorts before COM2, and the first
                // entry after sorting becomes the selected port.
                Array.Sort(port_names);
                for (int index = 0; index < port_names.Length; index++)
                {
                    clx_com_list.Items.Add(port_names[index]);
                }
                clx_com_list.Text = port_names[0];
                btn_open_sp.Enabled = true;
            }
            this.SendHistory.Clear();
        }

        #region 【 OpenCom 】
        /// <summary>
        /// Handles the result of an open attempt. On success it locks the port settings and enables
        /// the send controls; on failure it only reports and re-enables the open button.
        /// </summary>
        public void OpenComEvent(object sender, SerialPortEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // The open-result event can arrive on a non-UI thread. Invoke re-runs this method
                // on the UI thread and waits for it, so the else branch below always runs on the
                // UI thread, and so does the button change after it.
                this.Invoke(new Action<object, SerialPortEventArgs>(this.OpenComEvent), sender, e);
                // Runs after the nested call has returned, and sets the open button enabled again
                // from the UI thread.
                this.Invoke((MethodInvoker)(() => this.btn_open_sp.Enabled = true));
            }
            else
            {
                if (e.isOpend)
                {
                    this.lbl_status.Text = this.clx_com_list.Text + " Opend";
                    // The current caption picks the language: the English open caption becomes the
                    // English close caption, and any other caption becomes the Chinese close
                    // label.
                    if(btn_open_sp.Text=="Open Serial")
                        this.btn_open_sp.Text = "Close Serial";
                    else
                        this.btn_open_sp.Text = "关闭串口";
                    this.btn_open_sp.Enabled = true;
                    this.btn_send_msg.Enabled = true;
                    this.cbx_auto_send.Enabled = true;
                    // All 20 list-send buttons are enabled one by one, so a new row needs its own
                    // line here.
                    this.btn_list_send1.Enabled = true;
                    this.btn_list_send2.Enabled = true;
                    this.btn_list_send3.Enabled = true;
                    this.btn_list_send4.Enabled = true;
                    this.btn_list_send5.Enabled = true;
                    this.btn_list_send6.Enabled = true;
                    this.btn_list_send7.Enabled = true;
                    this.btn_list_send8.Enabled = true;
                    this.btn_list_send9.Enabled = true;
                    this.btn_list_send10.Enabled = true;
                    this.btn_list_send11.Enabled = true;
                    this.btn_list_send12.Enabled = true;
                    this.btn_list_send13.Enabled = true;
                    this.btn_list_send14.Enabled = true;
                    this.btn_list_send15.Enabled = true;
                    this.btn_list_send16.Enabled = true;
                    this.btn_list_send17.Enabled = true;
                    this.btn_list_send18.Enabled = true;
                    this.btn_list_send19.Enabled = true;
                    this.btn_list_send20.Enabled = true;
                    // Port, baud, data bits, stop bits, parity and handshaking are locked while
                    // the port is open, so the shown settings stay those of the open port.
                    this.clx_com_list.Enabled = false;
                    this.clx_baud_rate.Enabled = false;
                    this.clx_data_bits.Enabled = false;
                    this.cbx_stop_bits.Enabled = false;
                    this.clx_parity.Enabled = false;
                    this.clx_hand_shaking.Enabled = false;
                    this.cbx_crcle_send.Enabled = true;
                    this.num_crcle_send_count.Enabled = true;
                    // If auto-send was ticked before opening, the timer starts at once and the
                    // message box turns read-only, so the text being repeated cannot be edited
                    // while it runs.
                    if (this.cbx_auto_send.Checked)
                    {
                        this.autoSendtimer.Start();
                        this.tbx_send_msg.ReadOnly = true;
                    }
                }
                else
                {
                    // Failure leaves the settings combos enabled and the send buttons untouched,
                    // so the user can change options and try again.
                    this.lbl_status.Text = "Open failed !";
                    this.btn_open_sp.Enabled = true;
                }
            }
        }
        #endregion
    }
}
