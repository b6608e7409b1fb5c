using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
namespace DataScraper
{
    static class Program
    {
        /// <summary>
        /// The single-instance marker file this copy wrote; null when it wrote none.
        /// </summary>
        internal static string InstanceFile;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Process command line args

            int i = 0;
            int k = args.Length - 1;
            // args holds only the arguments, not the program's name, so parsing starts at index 0. A switch takes the
            // next argument as its value only when one exists and does not start with '-';
            // otherwise the switch is ignored.
            while (i <= k)
            {
                switch (args[i].ToUpper())
                {
                    case "-SLOG" :
                        {
                            if ((i + 1) <= k && !args[i + 1].StartsWith("-"))
                            {
                                 // Only "True" or "False" in any letter case is read; other text
                                 // leaves the log off.
                                 bool.TryParse(args[i + 1], out GlobalVariables.SLOG);
                                // Step past the value this switch consumed; the loop end adds one
                                // more.
                                i += 1;
                            }
                            else
                            {
                                // invalid, non default settings arg

                            }

                            break;
                        }

                    case "-TASK" :
                        {
                            if ((i + 1) <= k && !args[i + 1].StartsWith("-"))
                            {
                                // A non-empty task name turns on unattended mode: form load opens
                                // that task's configuration, runs it and closes.
                                MainVariables.ShedularArg = args[i + 1];
                                i = i + 1;
                            }
                            else
                            {
                                // invalid, non default settings arg

                            }

                            break;
                        }
                }

                i = i + 1;
            }
            // OpenSubKey returns null when the key does not exist.
            Microsoft.Win32.RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GlobalVariables.RegKeyPath, true);
            string defaultLanguage = "";
            if (regkeyAppRoot != null)
            {
                try
                {
                    defaultLanguage = Convert.ToString(regkeyAppRoot.GetValue("defLang"));
                }
                catch
                {
                     defaultLanguage = null;
                }



            }

            if (string.IsNullOrEmpty(defaultLanguage))
                defaultLanguage = "en";
            // Read later when worker threads set their UI culture.
            GlobalVariables.DefaultLanguage = defaultLanguage;

            
            // Any argument skips the single-instance check, visual styles and splash screen.
            if (args.Length>0)
            {
                if (GlobalClass.UpdateRegistry())
                {
                    new mainFrm().Show();
                    Application.Run();
                }
                return;
            }
            bool firstInstance;
            string mutexName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // The name comes from the assembly, so renaming the assembly changes which copies
            // count as one application.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, mutexName, out firstInstance);
            // Mono does not share named mutexes between processes, so the first instance also
            // leaves its process id and start time in a file; that process, while it runs, counts.
            string idFile = Path.Combine(Path.GetTempPath(), mutexName + ".pid");
            Process own = Process.GetCurrentProcess();
            try
            {
                string[] running = File.ReadAllText(idFile).Split(' ');
                DateTime started = Process.GetProcessById(Convert.ToInt32(running[0])).StartTime;
                // Mono works the start time out again on each read, a little apart each time.
                firstInstance = firstInstance && Math.Abs((started - new DateTime(Convert.ToInt64(running[1]))).TotalSeconds) > 1;
            }
            catch
            { }
            if (!firstInstance)
            {
                mutex.Close();
                MessageBox.Show("An Instance of the Application is already running.");
                return;
            }
            File.WriteAllText(idFile, own.Id + " " + own.StartTime.Ticks);
            InstanceFile = idFile;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                SplashScreen1 sp = new SplashScreen1();
                sp.Show();
                sp.Update();
                if (GlobalClass.UpdateRegistry())
                {
                    // Blocks the UI thread, holding the splash for two seconds.
                    Thread.Sleep(2000);
                    sp.Close();
                    new mainFrm().Show();
                    // Run without a form keeps the message loop alive after mainFrm closes; only
                    // Application.Exit or ExitThread ends it.
                    Application.Run();
                    // Keeps the mutex from being collected, and so released, while the program runs.
                    GC.KeepAlive(mutex);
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
