/*
 * Tests for mining from a saved configuration and for saving and previewing results. ShopConfig
 * writes a configuration file that RecordTests also opens. The mining test loads it into the main
 * form, starts mining through the frmMine dialog and compares the rows that reach the list view,
 * mainFrm.dt and mainFrm.lstListview. The save tests fill the list view by hand and check the
 * exact file text written for CSV and TXT, and that an unregistered user only gets the
 * registration form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataScraper.Tests
{
    public class MineTests
    {
        /// <summary>
        /// A saved configuration: the item titles, their followed detail pages' text, and the
        /// next-page link.
        /// </summary>
        public static string ShopConfig()
        {
            // A fresh Guid in the name keeps tests and runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "ds-shop-" + Guid.NewGuid().ToString("N") + ".xml");
            // The slots are, in order: xpath, type, column name, FollowLink, FollowNumber, regex
            // and NextPage. Each string.Format below fills one Captured entry.
            string entry = "<Captured><Xpath>{0}</Xpath><Type>{1}</Type><ColumnName>{2}</ColumnName><FollowLink>{3}</FollowLink>"
                + "<CaptureURL>False</CaptureURL><CaptureNumber>False</CaptureNumber><CaptureEmail>False</CaptureEmail>"
                + "<FollowNumber>{4}</FollowNumber><Pages></Pages><RegExExpression>{5}</RegExExpression><NextPage>{6}</NextPage></Captured>";
            // The title path is used twice: once for the TEXT entry and once for the FOLLOW entry
            // with FollowNumber 1. The detail entry has FollowLink True, and the pager entry is a
            // MULTIPLE with regex "Next" and NextPage True.
            string title = @"BODY[0][]\UL[0][items]\LI[0][item]\A[0][]";
            File.WriteAllText(path, "<?xml version=\"1.0\"?><Configuration><Info><MainURLs><URL>" + Site.Url + "list.html</URL></MainURLs>"
                + string.Format(entry, title, "TEXT", "Title", "False", 0, "", "False")
                + string.Format(entry, title, "FOLLOW", "", "False", 1, "", "False")
                + string.Format(entry, @"BODY[0][]\P[0][detail]", "TEXT", "Detail", "True", 0, "", "False")
                + string.Format(entry, @"BODY[0][]\P[0][pager]", "MULTIPLE", "", "False", 0, "Next", "True")
                + "</Info></Configuration>");
            return path;
        }

        [Fact]
        public void MiningFollowsEachItemAndTheNextPage()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                MainVariables.RefreshVariables();
                MainVariables.ConfigXml = ShopConfig();
                Ui.Call(form, "ReadConfigFile");
                Ui.Call(form, "btn_stopConfig_Click", null, EventArgs.Empty);
                Ui.Answer("frmMine", f =>
                {
                    // The only numeric box on the mining form is set to 2. With three items on
                    // list.html (see RecordTests.Titles), the six expected rows match two pages of
                    // three items.
                    Ui.Find<NumericUpDown>(f).Value = 2;
                    Ui.Click(f, "Start");
                    f.Close();
                });
                Ui.Call(form, "btn_startmining_Click", null, EventArgs.Empty);

                // Each title row must pair with the text of its own followed detail page, so
                // column 0 holds Item 1 to 6 and column 1 holds Detail 1 to 6, in page order.
                Assert.Equal(Enumerable.Range(1, 6).Select(n => "Item " + n), Ui.Column(form.lsv_capturedData, 0));
                Assert.Equal(Enumerable.Range(1, 6).Select(n => "Detail " + n), Ui.Column(form.lsv_capturedData, 1));
                Assert.Equal(6, mainFrm.dt.Rows.Count);
                Assert.Equal(6, mainFrm.lstListview.Items.Count);
            }
        }

        [Fact]
        public void SavedCsvAndTxtHoldEveryRow()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                form.lsv_capturedData.Columns.Add("Title");
                form.lsv_capturedData.Columns.Add("Price");
                for (int n = 1; n <= 3; n++)
                {
                    form.lsv_capturedData.Items.Add(new ListViewItem(new[] { "Item " + n, "1," + n }));
                }
                string file = Path.Combine(Path.GetTempPath(), "ds-" + Guid.NewGuid().ToString("N") + ".csv");
                form.SaveResult(file);
                // The expected output shows each row ending in a trailing comma. In CSV each cell
                // gets a leading apostrophe and its commas become spaces, so "1,2" is written as
                // "'1 2". The header is written as it stands.
                Assert.Equal(new[] { "Title,Price,", "'Item 1,'1 1,", "'Item 2,'1 2,", "'Item 3,'1 3," }, File.ReadAllLines(file));
                form.SaveResult(Path.ChangeExtension(file, ".txt"));
                // TXT output matches the CSV output except that cells get no apostrophe; commas
                // are still replaced, so "1,2" becomes "1 2".
                Assert.Equal(new[] { "Title,Price,", "Item 1,1 1,", "Item 2,1 2,", "Item 3,1 3," }, File.ReadAllLines(Path.ChangeExtension(file, ".txt")));
            }
        }

        [Fact]
        public void SavePreviewDataDoesNotWriteWhileUnregistered()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                form.lsv_capturedData.Columns.Add("Title");
                form.lsv_capturedData.Items.Add("Item 1");
                form.lsv_capturedData.Items.Add("Item 2");
                Ui.Answer("frmRegistration", f => f.Close());
                // This reply is registered so that a save dialog cannot block the test; the
                // assertions below show it is never used.
                Ui.Answer("saveoption", f => f.Close());
                Ui.Seen.Clear();
                Ui.Call(form, "savePreviewDataToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.False(GlobalVariables.IsRegistered);
                // Exactly one dialog is expected, the registration form, because saving stops
                // while the program is unregistered.
                Assert.Single(Ui.Seen);
                Assert.StartsWith("frmRegistration", Ui.Seen[0]);
            }
        }
    }
}
