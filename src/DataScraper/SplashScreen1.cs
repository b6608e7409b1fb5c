using System;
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
        private bool painted = false;

        public SplashScreen1()
        {
            Image splash = Resources.splash;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackgroundImage = splash;
            ClientSize = splash == null ? new Size(400, 250) : splash.Size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            painted = true;
        }

        /// <summary>
        /// Program sleeps right after showing this window, and the window system draws it only
        /// while messages are handled, so they are handled here until it is drawn.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            DateTime end = DateTime.Now.AddSeconds(1);
            while (!painted && DateTime.Now < end)
            {
                Application.DoEvents();
            }
        }
    }
}
