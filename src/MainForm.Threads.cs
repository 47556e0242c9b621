/*
 * Runs two worker loops for a WinForms serial tool: one flashes a device over a serial port, and
 * the other streams a file to the port in chunks. LoadFirmware opens com_port and syncs with the
 * device. It then uses the selected file's extension and the sync result to choose a gain update,
 * a MAC write, or an optional erase followed by a firmware load, and repeats every five seconds
 * while auto-download is checked. SendFile walks fileStream from sendDataTimeBeginPosition and
 * advances only after a successful send. Both loops write progress into tbx_receive through
 * Invoke, so the text box is changed on its own thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Management;
using Newtonsoft.Json;
using ElriRex.View;

namespace ElriRex
{
    public partial class MainForm : Form, IView
    {
        #region 下载线程主体

        /// <summary>
        /// Path of the file to load; its extension alone decides which branch LoadFirmware takes.
        /// </summary>
        string filepath;
        /// <summary>
        /// Optional companion gain file applied before a firmware load; the literal string "null"
        /// means none is given.
        /// </summary>
        string gainpath;
        /// <summary>
        /// Baud rate passed to ChangeBaudRate just before the firmware transfer.
        /// </summary>
        int download_rate;
        /// <summary>
        /// When set, .img and .rbl files are rejected, and the final branch erases flash before
        /// loading.
        /// </summary>
        bool is_erase_flash;
        /// <summary>
        /// Set right after the port opens; both the sync time and the "All Spend" total are
        /// measured from it.
        /// </summary>
        DateTime startLoadDT;
        string com_port;
        /// <summary>
        /// Keeps LoadFirmware looping; it is cleared at the end of a pass when auto-download is
        /// off, which ends the loop.
        /// </summary>
        bool is_download;
        /// <summary>
        /// Reset at the start of each pass; only the .img/.rbl branch and the final branch set it,
        /// and only then is the baud rate changed and the firmware loaded.
        /// </summary>
        bool is_download_mode;

        /// <summary>
        /// Static, so one list is shared by every MainForm instance.
        /// </summary>
        private static List<OnlineRes> OnlineResList = new List<OnlineRes>();

        /// <summary>
        /// Each pass is one full attempt. Any exception in it is reported as a download error and
        /// does not end the loop. The finally block always reports the total time and then either
        /// finishes or stops the download.
        /// </summary>
        public void LoadFirmware(object x)
        {
            while (is_download)
            {
                try
                {
                    bool is_img_file;
                    bool is_gain_file;
                    bool is_mac_file;
                    bool is_gain_update;

                    is_download_mode = false;
                    // Polls every 100 ms until is_real_close becomes true, so the port is not
                    // opened before that flag allows it.
                    while (this.is_real_close == false)
                    {
                        Thread.Sleep(100);
                    }

                    w600_controller.Open(com_port);
                    startLoadDT = DateTime.Now;
                    // The returned code drives every later branch: 0 and 1 skip the secboot erase,
                    // 2 erases secboot, 3 gets Wi-Fi plus BT MAC output and the W800 erase, and -1
                    // skips the gain read before loading.
                    int W600_or_W800 = w600_controller.SyncDevice();
                    DateTime endK = DateTime.Now;
                    var tsK = endK.Subtract(startLoadDT); //耗时
                    tbx_receive.Invoke(new MethodInvoker(delegate ()
                    {
                         // Only the sync is timed here; dividing milliseconds by 1000 gives
                         // seconds, so 2350 ms prints 2.35.
                         tbx_receive.Text += "End Sync, Spend " + tsK.TotalMilliseconds / 1000 + " Seconds\r\n";
                    }));

                    // 检查文件格式
                    int filetype = download_check_filetype(filepath);

                    is_img_file = Path.GetExtension(filepath).ToLower() == ".img";  //固件格式文件
                    is_gain_file = Path.GetExtension(filepath).ToLower() == ".gain";
                    is_mac_file = Path.GetExtension(filepath).ToLower() == ".mac"; //mac文件

                    // Image formats are refused when the device reported 1 or a flash erase is
                    // requested, and the message tells the user to pick a .fls file instead.
                    if (is_img_file || Path.GetExtension(filepath).ToLower() == ".rbl")
                    {
                        if (W600_or_W800 == 1 || is_erase_flash)
                        {
                            throw new Exception("please select .fls file! ");
                        }
                        is_download_mode = true;
                    }
                    else if (is_gain_file)
                    {
                        tbx_receive.Invoke(new MethodInvoker(delegate () { tbx_receive.Text += "old gain: "; }));
                        byte[] gain_data = w600_controller.ReadGain();
                        byte[] gain_data2 = read2gain(filepath);
                        is_gain_update = false;
                        // A zero first byte in the parsed file is taken as a malformed gain file.
                        if (gain_data2[0] == 0) { throw new Exception(".gain file error !"); }
                        // Compares the first 28 bytes and sets the flag on any mismatch, so both
                        // arrays must hold at least 28 bytes. A shorter array throws, and the
                        // catch block reports it. Gain is rewritten only when they differ, then
                        // read back to show the new values.
                        for (int i = 0; i < 28; i++)
                        {
                            if (gain_data2[i] != gain_data[i])
                            {
                                is_gain_update = true;
                            }
                        }
                        if (is_gain_update)
                        {
                            w600_controller.WriteGain(gain_data2);
                            tbx_receive.Invoke(new MethodInvoker(delegate () { tbx_receive.Text += "new gain: "; }));
                            w600_controller.ReadGain();
                        }
                        else
                        {
                            tbx_receive.Invoke(new MethodInvoker(delegate ()
                            {
                                tbx_receive.Text += "no need to update gain ...\r\n";
                            }));
                        }
                    }
                    else if (is_mac_file)  //update mac file
                    {
                        string[] mac = read2mac(filepath);

                        // Only code 3 prints a separate Bluetooth MAC, yet both values are passed
                        // to writeMacAddr in every case.
                        if (W600_or_W800 == 3)
                        {
                            tbx_receive.Invoke(new MethodInvoker(delegate ()
                            {
                                tbx_receive.Text += "NEW Wi-Fi MAC:" + mac[0] + "; NEW BT MAC: " + mac[1] + "\r\n";
                            }));
                        }
                        else
                        {
                            tbx_receive.Invoke(new MethodInvoker(delegate ()
                            {
                                tbx_receive.Text += "NEW MAC:" + mac[0] + "\r\n";
                            }));
                        }

                        // This check runs after the message, so an empty MAC is printed first,
                        // then the error is raised and nothing is written.
                        if (mac[0] == "") { throw new Exception(".mac file error !"); }
                        w600_controller.writeMacAddr(mac[0], mac[1]);
                    }
                    else //update bin file
                    {
                        // Results other than 0, 1 and 2, including 3, fall through without touching
                        // secboot.
                        if (W600_or_W800 == 1)
                        {
                            tbx_receive.Invoke(new MethodInvoker(delegate ()
                            {
                                tbx_receive.Text += "no need to erase secboot !\r\n";
                            }));
                        }
                        else if (W600_or_W800 == 0)
                        {
                            tbx_receive.Invoke(new MethodInvoker(delegate ()
                            {
                                tbx_receive.Text += "skip erase secboot !\r\n";
                            }));
                        }
                        else if (W600_or_W800 == 2)
                        {
                            if (is_erase_flash)
                            {
                                Thread.Sleep(500);
                                w600_controller.EraseFlash_2M();
                                Thread.Sleep(500);
                            }
                            w600_controller.EraseSecboot();
                            // Treating the device as code 1 after erasing secboot makes the erase
                            // step below use EraseFlash. For example, code 2 with is_erase_flash
                            // set runs EraseFlash_2M, then EraseSecboot, then EraseFlash.
                            W600_or_W800 = 1;
                        }

                        if (is_erase_flash)
                        {
                            if (W600_or_W800 == 1)
                            {
                                w600_controller.EraseFlash();  //force erase flash when load fls
                            }
                            else if (W600_or_W800 == 3) //W800
                            {
                                w600_controller.EraseFlash_W800();  //force erase flash when load fls
                            }
                        }
                        is_download_mode = true;
                    }

                    if (is_download_mode)
                    {
                        // Code -1 skips reading and updating gain entirely, but the code still
                        // changes the baud rate and loads the firmware.
                        if (W600_or_W800 != -1)
                        {
                            tbx_receive.Invoke(new MethodInvoker(delegate ()
                            {
                                tbx_receive.Text += "old gain: ";
                            }));
                            byte[] gain_data = w600_controller.ReadGain();
                            // Uses the same 28-byte comparison as the .gain branch, applied to the
                            // companion gain file before the firmware load.
                            if (gainpath != "null")
                            {
                                byte[] gain_data2 = read2gain(gainpath);
                                if (gain_data2[0] == 0) { throw new Exception("gain file error! "); }
                                bool update = false;
                                for (int i = 0; i < 28; i++)
                                {
                                    if (gain_data2[i] != gain_data[i])
                                    {
                                        update = true;
                                    }
                                }

                                if (update)
                                {
                                    w600_controller.WriteGain(gain_data2);
                                    tbx_receive.Invoke(new MethodInvoker(delegate () { tbx_receive.Text += "new gain: "; }));
                                    w600_controller.ReadGain();
                                }
                                else
                                {
                                    tbx_receive.Invoke(new MethodInvoker(delegate ()
                                    {
                                        tbx_receive.Text += "no need to update gain ...\r\n";
                                    }));
                                }
                            }
                        }

                        //set download_rate
                        w600_controller.ChangeBaudRate(download_rate);
                        tbx_receive.Invoke(new MethodInvoker(() =>
                        {
                            tbx_receive.AppendText("Start Load ...\r\n");
                        }));
                        Thread.Sleep(200); // 修改download_rate后，等待200ms
                        w600_controller.LoadFirmware(filepath);
                        DateTime end = DateTime.Now;
                        // Measured from the end of sync, so this time also covers gain checks and
                        // any erase steps, not just the transfer.
                        var ts = end.Subtract(endK); //耗时
                        tbx_receive.Invoke(new MethodInvoker(delegate ()
                        {
                            tbx_receive.Text += "End Load, Spend " + ts.TotalMilliseconds / 1000 + " Seconds\r\n";
                        }));
                    }
                }
                catch (Exception ERR2)
                {
                    tbx_receive.Invoke(new MethodInvoker(delegate ()
                    {
                        tbx_receive.AppendText("DownLoad ERR: " + ERR2.Message + "\r\n");
                    }));
                }
                finally
                {
                    DateTime end_end = DateTime.Now;
                    var ts_end_end = end_end.Subtract(startLoadDT); //耗时
                    tbx_receive.Invoke(new MethodInvoker(delegate ()
                    {
                        tbx_receive.Text += "All Spend " + ts_end_end.TotalMilliseconds / 1000 + " Seconds !\r\n";
                    }));

                    // Without auto-download, the form's LoadFinish handler ends the session; with
                    // it, StopDownload is called instead and the loop continues.
                    if (!cbx_auto_download.Checked) LoadFinish(null, null);
                    else w600_controller.StopDownload();
                }


                // This runs after finally, so when auto-download is checked a failed pass still
                // waits five seconds and then retries.
                if (cbx_auto_download.Checked)
                {
                    tbx_receive.Invoke(new MethodInvoker(delegate ()
                    {
                        tbx_receive.Text += "\r\nWait 5 Seconds for Next Download!\r\n";
                    }));
                    Thread.Sleep(5000);
                }
                else
                {
                    is_download = false;
                }
            }
        }
        #endregion

        #region 发送文件线程

        /// <summary>
        /// Must be open before SendFile starts; SendFile closes it when the data runs out or a read
        /// fails.
        /// </summary>
        FileStream fileStream;
        /// <summary>
        /// Offset of the next chunk; SendFile never resets it, so it must be set before the thread
        /// runs.
        /// </summary>
        long sendDataTimeBeginPosition;

        /// <summary>
        /// Sends the open fileStream in chunks of at most 1024 bytes. It pauses 10 ms between
        /// chunks and stops once nothing is left to read.
        /// </summary>
        private void SendFile(object x)
        {
            while (true)
            {
                int sendDataTimeRemaining;
                byte[] buffer1;
                try
                {
                    // The chunk is 1024 bytes unless fewer remain. With a 2500-byte file and
                    // position 2048, the end 3072 is not below 2500, so 452 bytes are read. At
                    // position 2500 the size is 0, which ends the loop.
                    long sendDataTimeEndPosition = sendDataTimeBeginPosition + 1024;
                    long data_to_send_bytes_in_file = fileStream.Length;

                    if (sendDataTimeEndPosition < data_to_send_bytes_in_file)
                    {
                        sendDataTimeRemaining = 1024;
                    }
                    else
                    {
                        sendDataTimeRemaining = (int)(data_to_send_bytes_in_file - sendDataTimeBeginPosition);
                    }
                    buffer1 = new byte[sendDataTimeRemaining];
                    fileStream.Position = sendDataTimeBeginPosition;
                    fileStream.Read(buffer1, 0, sendDataTimeRemaining);
                }
                catch (IOException ERR)
                {
                    // A read failure closes the stream, reports the error, unchecks the send box
                    // and leaves the loop.
                    fileStream.Close();
                    tbx_receive.Invoke(new MethodInvoker(delegate ()
                    {
                        tbx_receive.AppendText("发送错误：" + ERR.ToString() + "\r\n");
                    }));
                    cbx_send_file.Invoke(new MethodInvoker(() =>
                    {
                        cbx_send_file.Checked = false;
                    }));
                    return;
                }

                // At the end of the data, the stream is closed and cleared and the box is
                // unchecked. send_file_thread is aborted if it is still alive, and then the method
                // returns.
                if (sendDataTimeRemaining == 0)
                {
                    try
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                    catch (IOException ERR)
                    {
                        tbx_receive.Invoke(new MethodInvoker(delegate ()
                        {
                            tbx_receive.AppendText("发送错误：" + ERR.ToString() + "\r\n");
                        }));
                        return;
                    }
                    cbx_send_file.Invoke(new MethodInvoker(() =>
                    {
                        cbx_send_file.Checked = false;
                    }));
                    if ((send_file_thread != null) && (send_file_thread.IsAlive == true))
                    {
                        send_file_thread.Abort();
                    }
                    return;
                }
                else
                {
                    bool isSended = controller.SendDataToCom(buffer1);

                    // Position and count advance only on a successful send, so a failed chunk is
                    // read again and retried on the next pass.
                    if (isSended)
                    {
                        sendBytesCount += sendDataTimeRemaining;
                        sendDataTimeBeginPosition += sendDataTimeRemaining;
                        Set_Send_Count_Lable_Text("Sent: " + sendBytesCount.ToString());
                    }
                    // The 10 ms pause follows every attempt, successful or not, so it also paces
                    // retries of a failed chunk.
                    Thread.Sleep(10);
                }
            }
        }
        #endregion

        /// <summary>
        /// Member names match WMI class names exactly, so a member's name can form a query such as
        /// SELECT * FROM Win32_SerialPort. The last member, Win32_PnPEntity, covers all
        /// plug-and-play devices.
        /// </summary>
        public enum HardwareEnum
        {
            // 硬件
            Win32_Processor, // CPU 处理器
            Win32_PhysicalMemory, // 物理内存条
            Win32_Keyboard, // 键盘
            Win32_PointingDevice, // 点输入设备，包括鼠标。
            Win32_FloppyDrive, // 软盘驱动器
            Win32_DiskDrive, // 硬盘驱动器
            Win32_CDROMDrive, // 光盘驱动器
            Win32_BaseBoard, // 主板
            Win32_BIOS, // BIOS 芯片
            Win32_ParallelPort, // 并口
            Win32_SerialPort, // 串口
            Win32_SerialPortConfiguration, // 串口配置
            Win32_SoundDevice, // 多媒体设置，一般指声卡。
            Win32_SystemSlot, // 主板插槽 (ISA & PCI & AGP)
            Win32_USBController, // USB 控制器
            Win32_NetworkAdapter, // 网络适配器
            Win32_NetworkAdapterConfiguration, // 网络适配器设置
            Win32_Printer, // 打印机
            Win32_PrinterConfiguration, // 打印机设置
            Win32_PrintJob, // 打印机任务
            Win32_TCPIPPrinterPort, // 打印机端口
            Win32_POTSModem, // MODEM
            Win32_POTSModemToSerialPort, // MODEM 端口
            Win32_DesktopMonitor, // 显示器
            Win32_DisplayConfiguration, // 显卡
            Win32_DisplayControllerConfiguration, // 显卡设置
            Win32_VideoController, // 显卡细节。
            Win32_VideoSettings, // 显卡支持的显示模式。

            // 操作系统
            Win32_TimeZone, // 时区
            Win32_SystemDriver, // 驱动程序
            Win32_DiskPartition, // 磁盘分区
            Win32_LogicalDisk, // 逻辑磁盘
            Win32_LogicalDiskToPartition, // 逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, // 逻辑内存配置
            Win32_PageFile, // 系统页文件信息
            Win32_PageFileSetting, // 页文件设置
            Win32_BootConfiguration, // 系统启动配置
            Win32_ComputerSystem, // 计算机信息简要
            Win32_OperatingSystem, // 操作系统信息
            Win32_StartupCommand, // 系统自动启动程序
            Win32_Service, // 系统安装的服务
            Win32_Group, // 系统管理组
            Win32_GroupUser, // 系统组帐号
            Win32_UserAccount, // 用户帐号
            Win32_Process, // 系统进程
            Win32_Thread, // 系统线程
            Win32_Share, // 共享
            Win32_NetworkClient, // 已安装的网络客户端
            Win32_NetworkProtocol, // 已安装的网络协议
            Win32_PnPEntity,//all device
        }
    }
}
