/*
 * Starts the program: creates the form and the controller that owns its serial port, then runs
 * the form.
 */
using System;
using System.Windows.Forms;

namespace ElriRex
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			MainForm form = new MainForm();
			// The controller hands itself to the form through SetController.
			new IController(form);
			Application.Run(form);
		}
	}
}
