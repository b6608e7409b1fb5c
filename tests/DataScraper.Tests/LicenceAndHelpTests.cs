/*
 * Tests for licensing, help links, browsing-history clearing and language choice, driven through
 * the main form. They call its private handlers by name with Ui.Call and register replies to the
 * dialogs those handlers open with Ui.Answer. The results are checked in GlobalVariables, in log
 * files under HOME and in the current user's registry. The assertions read Ui.Seen in order, so
 * each test clears it just before the step it checks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DataScraper.Tests
{
    public class LicenceAndHelpTests
    {
        /// <summary>
        /// Directory holding urlopen.log and rundll32.log; if HOME is unset, Path.Combine throws on
        /// the null.
        /// </summary>
        static readonly string Home = Environment.GetEnvironmentVariable("HOME");

        /// <summary>
        /// Contains on the array of lines matches a whole line exactly, not a substring, so the
        /// expected line must be written alone on its line.
        /// </summary>
        static void WaitForLine(string log, string line)
        {
            Ui.PumpUntil(() => File.Exists(log) && File.ReadAllLines(log).Contains(line));
        }

        [Fact]
        public void LicenceCheckIsRefusedAndActivationToo()
        {
            // The repository root, five directory levels above the folder of the test assembly.
            string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(LicenceAndHelpTests).Assembly.Location), "../../../../.."));
            Process server = Site.Start("python3", Path.Combine(repo, "stubs/licence_server.py") + " 18765");
            try
            {
                Site.WaitFor(18765);
                // Emptied so the wait below ends only once the new form has computed the device id
                // again.
                GlobalVariables.DeviceIDinLM = "";
                using (mainFrm form = Ui.StartMainForm())
                {
                    Ui.PumpUntil(() => GlobalVariables.DeviceIDinLM != "");
                    Assert.False(GlobalVariables.IsRegistered);
                    // The expected id is the SHA-1 of the UTF-8 text of the three hardware ids
                    // joined in this order. With X2 each of the 20 bytes becomes two uppercase hex
                    // digits, giving 40 characters.
                    byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(GlobalVariables.HardDrive_ID + GlobalVariables.MAC_ID + GlobalVariables.Processor_ID));
                    Assert.Equal(string.Concat(hash.Select(b => b.ToString("X2"))), GlobalVariables.DeviceIDinLM);

                    // Cleared here so that Seen[0] and Seen[1] are the two dialogs raised by
                    // activation: the first shows the device id, the second the refusal.
                    Ui.Seen.Clear();
                    Ui.Answer("MessageBoxForm", f => Ui.Click(f, "OK"));
                    Ui.Answer("frmRegistration", f =>
                    {
                        // The key goes into the first text box that is not read-only; read-only
                        // boxes on the form are skipped.
                        Ui.Find<TextBox>(f, t => !t.ReadOnly).Text = "1234-5678";
                        Ui.Click(f, "Activate");
                        f.Close();
                    });
                    Ui.Call(form, "mnu_activate_Click", null, EventArgs.Empty);
                    Assert.Contains(GlobalVariables.DeviceIDinLM, Ui.Seen[0]);
                    Assert.Contains("refused", Ui.Seen[1]);
                    Assert.False(GlobalVariables.IsRegistered);
                }
            }
            finally
            {
                // Exited at once when the licence server of a running program holds the port.
                if (!server.HasExited)
                {
                    server.Kill();
                }
            }
        }

        [Fact]
        public void HelpOnlineAndBuyOpenTheirAddressesAndAboutShowsTheVersion()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                Ui.Call(form, "mnu_online_Click", null, EventArgs.Empty);
                Ui.Call(form, "mnu_buy_Click", null, EventArgs.Empty);
                // Each handler writes its address to urlopen.log; the order of the two waits does
                // not matter because each scans the whole file.
                WaitForLine(Path.Combine(Home, "urlopen.log"), GlobalVariables.Help);
                WaitForLine(Path.Combine(Home, "urlopen.log"), GlobalVariables.Buy);

                Ui.Seen.Clear();
                Ui.Answer("AboutBox1", f => Ui.Click(f, "OK"));
                Ui.Call(form, "toolStripMenuItem4_Click", null, EventArgs.Empty);
                // The About box must show the assembly version in the form "Version
                // major.minor.build.revision", as Version.ToString writes it.
                Assert.Contains("Version " + typeof(mainFrm).Assembly.GetName().Version, Ui.Seen[0]);
            }
        }

        [Fact]
        public void DeleteBrowsingHistoryStartsTheClearing()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                // Only the temporary-files box is checked here. The test then expects two rundll32
                // calls, with arguments 1 and 8.
                Ui.Answer("DeleteBrowsingHistory", f => { ((DeleteBrowsingHistory)f).TempFiles.Checked = true; Ui.Click(f, "OK"); });
                Ui.Call(form, "delBrowserHistory");
                WaitForLine(Path.Combine(Home, "rundll32.log"), "InetCpl.cpl,ClearMyTracksByProcess 1");
                WaitForLine(Path.Combine(Home, "rundll32.log"), "InetCpl.cpl,ClearMyTracksByProcess 8");
            }
        }

        [Fact]
        public void ChosenLanguageIsStoredWhereProgramReadsIt()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                // Replies are used in order, Yes and then No. A third message box would read past
                // the array and fail inside the handler.
                string[] replies = { "Yes", "No" };
                int k = 0;
                Ui.Answer("MessageBoxForm", f => Ui.Click(f, replies[k++]));
                Ui.Call(form, "tlbFr_Click", Ui.Get(form, "tlbFr"), EventArgs.Empty);
                // k equal to 2 proves exactly two message boxes were answered.
                Assert.Equal(2, k);
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Torlano\\Web-Data-Scraper"))
                {
                    Assert.Equal("fr", key.GetValue("defLang"));
                }
                Assert.Equal("fr", GlobalVariables.DefaultLanguage);
            }
        }
    }
}
