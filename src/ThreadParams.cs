/*
 * Carries what the download and send-file threads need. Btn_download_flashClick fills
 * MyThreadParams1 and starts thread1, which hands the values to the form's fields and runs
 * LoadFirmware. Cbx_send_fileCheckedChanged fills send_file_thread_recs and starts ds, which
 * hands its open stream to the form and runs SendFile from position 0.
 */
using System;
using System.IO;

namespace ElriRex
{
	public partial class MainForm
	{
		public class MyThreadParams
		{
			public string filepath;
			public string gainpath;
		}

		public class MyThreadParams1
		{
			public MyThreadParams mtp;
			public MainForm mv;
			public int download_rate;
			public bool is_erase_flash;
			public DateTime startLoadDT;
			public string com_port;
			public bool is_download;
			public bool is_download_mode;

			public void thread1()
			{
				mv.filepath = mtp.filepath;
				mv.gainpath = mtp.gainpath;
				mv.download_rate = download_rate;
				mv.is_erase_flash = is_erase_flash;
				mv.startLoadDT = startLoadDT;
				mv.com_port = com_port;
				mv.is_download = is_download;
				mv.is_download_mode = is_download_mode;
				mv.LoadFirmware(null);
			}
		}

		public class send_file_thread_recs
		{
			public MainForm dr;
			public long num;
			public int num2;
			public int num3;
			public byte[] array;
			public FileStream fileStream;

			public void ds(object x)
			{
				dr.fileStream = fileStream;
				dr.sendDataTimeBeginPosition = 0;
				dr.SendFile(x);
			}
		}
	}
}
