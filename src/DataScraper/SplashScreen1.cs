using System.Drawing;
using System.Windows.Forms;
using DataScraper.Properties;

namespace DataScraper
{
    /// <summary>
    /// Borderless window showing the splash image while Program gathers the system info.
    /// </summary>
    public class SplashScreen1 : Form
    {
        public SplashScreen1()
        {
            Image splash = Resources.splash;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImage = splash;
            ClientSize = splash == null ? new Size(400, 250) : splash.Size;
        }
    }
}
