using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Gives the buttons of the next MessageBox other texts, in the order they stand in the box
    /// (Yes then No). A UI-thread timer finds the box once it is open and renames its buttons.
    /// </summary>
    class Nobugz
    {
        private static string[] buttonTexts;
        private static Timer timer;

        public static void PatchMsgBox(string[] texts)
        {
            buttonTexts = texts;
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 10;
                timer.Tick += (s, e) => Patch();
            }
            timer.Start();
        }

        private static void Patch()
        {
            Form box = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().FullName.Contains("MessageBox"))
                {
                    box = f;
                }
            }
            if (box == null)
            {
                return;
            }
            timer.Stop();
            int k = 0;
            foreach (Control c in box.Controls)
            {
                if (c is Button && k < buttonTexts.Length)
                {
                    c.Text = buttonTexts[k++];
                }
            }
        }
    }
}
