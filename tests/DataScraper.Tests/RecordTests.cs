/*
 * Tests for recording a configuration by clicking elements in the loaded page. Capture registers
 * replies for the capture window and the column-name dialog, clicks a link whose text matches,
 * then waits until the busy flag drops and the capture window is gone. The tests then check the
 * list-view columns, the entries in MainVariables.Config, the saved XML and what reopening a
 * configuration shows. AnswerFileDialog fills the file name box of the next file dialog. Marker
 * drives the "More Options..." menu from inside a capture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DataScraper.Tests
{
    public class RecordTests
    {
        static readonly List<string> Titles = new List<string> { "Item 1", "Item 2", "Item 3" };

        /// <summary>
        /// Clicks the element in the page, presses the capture button and names the column; a
        /// null name cancels the column name and closes the capture window.
        /// </summary>
        static void Capture(mainFrm form, string text, string button, string column, Action<Form> options = null)
        {
            // Replies are registered before the page click because the click is what opens these
            // dialogs.
            Ui.Answer("frmtoolbox", f =>
            {
                options?.Invoke(f);
                Ui.Click(f, button);
                if (column == null)
                {
                    // Closed by the next tick, as a user would, once the window has refused
                    // the close its button asked for.
                    Ui.Answer("frmtoolbox", t => t.Close());
                    f.Tag = null;
                }
            });
            Ui.Answer("ColumnName", f =>
            {
                // A null name is typed as it stands; the Cancel button, not the text, is what
                // abandons the column.
                Ui.Find<TextBox>(f).Text = column;
                Ui.Click(f, column == null ? "Cancel" : "OK");
            });
            // Clicking one item fills the whole column: the test later expects all three titles
            // from a single click on "Item 1".
            Ui.ClickPage(form, e => e.innerText == text && e.tagName == "A");
            // Both conditions are needed: the capture can finish with the window still open, or
            // the window can close while the work is still busy.
            Ui.PumpUntil(() => !GlobalVariables.IsBusy && !Application.OpenForms.Cast<Form>().Any(f => f is frmtoolbox));
            Ui.Pump(300);
        }

        static void AnswerFileDialog(string path, string button)
        {
            // The exact-type check skips ComboBox subclasses, and the DropDown style picks the
            // editable box where a path is typed.
            Ui.Answer("DialogForm", f => { Ui.Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path; Ui.Click(f, button); });
        }

        [Fact]
        public void CapturesFillColumnsSaveWritesThemAndOpenReplaysThem()
        {
            string file = Path.Combine(Path.GetTempPath(), "ds-config-" + Guid.NewGuid().ToString("N") + ".xml");
            using (mainFrm form = Ui.StartMainForm())
            {
                MainVariables.RefreshVariables();
                Ui.Open(form, Site.Url + "list.html");
                Ui.Call(form, "btn_startConfig_Click", null, EventArgs.Empty);
                Capture(form, "Item 1", "Capture Text", "Title");
                Capture(form, "Item 1", "Capture Link", "Link");
                // This capture is cancelled, so it adds no column and no Config entry; that is why
                // only two of each are expected.
                Capture(form, "Item 2", "Capture Text", null);
                Ui.Call(form, "btn_stopConfig_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "Title", "Link" }, form.lsv_capturedData.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(Titles, Ui.Column(form.lsv_capturedData, 0));
                Assert.Equal(new[] { "d1.html", "d2.html", "d3.html" }.Select(p => Site.Url + p), Ui.Column(form.lsv_capturedData, 1));
                Assert.Equal(2, MainVariables.Config.Count);

                AnswerFileDialog(file, "Save");
                Ui.Call(form, "btn_saveconfig_Click", null, EventArgs.Empty);
            }
            XmlDocument saved = new XmlDocument();
            saved.Load(file);
            Assert.Equal(Site.Url + "list.html", saved.SelectSingleNode("Configuration/Info/MainURLs/URL").InnerText);
            // Captures are saved in the order they were made, each with its type written in upper
            // case.
            Assert.Equal(new[] { "TEXT", "LINK" }, saved.SelectNodes("Configuration/Info/Captured/Type").Cast<XmlNode>().Select(n => n.InnerText));

            using (mainFrm form = Ui.StartMainForm())
            {
                AnswerFileDialog(file, "Open");
                Ui.Call(form, "btn_openconfig_Click", null, EventArgs.Empty);
                // The load holds the busy flag, so a second Open or a page click waits.
                Assert.True(GlobalVariables.IsBusy);
                // The wait needs the third row to have both cells, because the link column is
                // filled after the title column.
                Ui.PumpUntil(() => form.lsv_capturedData.Items.Count == 3 && form.lsv_capturedData.Items[2].SubItems.Count == 2);
                Assert.Equal(Titles, Ui.Column(form.lsv_capturedData, 0));
                Assert.Equal(Site.Url + "d3.html", form.lsv_capturedData.Items[2].SubItems[1].Text);
                Ui.PumpUntil(() => !GlobalVariables.IsBusy);
                Ui.Call(form, "btn_stopConfig_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The Capture window's "More Options..." clicked as a user clicks it, then the marker
        /// option: the window stays open, and the marker applies to every similar element.
        /// </summary>
        static void Marker(Form f)
        {
            Button more = (Button)Ui.Get(f, "btn_click");
            // The button is both performed and sent a left mouse click, as a user's click produces
            // both. The menu must then be visible and the window left open.
            more.PerformClick();
            Ui.Call(more, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(DialogResult.None, f.DialogResult);
            ContextMenuStrip menu = (ContextMenuStrip)Ui.Get(f, "moreoptions");
            Assert.True(menu.Visible);
            // The third menu entry is the marker option, which shows the txt_regex box used below.
            menu.Items[2].PerformClick();
            menu.Close();
            ((TextBox)Ui.Get(f, "txt_regex")).Text = "Item *";
            Ui.Click(f, "Apply");
            // With the marker "Item *", the value "Item 1" is cut down to "1".
            Assert.Equal("1", ((TextBox)Ui.Get(f, "txt_capture")).Text);
            Assert.True(f.Visible);
        }

        [Fact]
        public void AMarkerOptionCutsEveryValueAndAnEmptyColumnNameAddsNoCells()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                MainVariables.RefreshVariables();
                Ui.Open(form, Site.Url + "list.html");
                Ui.Call(form, "btn_startConfig_Click", null, EventArgs.Empty);
                Capture(form, "Item 1", "Capture Text", "Number", Marker);
                // An empty column name adds no column and no cells, so the Link column still comes
                // second.
                Capture(form, "Item 1", "Capture Text", "");
                Capture(form, "Item 1", "Capture Link", "Link");
                Ui.Call(form, "btn_stopConfig_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "Number", "Link" }, form.lsv_capturedData.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "1", "2", "3" }, Ui.Column(form.lsv_capturedData, 0));
                Assert.Equal(new[] { "d1.html", "d2.html", "d3.html" }.Select(p => Site.Url + p), Ui.Column(form.lsv_capturedData, 1));
                // The marker text is kept unchanged in the first Config entry, which is what a
                // saved configuration would store.
                Assert.Equal("Item *", MainVariables.Config[0].RegEXEpression);
            }
        }

        [Fact]
        public void OpeningAConfigurationOpensItsFollowedLinkForTheFollowingEntries()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                AnswerFileDialog(MineTests.ShopConfig(), "Open");
                Ui.Call(form, "btn_openconfig_Click", null, EventArgs.Empty);
                // The opened configuration is replayed on DataScrapThread; the test waits for that
                // thread to end before reading the results.
                Ui.PumpUntil(() => !((System.Threading.Thread)Ui.Get(form, "DataScrapThread")).IsAlive);
                // Only the first row gets its followed page's text; the other two rows are
                // expected to hold the "  ---  " placeholder. The browser is expected back on
                // list.html afterwards.
                Assert.Equal(new[] { "Detail 1", "  ---  ", "  ---  " }, Ui.Column(form.lsv_capturedData, 1));
                Assert.Equal(Site.Url + "list.html", form.browser.Url.AbsoluteUri);
                Ui.Call(form, "btn_stopConfig_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void ExternalLinksFromAPatternBecomeTheMainUrls()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                MainVariables.RefreshVariables();
                Ui.Answer("frmExternalLinks", f =>
                {
                    TextBox[] boxes = { (TextBox)Ui.Get(f, "txt_first"), (TextBox)Ui.Get(f, "txt_last") };
                    // The generated address is first text, number, last text. With start 4 and
                    // count 3 this gives d4.html, d5.html and d6.html, and the browser opens the
                    // first of them.
                    boxes[0].Text = Site.Url + "d";
                    boxes[1].Text = ".html";
                    ((NumericUpDown)Ui.Get(f, "num_start")).Value = 4;
                    ((NumericUpDown)Ui.Get(f, "num_count")).Value = 3;
                    Ui.Click(f, "Generate");
                });
                Ui.Call(form, "useExternalLink");
                Assert.Equal(new[] { 4, 5, 6 }.Select(n => Site.Url + "d" + n + ".html"), MainVariables.MainUrls);
                Assert.Equal(Site.Url + "d4.html", form.browser.Url.AbsoluteUri);
                Ui.Call(form, "btn_stopConfig_Click", null, EventArgs.Empty);
            }
        }
    }
}
