/*
 * Carries what the download and send-file threads need. Btn_download_flashClick fills
 * MyThreadParams1 and starts thread1, which hands the values to the form's fields and runs
 * LoadFirmware. Cbx_send_fileCheckedChanged fills send_file_thread_recs and starts run, which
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
			public MainForm form;
			public int download_rate;
			public bool is_erase_flash;
			public DateTime startLoadDT;
			public string com_port;
			public bool is_download;
			public bool is_download_mode;

			public void thread1()
			{
				form.filepath = mtp.filepath;
				form.gainpath = mtp.gainpath;
				form.download_rate = download_rate;
				form.is_erase_flash = is_erase_flash;
				form.startLoadDT = startLoadDT;
				form.com_port = com_port;
				form.is_download = is_download;
				form.is_download_mode = is_download_mode;
				form.LoadFirmware(null);
			}
		}

		public class send_file_thread_recs
		{
			public MainForm form;
			public long file_length;
			public int num2;
			public int num3;
			public byte[] array;
			public FileStream fileStream;

			public void run(object x)
			{
				form.fileStream = fileStream;
				form.sendDataTimeBeginPosition = 0;
				form.SendFile(x);
			}
		}
	}
}
