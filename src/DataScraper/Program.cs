using System;
using System.Windows.Forms;
using Microsoft.Win32;
namespace DataScraper
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Process command line args

            int i = 1;
            int k = args.Length - 1;
            // Parsing starts at index 1, so args[0] is never read as a switch. A switch takes the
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
                                 // Convert.ToBoolean accepts only "True" or "False" in any letter
                                 // case; other text throws here, before any form exists.
                                 GlobalVariables.SLOG = System.Convert.ToBoolean(args[i + 1]);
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
            string prodKey = "SOFTWARE\\Torlano\\Web-Data-Scraper";
            // OpenSubKey returns null when the key does not exist.
            Microsoft.Win32.RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(prodKey, true);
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

            if (defaultLanguage == null)
                defaultLanguage = "en";
            // Read later when worker threads set their UI culture.
            GlobalVariables.DefaultLanguage = defaultLanguage;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainFrm());
        }
    }
}
