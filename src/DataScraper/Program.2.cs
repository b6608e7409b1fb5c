using System;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using System.Reflection;
using System.Web;
namespace DataScraper
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            
            // Any argument skips the single-instance check, visual styles and splash screen.
            if (args.Length>0)
            {
                if (GlobalClass.UpdateRegistry())
                {
                    Form f;
                    f = new mainFrm();
                    f.Show();
                    Application.Run();
                }
                return;
            }
            bool firstInstance;
            string mutexName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // The name comes from the assembly, so renaming the assembly changes which copies
            // count as one application.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, mutexName, out firstInstance);
            if (!firstInstance)
            {
                mutex.Close();
                MessageBox.Show("An Instance of the Application is already running.");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                SplashScreen1 sp = new SplashScreen1();
                sp.Show();
                sp.Update();
                if (GlobalClass.UpdateRegistry())
                {
                    Form f = null;
                    // Blocks the UI thread, holding the splash for two seconds.
                    Thread.Sleep(2000);
                    sp.Close();
                    f = new mainFrm();
                    f.Show();
                    // Run without a form keeps the message loop alive after mainFrm closes; only
                    // Application.Exit or ExitThread ends it.
                    Application.Run();
                }
                else
                {
                    MessageBox.Show("Problem in fetching System Info!", "Error-101", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "Error-102", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
