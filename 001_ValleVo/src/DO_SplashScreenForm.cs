using System.Drawing;
using System.Windows.Forms;

namespace ValleVo
{
	/// <summary>
	/// Borderless window in the middle of the screen that shows the start-up image until the
	/// main window closes it.
	/// </summary>
	public class DO_SplashScreenForm : Form
	{
		public DO_SplashScreenForm(Bitmap SplashImage)
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			BackgroundImage = SplashImage;
			ClientSize = SplashImage.Size;
		}
	}
}
