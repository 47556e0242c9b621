/*
 * Stand-in for FSLib.App.SimpleUpdater: CheckUpdateSimple fetches the update description at url
 * and tells the user when it names a newer version than the running program's. The description
 * is plain XML: <update><version>2.1.0</version><url>download page</url></update>.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace FSLib.App.SimpleUpdater
{
	public static class Updater
	{
		public static void CheckUpdateSimple(string url)
		{
			XmlDocument doc = new XmlDocument();
			using (WebClient client = new WebClient())
				doc.LoadXml(client.DownloadString(url));
			Version latest = new Version(doc.SelectSingleNode("/update/version").InnerText);
			// The product version may carry build metadata after '+'
			if (latest > new Version(Application.ProductVersion.Split('+', '-')[0]))
			{
				XmlNode page = doc.SelectSingleNode("/update/url");
				MessageBox.Show("发现新版本 V" + latest + (page != null ? "\r\n下载地址：" + page.InnerText : ""), "软件更新");
			}
		}
	}
}
