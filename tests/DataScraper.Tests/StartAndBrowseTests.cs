/*
 * End-to-end tests of the main form, started as Program starts it through Ui.StartMainForm. They
 * browse the local Site, keep bookmarks across a restart, and rename and delete them through the
 * favourites menu and the settings dialog. Event handlers are invoked by name through reflection,
 * as the controls would raise them. The tests that touch bookmarks delete the links file first, so
 * the saved links are known.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DataScraper.Tests
{
    public class StartAndBrowseTests
    {
        [Fact]
        public void MainFormStartsAsProgramStartsIt()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                Assert.True(form.Visible);
                // StartMainForm's login answer types this ID.
                Assert.Equal("user@localhost", GlobalVariables.loginID);
                Assert.Equal(65, form.lstAlertBox.Items.Count);
                // Menu texts carry '&' mnemonic markers, which are stripped before comparing.
                string[] menus = Ui.Find<MenuStrip>(form).Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")).ToArray();
                Assert.Contains("File", menus);
                Assert.Contains("Tools", menus);
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Registry.registry.prodKey))
                {
                    Assert.Equal(Application.StartupPath, key.GetValue("install_dir"));
                    // The hardware ID is stored as the three IDs joined in this order.
                    Assert.Equal(GlobalVariables.HardDrive_ID + GlobalVariables.MAC_ID + GlobalVariables.Processor_ID, key.GetValue("hardwareid"));
                }
            }
        }

        [Fact]
        public void AddressBarOpensAPageItsLinksOpenAndBackReturns()
        {
            using (mainFrm form = Ui.StartMainForm())
            {
                ToolStripComboBox address = (ToolStripComboBox)Ui.Get(form, "ComboboxAddressBar");
                address.Text = Site.Url + "list.html";
                // Pressing Return in the address bar is what navigates.
                Ui.Call(form, "ComboboxAddressBar_KeyDown", address, new KeyEventArgs(Keys.Return));
                Assert.Contains("Item 1", form.browser.Document.Body.InnerHtml);

                // ClickPage clicks the node in the form's element tree whose Tag is the link "Item
                // 2", as a user would.
                Ui.ClickPage(form, e => e.innerText == "Item 2" && e.tagName == "A");
                Ui.PumpUntil(() => form.browser.Url.AbsoluteUri.EndsWith("d2.html"));
                // The address bar must follow a navigation started from the page.
                Assert.Equal(Site.Url + "d2.html", address.Text);

                Ui.Call(form, "btn_back_Click", null, EventArgs.Empty);
                Ui.PumpUntil(() => form.browser.Url.AbsoluteUri.EndsWith("list.html"));
            }
        }

        [Fact]
        public void BookmarkShowsAfterARestartAndRenameAndDeleteChangeLinksXml()
        {
            // Starting with no links file makes the new bookmark the first and only menu entry.
            File.Delete(MainVariables.linksXml);
            string url = Site.Url + "d1.html";
            using (mainFrm form = Ui.StartMainForm())
            {
                Ui.Open(form, url);
                Ui.Call(form, "btn_addbookmark_Click", null, EventArgs.Empty);
                ((ToolStripDropDownButton)Ui.Get(form, "DropDownFavSite")).HideDropDown();
            }
            // A second form shows the bookmark was reloaded from the links file rather than kept
            // in memory.
            using (mainFrm form = Ui.StartMainForm())
            {
                ToolStripDropDownButton favourites = (ToolStripDropDownButton)Ui.Get(form, "DropDownFavSite");
                ToolStripMenuItem item = (ToolStripMenuItem)favourites.DropDownItems[0];
                Assert.Equal(url, item.Text);

                // A mouse-up on the item comes before each menu handler, in the order a user's
                // clicks produce.
                Ui.Call(form, "DropDownFavSite_MouseUp", item, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The rename dialog is modal, so its answer is registered before the handler that
                // opens it.
                Ui.Answer("RenameLink", f => { ((RenameLink)f).newName.Text = "First item"; Ui.Click(f, "OK"); });
                Ui.Call(form, "renameToolStripMenuItem_Click", null, EventArgs.Empty);
                XmlDocument links = new XmlDocument();
                links.Load(MainVariables.linksXml);
                Assert.Equal("First item", links.DocumentElement.FirstChild.InnerText);

                // After the rename, the item still opens its URL.
                Ui.Call(form, "DropDownFavSite_Click", item, EventArgs.Empty);
                Assert.Equal(url, form.browser.Url.AbsoluteUri);

                Ui.Call(form, "DropDownFavSite_MouseUp", item, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Ui.Call(form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty);
                links.Load(MainVariables.linksXml);
                // Deleting empties both the links file and the menu.
                Assert.Equal(0, links.DocumentElement.ChildNodes.Count);
                Assert.Empty(favourites.DropDownItems);
            }
        }

        [Fact]
        public void SettingsRemovesASavedLinkAndTheMenuFollows()
        {
            // Two bookmarks on a fresh links file give a settings list of exactly d1 and d2.
            File.Delete(MainVariables.linksXml);
            using (mainFrm form = Ui.StartMainForm())
            {
                Ui.Open(form, Site.Url + "d1.html");
                Ui.Call(form, "btn_addbookmark_Click", null, EventArgs.Empty);
                Ui.Open(form, Site.Url + "d2.html");
                Ui.Call(form, "btn_addbookmark_Click", null, EventArgs.Empty);
                ToolStripDropDownButton favourites = (ToolStripDropDownButton)Ui.Get(form, "DropDownFavSite");
                favourites.HideDropDown();

                Ui.Answer("frmSettings", f =>
                {
                    ListBox links = Ui.Find<ListBox>(f);
                    links.SelectedItem = Site.Url + "d1.html";
                    // After Remove, the settings list must hold only d2.
                    Ui.Click(f, "Remove");
                    Assert.Equal(new object[] { Site.Url + "d2.html" }, links.Items.Cast<object>());
                    Ui.Click(f, "Close");
                });
                Ui.Call(form, "settingCall");
                // Once settings closes, the favourites menu is rebuilt to hold only the link that
                // remains.
                Assert.Equal(new[] { Site.Url + "d2.html" }, favourites.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }
    }
}
