/*
 * The online resources tab and the update check against the stand-in site of
 * stubs/site, which tests/run.sh serves from the test folder's site/.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElriRex.Tests
{
	public class OnlineTests
	{
		/// <summary>
		/// Files the local site serves; tests that change one restore it in a finally block so
		/// later tests read the original.
		/// </summary>
		static readonly string Site = App.Dir + "site/";

		[Fact]
		public void OnlineResourcesFillTheirLabels()
		{
			using (App app = new App())
			{
				Assert.Equal("W600 SDK 下载", app.Text("llb_1"));
				// The link's address is kept in Tag, apart from the text shown.
				Assert.Equal("https://download.serialtool.example/sdk/w600.zip", Ui.Run(() => app.Get<LinkLabel>("llb_1").Tag));
				Assert.Equal("常见问题", app.Text("llb_26"));
				// A label with no matching entry stays empty.
				Assert.Equal("", app.Text("llb_4"));
				Assert.DoesNotContain(app.Get<TabPage>("tabPage5").Controls[0].Controls.Cast<Control>(), c => c.Text == "超出范围的条目");
			}
		}

		[Fact]
		public void AnUpdateIsAnnouncedOnlyForANewerVersion()
		{
			string update = Site + "serial_tool/update_c.xml";
			string same = File.ReadAllText(update);
			try
			{
				using (App app = new App())
				{
					// The update check runs on its own, so the test waits three seconds to give it
					// time to show a dialog.
					Thread.Sleep(3000);
					Assert.False(Dialogs.Saw("发现新版本"));
				}
				// Under the test runner the running program's version is the runner's.
				File.WriteAllText(update, same.Replace("2.0.0", "99.0.0"));
				using (App app = new App())
					Ui.Until(() => Dialogs.Saw("发现新版本 V99.0.0"));
			}
			finally
			{
				File.WriteAllText(update, same);
			}
		}

		[Fact]
		public void AResourceListErrorIsShownAndKeepsWhatWasRead()
		{
			string index = Site + "elrirexs/index.json";
			string good = File.ReadAllText(index);
			try
			{
				using (App app = new App())
				{
					// Each index.json is rewritten before GetResourcesLink, which must fetch it
					// again on every call.
					File.WriteAllText(index, "{}");
					app.Call("GetResourcesLink");
					Ui.Until(() => Dialogs.Saw("error!"));
					File.WriteAllText(index, "{\"list\":[]}");
					app.Call("GetResourcesLink");
					Ui.Until(() => Dialogs.Saw("获取列表出错"));
					// The second entry's id is a string, so the error names "five" while the first
					// entry, id 5, is the only one kept.
					File.WriteAllText(index, "{\"data\":[{\"id\":5,\"desp\":\"a\",\"url\":\"http://x\"},{\"id\":\"five\"}]}");
					app.Call("GetResourcesLink");
					Ui.Until(() => Dialogs.Saw("five"));
					List<OnlineRes> read = app.Get<List<OnlineRes>>("OnlineResList");
					Assert.Equal(5, Assert.Single(read).id);
				}
			}
			finally
			{
				File.WriteAllText(index, good);
			}
		}
	}
}
