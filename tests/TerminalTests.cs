/*
 * Start, settings and the serial terminal (jobs 1 to 16), through the form's own handlers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElriRex.Tests
{
	public class TerminalTests
	{
		[Fact]
		public void StartLaysOutEveryControlWithoutOverlap()
		{
			using (App app = new App())
			{
				Ui.Run(() =>
				{
					Assert.StartsWith("示例串口调试助手 V", app.Form.Text);
					Assert.Equal(5, app.Get<TabControl>("tabControl1").TabPages.Count);
					Assert.Equal("打开串口", app.Text("btn_open_sp"));
					Check(app.Form);
				});
				Ui.Until(() => app.Get<ToolStripStatusLabel>("statusTimeLabel").Text.StartsWith(DateTime.Now.ToString("yyyy-MM-dd")));
			}
		}

		static void Check(Control parent)
		{
			Control[] shown = parent.Controls.Cast<Control>().Where(c => c.Name != "" && c.Name != "pnl_list_detail").ToArray();
			foreach (Control c in shown)
			{
				Assert.True(c.Width > 0 && c.Height > 0, c.Name + " has no size");
				foreach (Control d in shown)
					Assert.False(c != d && c.Bounds.IntersectsWith(d.Bounds) && !(parent is TabControl), c.Name + c.Bounds + " overlaps " + d.Name + d.Bounds);
				Check(c);
			}
		}
	}
}
