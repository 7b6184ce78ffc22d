using System;
using System.Windows.Forms;
using ValleVo;

namespace BellaNia
{
	/// <summary>
	/// The main application class for the NETira CT configuration tool. 
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// Display splash screen as soon as possible to reduce the response time for user.
			DO_SplashScreenForm splashForm = new DO_SplashScreenForm(BellaNia.Properties.Resources.NETira_CT_splash_HON);
			splashForm.Show();
			// Forces the splash to paint now, because no message loop runs until Application.Run.
			splashForm.Refresh();

			// Any exception escaping the main window is shown in a message box, after which Main
			// returns and the process ends.
			try
			{
				Application.Run(new BRIBERIO(splashForm, null));
			}
			catch (ArgumentException ae)
			{
				MessageBox.Show(ae.Message, Application.ProductName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
			}
		}
	}
}
