/*
 * Runs the program's own form on one UI thread, answers the modal dialogs it opens, and makes
 * the pty pairs and stand-in chips the tests talk to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElriRex.Tests
{
	static class Ui
	{
		static Control marshal;

		static Ui()
		{
			ManualResetEvent ready = new ManualResetEvent(false);
			Control control = null;
			Thread thread = new Thread(() =>
			{
				control = new Control();
				IntPtr handle = control.Handle;
				ready.Set();
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			ready.WaitOne();
			marshal = control;
			Dialogs.Start();
		}

		public static void Run(Action action)
		{
			Run<object>(() =>
			{
				action();
				return null;
			});
		}

		// A dialog nobody answers fails the test instead of hanging the run.
		public static T Run<T>(Func<T> func)
		{
			if (!marshal.InvokeRequired)
				return func();
			T result = default(T);
			Exception error = null;
			ManualResetEvent done = new ManualResetEvent(false);
			marshal.BeginInvoke((Action)(() =>
			{
				try
				{
					result = func();
				}
				catch (Exception e)
				{
					error = e;
				}
				done.Set();
			}));
			if (!done.WaitOne(60000))
				throw new TimeoutException("the UI thread did not answer in 60 s");
			if (error != null)
				throw error;
			return result;
		}

		public static void Until(Func<bool> condition, int ms = 10000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!Run(condition))
			{
				if (DateTime.Now > end)
					throw new TimeoutException("condition not met in " + ms + " ms");
				Thread.Sleep(50);
			}
		}
	}

	/// <summary>
	/// Answers modal dialogs: a message box with Reply, a file dialog with FileName (Cancel when
	/// null), any other dialog with OK; an Image_Form is closed. Their texts land in Shown.
	/// </summary>
	static class Dialogs
	{
		public static readonly List<string> Shown = new List<string>();
		public static DialogResult Reply = DialogResult.Yes;
		public static string FileName;
		public static int FilterIndex;

		public static void Reset()
		{
			lock (Shown)
				Shown.Clear();
			Reply = DialogResult.Yes;
			FileName = null;
			FilterIndex = 0;
		}

		public static bool Saw(string text)
		{
			lock (Shown)
				return Shown.Any(s => s.Contains(text));
		}

		public static void Start()
		{
			// Mono's file dialogs start in the desktop folder and refuse to save while it is missing.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			Thread thread = new Thread(() =>
			{
				while (true)
				{
					Thread.Sleep(100);
					Ui.Run(() =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						{
							if (form.Modal)
								Answer(form);
						}
					});
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		static readonly HashSet<Form> answered = new HashSet<Form>();

		// Answers are posted, so a dialog that opens another one (a file that exists) is not
		// waited for here.
		static void Answer(Form form)
		{
			if (!answered.Add(form))
				return;
			form.BeginInvoke((Action)(() => Respond(form)));
		}

		static void Respond(Form form)
		{
			Control[] controls = form.Controls.Cast<Control>().ToArray();
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			lock (Shown)
				Shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
			// A broken settings file makes the program restart itself, which would restart the
			// test runner too: stop here instead.
			if (text != null && ((string)text.GetValue(form)).Contains("配置文件出错"))
				Environment.FailFast("settings file broken: " + File.ReadAllText(App.Dir + "serial_tool.cfg_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak"));
			if (text != null)
			{
				form.DialogResult = Dialogs.Reply;
				return;
			}
			Button ok = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK");
			if (controls.OfType<Label>().Any(l => l.Text == "File name:"))
			{
				if (FileName == null)
				{
					form.DialogResult = DialogResult.Cancel;
					return;
				}
				ComboBox[] boxes = controls.OfType<ComboBox>().ToArray();
				if (FilterIndex > 0)
					boxes.First(b => b.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = FilterIndex - 1;
				boxes.First(b => b.DropDownStyle != ComboBoxStyle.DropDownList).Text = FileName;
			}
			if (ok != null)
				ok.PerformClick();
			else
				form.Close();
		}
	}

	/// <summary>
	/// Stands before xdg-open on PATH and notes what it is asked to open.
	/// </summary>
	static class Opened
	{
		static readonly string log = App.Dir + "opened.txt";

		static Opened()
		{
			string dir = App.Dir + "opener/";
			Directory.CreateDirectory(dir);
			File.WriteAllText(dir + "xdg-open", "#!/bin/sh\necho \"$@\" >> " + log + "\n");
			Process.Start("chmod", "+x " + dir + "xdg-open").WaitForExit();
			Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		public static string[] Take()
		{
			string[] lines = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
			File.Delete(log);
			return lines;
		}
	}

	/// <summary>
	/// The program as Main starts it: MainForm and the IController that hands itself to it,
	/// shown on the UI thread. Dispose closes the form, which saves settings and histories.
	/// </summary>
	class App : IDisposable
	{
		public static readonly string Dir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		public MainForm Form;

		public App(bool fresh = true)
		{
			Dialogs.Reset();
			if (fresh)
			{
				File.Delete(Dir + "serial_tool.cfg");
				foreach (string dir in new[] { "history", "download", "script", "gain" })
					if (Directory.Exists(Dir + dir))
						Directory.Delete(Dir + dir, true);
			}
			Ui.Run(() =>
			{
				Form = new MainForm();
				new IController(Form);
				Form.Show();
			});
			// The serial timer's first tick takes every present port as plugged in.
			Ui.Until(() => Get<string[]>("last_ArrayComPortsNames") != null);
		}

		public T Get<T>(string name)
		{
			return Ui.Run(() => (T)typeof(MainForm).GetField(name, Any).GetValue(Form));
		}

		public void Set(string name, object value)
		{
			Ui.Run(() => typeof(MainForm).GetField(name, Any).SetValue(Form, value));
		}

		public object Call(string method, params object[] args)
		{
			return Ui.Run(() =>
			{
				MethodInfo m = typeof(MainForm).GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
				try
				{
					return m.Invoke(Form, args);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			});
		}

		/// <summary>
		/// Runs a control's event handler as the designer wires it, with the control as sender.
		/// </summary>
		public void Click(string handler, string control = null)
		{
			Call(handler, control == null ? null : Get<object>(control), EventArgs.Empty);
		}

		public string Text(string control)
		{
			return Ui.Run(() => Get<Control>(control).Text);
		}

		public void SetText(string control, string text)
		{
			Ui.Run(() => Get<Control>(control).Text = text);
		}

		public void Check(string box, bool value)
		{
			Ui.Run(() => Get<CheckBox>(box).Checked = value);
		}

		public string Status
		{
			get { return Ui.Run(() => Get<ToolStripStatusLabel>("lbl_status").Text); }
		}

		public string Received
		{
			get { return Text("tbx_receive"); }
		}

		/// <summary>
		/// Chooses the pty from the port list's drop-down and opens it with the open button.
		/// </summary>
		public void Open(PtyPair pty)
		{
			Choose(pty.Port);
			Click("openCloseSpbtn_Click");
			Ui.Until(() => Text("btn_open_sp") == "关闭串口");
		}

		public void Choose(string port)
		{
			Ui.Until(() => Get<System.Collections.Generic.List<string>>("com_list").Contains(port));
			Click("ComListCbxDropDown");
			Ui.Run(() => Get<ComboBox>("clx_com_list").SelectedItem = port);
			Click("Clx_com_listSelectedIndexChanged");
		}

		public void Dispose()
		{
			// A download thread still on its way out would Invoke on a closed form.
			Thread download = Get<Thread>("flash_thread_1");
			if (download != null)
				download.Join(10000);
			// The program leaves its port open when it closes; its process would end here.
			IController controller = Get<IController>("controller");
			if (controller.IsOpen())
				Ui.Run(() => controller.CloseSerialPort());
			Ui.Run(() => Form.Close());
		}
	}

	/// <summary>
	/// A socat pseudo-terminal pair: Port is the program's end, Device the other. Unless a chip
	/// takes the device end, everything arriving there is collected in Arrived.
	/// </summary>
	class PtyPair : IDisposable
	{
		static int count = 40;
		public readonly string Port;
		public readonly string Device;
		readonly List<byte> arrived = new List<byte>();
		readonly Process socat;

		public PtyPair(bool read = true)
		{
			int n = Interlocked.Increment(ref count);
			Port = "/dev/ttyUSB" + n;
			Device = "/tmp/elrirex-dev" + n;
			File.Delete(Port);
			File.Delete(Device);
			socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Device) { UseShellExecute = false });
			for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(Device)); i++)
				Thread.Sleep(50);
			if (!read)
				return;
			FileStream input = new FileStream(Device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
			Thread reader = new Thread(() =>
			{
				byte[] buffer = new byte[4096];
				int got;
				try
				{
					while ((got = input.Read(buffer, 0, buffer.Length)) > 0)
						lock (arrived)
							arrived.AddRange(buffer.Take(got));
				}
				catch (IOException)
				{
				}
			});
			reader.IsBackground = true;
			reader.Start();
		}

		public byte[] Arrived
		{
			get
			{
				lock (arrived)
					return arrived.ToArray();
			}
		}

		public void Write(byte[] data)
		{
			using (FileStream output = new FileStream(Device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
				output.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Stops socat as a user would unplug the adapter: it removes its links on the way out.
		/// </summary>
		public void Dispose()
		{
			if (!socat.HasExited)
				Process.Start("kill", socat.Id.ToString()).WaitForExit();
			socat.WaitForExit();
		}
	}

	/// <summary>
	/// The stand-in chip of stubs/ on the device end of a pty pair; Output is what it received.
	/// </summary>
	class Chip : IDisposable
	{
		public readonly string Output = Path.GetTempFileName();
		readonly Process process;

		public Chip(PtyPair pty, string mode)
		{
			File.Delete(Output);
			process = Process.Start(new ProcessStartInfo("mono", App.Dir + "W600Chip.exe " + pty.Device + " " + mode + " " + Output) { UseShellExecute = false, RedirectStandardOutput = true });
			process.StandardOutput.ReadLine();
		}

		public void Dispose()
		{
			if (!process.HasExited)
				process.Kill();
		}
	}
}
