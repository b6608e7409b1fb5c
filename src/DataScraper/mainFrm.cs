/*
 * Main window: a WebBrowser in which the user records a scraping configuration by clicking page
 * elements, plus replay, saving, scheduling and favourites. While recording, mouse-up on the page
 * reaches ClickEventHandler, which takes GlobalVariables.IsBusy and starts DataScraperNew on a
 * worker thread. That thread asks frmtoolbox for options, turns the clicked element into a
 * backslash-separated path, binds the values of every matching element into lsv_capturedData and
 * appends a ConfigurationClass to MainVariables.Config. ReadConfigFile replays a saved file entry
 * by entry in the same way. IsBusy, taken through CheckIsBusy, keeps a second capture, load or
 * configuration save from starting while one runs.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Web;
using System.Threading;
using Microsoft.Win32;
using mshtml;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using DataScraper.Properties;
using System.Drawing.Imaging;
using HtmlAgilityPack;
using System.Globalization;
#endregion Using Directives

namespace DataScraper
{
	/// <summary>
	/// Description of mainFrm.
	/// </summary>
	public partial class mainFrm : Form
	{
        /// <summary>
        /// Every value added as a first-column row is also appended here; ClearData leaves this
        /// list as it is.
        /// </summary>
        public static List<string> lstStatus = new List<string>();
        /// <summary>
        /// Gets one column per SetColumnName call. No rows are added to it here, and ClearData does
        /// not empty it.
        /// </summary>
        public static DataTable dt = new DataTable();
        /// <summary>
        /// Off-screen copy of the grid. bind, SetColumnName and the FOLLOW capture add the same
        /// columns and rows to it, and ClearData empties both together.
        /// </summary>
        public static ListView lstListview = new ListView();
        /// <summary>
        /// Collects the href of the first link inside each element bound by a TEXT capture.
        /// </summary>
        public static List<string> lstLink = new List<string>();
		#region Variables

        /// <summary>
        /// Worker of the capture or configuration load in progress. Closing and
        /// btn_openconfig_Click look at it, and a cancelled capture aborts it.
        /// </summary>
        Thread DataScrapThread = null;
      	/// <summary>
      	/// Event interface of the document that last completed. DocumentCompleted replaces it for
      	/// each page, so recording handlers are attached to the page currently shown.
      	/// </summary>
      	private mshtml.HTMLDocumentEvents2_Event iEvent;
		private HtmlElement element;
		private bool FormLoadComplete = false;
		/// <summary>
		/// Set just before Application.Restart, so FormClosing lets the form close without asking.
		/// </summary>
		private bool reStart = false;
		/// <summary>
		/// Seconds counted by Time_Out while BrowserNavigation waits. It only paces status updates
		/// and never ends the wait.
		/// </summary>
		private int TimeOutCounter = 0;
		/// <summary>
		/// Set by the stop button to end BrowserNavigation's wait loop; it is reset at the start of
		/// each navigation.
		/// </summary>
		private bool BrowserStop = false;
        public System.Windows.Forms.WebBrowser browser;			
        /// <summary>
        /// The favourite item last clicked or released; open, delete and rename act on it.
        /// </summary>
        private ToolStripMenuItem favlinkitem;
        /// <summary>
        /// The inline style each highlighted element had before document_MouseOver coloured it,
        /// keyed by element, so that document_MouseLeave can put it back.
        /// </summary>
        private IDictionary<HtmlElement, string> elementStyles = new Dictionary<HtmlElement, string>();
        /// <summary>
        /// The clicked element. It is kept here because MainVariables.ActiveElement is shared
        /// state; a CLICK capture restores ActiveElement from it after the dialog.
        /// </summary>
        private mshtml.IHTMLElement LocalElement = null;
        private Point scrollPoint;//used in realScroll time usage
        /// <summary>
        /// Target path for savethread_DoWork, set by SaveResult and cleared after Save.
        /// </summary>
        private string Filename; //For Save File to dialog form name;
        /// <summary>
        /// Grid row that the next value of a non-first column goes to. ScrapElement resets it to 0
        /// and bind advances it.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Display text of the favourite last released with the mouse; delete and rename find the
        /// links.xml entry by this text.
        /// </summary>
        private string FavLinkAddress = "";                                                                 //Used For Add As Favorite Popup Menu String 
        /// <summary>
        /// Largest body scroll height autoScroll has seen so far, kept across timer ticks.
        /// </summary>
        private int bodysize = 0;
        /// <summary>
        /// Scroll steps in which the body did not grow, added up across ticks until the count
        /// reaches 50.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Raw license response. It stays empty until the license thread in mainFrm_Shown_1 stores
        /// a response, and Buy waits for that.
        /// </summary>
        private string source = "";
        #endregion

		public mainFrm()
		{
			//
			// The InitializeComponent() method is required for Windows Forms designer support.
			//
			InitializeComponent();
			
		}

		/// <summary>
		/// There are three outcomes. After a language restart the close goes ahead. In interactive
		/// use (ShedularArg empty) the user confirms, and No cancels the close. In a scheduled run
		/// nothing is asked: any worker is stopped and the process ends. The Exit menu item reaches
		/// this through the other mainFrm_FormClosing overload, which calls Close.
		/// </summary>
		void mainFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
            try
            {                  
                    if (reStart==false)
                    {
                        if (MainVariables.ShedularArg == "")
                        {
                            // The texts come from lstAlertBox, whose items are loaded from the
                            // form's localized resources, so each index selects one message in the
                            // current language.
                            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });
                            if (MessageBox.Show(lstAlertBox.Items[2].ToString(),
                                lstAlertBox.Items[3].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            {
                                try
                                {
                                    if (DataScrapThread != null)
                                    {
                                        browser.Stop();
                                    }
                                }
                                catch
                                { }
                                GlobalVariables.IsBusy = false;
                                // Program.Main runs the message loop with Application.Run() and no
                                // main form, so closing the form alone would not end it;
                                // ExitThread does.
                                Application.ExitThread();
                            }
                            else
                            {
                                // Cancelling keeps the form and any running work alive.
                                e.Cancel = true;
                            }

                        }
                        else
                        {
                            try
                            {
                                if (DataScrapThread != null)
                                {
                                    browser.Stop();
                                    // The worker is aborted. A helper thread that only sleeps ten
                                    // seconds is then waited on while messages are pumped, which
                                    // lets the worker's finally block, with its Invoke onto this
                                    // thread, run.
                                    DataScrapThread.Abort();
                                    Thread th = new Thread(new ThreadStart(wait));
                                    th.Start();
                                    while (th.IsAlive)
                                    {
                                        Application.DoEvents();
                                    }
                                }
                            }
                            catch
                            { }
                            GlobalVariables.IsBusy = false;
                            Application.ExitThread();
                            // Exit ends the process with code 1 even if other foreground threads
                            // are still running.
                            Environment.Exit(1);
                        }
                    }
                    else
                    {
                        e.Cancel = false;
                    }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message + x.StackTrace);
            }
		}
        /// <summary>
        /// Sleeps ten seconds; it runs on its own thread only as a timer for the scheduled-run
        /// shutdown.
        /// </summary>
        private void wait()
        {
            Thread.Sleep(10000);
        }
		
		/// <summary>
		/// Starts the guide page loading, creates the data folder and runs FormLoad on a second
		/// thread. In a scheduled run it then replays the task's configuration straight away.
		/// </summary>
		void mainFrm_Load(object sender, EventArgs e)
		{
			try
			{
                // Invoke from the worker threads reaches this thread only once the grid has its
                // handle; the grid's pane starts collapsed.
                IntPtr gridHandle = lsv_capturedData.Handle;
                browser.Navigate("https://www.guide-pages.example/images/web-dataextractor/guide/guide.html");
                // Held while FormLoad runs, so a click on the page or an open request is refused
                // by CheckIsBusy until the menus are ready.
                GlobalVariables.IsBusy = true;
                CreateDirectory();
                Thread t = new Thread(new ThreadStart(FormLoad));
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                if (MainVariables.ShedularArg != "")
                {
                    // FormLoad invokes onto this thread, so waiting with Join would block both
                    // threads. Pumping messages lets those calls run until the thread ends.
                    while (t.IsAlive)
                    {
                        Application.DoEvents();
                    }
                    // Cleared here as well, so the CheckIsBusy at the start of
                    // btn_openconfig_Click passes.
                    GlobalVariables.IsBusy = false;
                    btn_openconfig.PerformClick();
                }
			}
			catch(Exception ex) {
                		MessageBox.Show(ex.ToString());}
		}

        /// <summary>
        /// Runs on its own thread from mainFrm_Load: fills the favourites menu, shows the language
        /// flag and sends new-window links to the browser itself, then frees the busy flag.
        /// </summary>
        private void FormLoad()
        {
            try
            {
                // Runs on this worker thread; each menu item it adds is created through Invoke.
                AddFavouriteSiteToDropDownitem();
                // Shows the flag for the language read at start-up. It then hooks the ActiveX
                // NewWindow3 event, so a page's request for a new window is loaded into this
                // browser instead.
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                    ShowLanguageFlag();
                    ((SHDocVw.WebBrowser)browser.ActiveXInstance).NewWindow3 += new SHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(axBrowser_NewWindow3);
                }));
                FormLoadComplete = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
            finally
            {
                // Cleared whatever happened, so a failed load does not leave every later click
                // refused.
                GlobalVariables.IsBusy = false;
            }
        }

        void CreateDirectory()
        {
            if(!Directory.Exists(MainVariables.FolderPath))
            {
                Directory.CreateDirectory(MainVariables.FolderPath);
            }
        }
        /// <summary>
        /// Navigates, then blocks the caller while pumping messages until the page reports Complete
        /// or the stop button sets BrowserStop; there is no time limit. Because it pumps messages
        /// and touches controls, worker threads reach it only through Invoke. The URL is also
        /// stored in GlobalVariables.browserURL.
        /// </summary>
        internal void BrowserNavigation(string URL, bool isConfigStart)
        {
            try
            {
            GlobalVariables.browserURL = URL;
            browser.Navigate(URL);
            try
            {
            BrowserStop = false;
            lbl_status.Text = lstAlertBox.Items[46].ToString();
            lbl_image.Visible = true;
            // The timer ticks once a second and does nothing but advance TimeOutCounter.
            Time_Out.Interval = 1000;
            TimeOutCounter = 0;
            Time_Out.Enabled = true;
            Time_Out.Start();
            // counter starts at 1 and advances each time it is not ahead of TimeOutCounter, so the
            // status text is copied about once per tick. At tick 1 it is copied once and counter
            // becomes 2, which then waits for tick 2.
            int counter = 1;
            while (browser.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                if (BrowserStop == true)
                {
                    break;
                }
                if (counter <= TimeOutCounter)
                {
                    toolStripBrowserStatusLabel.Text = browser.StatusText;
                    counter++;
                }

            }
            
            Time_Out.Stop();
            }
            catch(Exception ex)
            { 
                MessageBox.Show(ex.StackTrace+ex.Message);
            } 
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace + ex.Message);
            }
            finally
            {
                // The finally resets the status text and hides the busy image whether the page
                // loaded, was stopped or failed.
                toolStripBrowserStatusLabel.Text = "Done";
                lbl_status.Text = lstAlertBox.Items[62].ToString();
                lbl_image.Visible = false;
                Application.DoEvents();
            }
        }

		/// <summary>
		/// Fills the favourites menu from links.xml with one item per child of the root, using the
		/// element text as the label and its url attribute as the address, as addLink writes them.
		/// A missing file leaves the menu empty; other failures show the exception.
		/// </summary>
		private void AddFavouriteSiteToDropDownitem()
		{
			try
			{
				if (File.Exists(MainVariables.linksXml))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(MainVariables.linksXml);
					XmlElement root = doc.DocumentElement;

					foreach (XmlElement node in root.ChildNodes)
					{
                        BindingDropDownofFavSite(node.InnerText, node.GetAttribute("url"));
					}
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message+ex.StackTrace);
			}
		}

        /// <summary>
        /// The item shows the link's name and keeps its address in Tag, which opening uses.
        /// </summary>
        private void BindingDropDownofFavSite(string favouriteLink, string url)
        {
            // Invoke is needed because FormLoad calls this from its worker thread; from the UI
            // thread it runs the body at once.
            lsv_capturedData.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    DropDownFavSite.DropDownItems.Add(favouriteLink);
                // Add puts the new item last, so this index reaches it to attach the address and
                // the handlers.
                int lastIndex = DropDownFavSite.DropDownItems.Count - 1;
                DropDownFavSite.DropDownItems[lastIndex].Tag = url;
                DropDownFavSite.DropDownItems[lastIndex].Click += new EventHandler(DropDownFavSite_Click);
                DropDownFavSite.DropDownItems[lastIndex].MouseUp += new MouseEventHandler(DropDownFavSite_MouseUp);
                }
                catch { }
            }));
        }

        /// <summary>
        /// Handles new-window requests from the ActiveX control by loading the requested address
        /// here and waiting for it; the managed NewWindow event is cancelled in browser_NewWindow.
        /// </summary>
        void axBrowser_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
		{
			BrowserNavigation(bstrUrl, false);
		}

        /// <summary>
        /// Fires for each frame as well as for the page itself; the work below runs only once the
        /// whole document reports Complete.
        /// </summary>
        void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {            
                try
                {
                    // A navigation not started through BrowserNavigation, such as a followed link,
                    // shows the busy image here too; the Complete branch hides it again.
                    if (!lbl_image.Visible)
                    {
                        lbl_status.Text = lstAlertBox.Items[46].ToString();
                        lbl_image.Visible = true;
                    }
                
                    // Check if HTML Document is completed loaded else dont do anything
                    if (e.Url.Equals(browser.Url) == false && browser.ReadyState != WebBrowserReadyState.Complete)
                        return;

                    if (browser.ReadyState == WebBrowserReadyState.Complete)
                    {
                        ComboboxAddressBar.Text = browser.Url.ToString();
                        // If Document contains html,head,body tag.
                        if (browser.Document != null && browser.Document.Body != null && browser.Document.Body.InnerHtml != null)
                        {
                            ComboboxAddressBar.Text = browser.Url.AbsoluteUri;
                            mshtml.HTMLDocument currentDocument = (HTMLDocument)browser.Document.DomDocument;
                            // iEvent is replaced with the new document's events; mouse-up handlers
                            // on the previous page are not carried over.
                            iEvent = (mshtml.HTMLDocumentEvents2_Event)currentDocument;
                            // While recording, clicks on every newly opened page are captured too.
                            if (!startconfig.Enabled)
                            {
                                // Removing before adding keeps a single handler even when the same
                                // document completes twice.
                                iEvent.onmouseup -= ClickEventHandler;
                                iEvent.onmouseup += ClickEventHandler;
                            }
                        }              
                        toolStripBrowserStatusLabel.Text = "Done";
                        if (lbl_image.Visible)
                        {
                            lbl_status.Text = lstAlertBox.Items[62].ToString();
                            lbl_image.Visible = false;
                        }
                    }    
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message + ex.StackTrace); }
        }

        void browser_NewWindow(object sender, CancelEventArgs e)
        {
            // Cancels every new window the managed control raises, so pages stay in this browser.
            e.Cancel = true;
        }

        void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {            
           // Mirrors the control's status text while navigating, and pumps messages so that it
           // repaints.
           toolStripBrowserStatusLabel.Text = browser.StatusText;
           Application.DoEvents();
        }

        void browser_CanGoForwardChanged(object sender, EventArgs e)
        {
            btn_fwd.Enabled = !btn_fwd.Enabled;
        }

        void browser_CanGoBackChanged(object sender, EventArgs e)
        {
            btn_back.Enabled = !btn_back.Enabled;
        }

        /// <summary>
        /// While recording, back is allowed only after a FOLLOW capture has set FollowFlag. It
        /// waits for the previous page and clears the flag, so the captures made next are stored as
        /// main-page entries. Outside recording it is a plain GoBack.
        /// </summary>
        void btn_back_Click(object sender, EventArgs e)
        {
            if (!startconfig.Enabled)
            {
                if (MainVariables.FollowFlag == true)
                {
                    browser.GoBack();
                    while (browser.ReadyState != WebBrowserReadyState.Complete)
                    {
                        Application.DoEvents();
                        toolStripBrowserStatusLabel.Text = browser.StatusText;
                    }
                    MainVariables.FollowFlag = false;
                }
            }
            else
                browser.GoBack();
        }
		  
		/// <summary>
		/// The mirror of btn_back_Click. While recording, forward is allowed only when FollowFlag
		/// is clear, and it sets the flag afterwards, so captures made on the page reached are
		/// stored as following entries.
		/// </summary>
		void btn_fwd_Click(object sender, EventArgs e)
		{
            if (!startconfig.Enabled)
            {
                if (MainVariables.FollowFlag == false)
                {
                    browser.GoForward();
                    while (browser.ReadyState != WebBrowserReadyState.Complete)
                    {
                        Application.DoEvents();
                        toolStripBrowserStatusLabel.Text = browser.StatusText;
                    }
                    ComboboxAddressBar.Text = browser.Url.AbsoluteUri;
                    MainVariables.FollowFlag = true;
                }
            }
            else
                browser.GoForward();
		}

		void btn_navigate_Click(object sender, EventArgs e)
		{
            BrowserNavigation(ComboboxAddressBar.Text, false);
		}

		void ComboboxAddressBar_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the address bar navigates, like the go button.
			if (e.KeyCode == Keys.Return)
			{
                BrowserNavigation(ComboboxAddressBar.Text, false);
			}
		}

		/// <summary>
		/// Invoke from the UI thread runs the body straight away. Setting BrowserStop ends the wait
		/// loop of a BrowserNavigation still running lower on the stack.
		/// </summary>
		void btn_stopNavigating_Click(object sender, EventArgs e)
		{
            lsv_capturedData.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    browser.Stop();
                    BrowserStop = true;
                    toolStripBrowserStatusLabel.Text = "Done";
                }
                catch { }
            }));
		}

        /// <summary>
        /// Enters recording mode. startconfig.Enabled going false is the flag that
        /// DocumentCompleted and the back and forward buttons read as recording on. Every other
        /// command except stop is disabled, the grid pane is shown, and its columns and rows are
        /// cleared.
        /// </summary>
        void startclick_toggleon()
        {
            GlobalVariables.IsBusy = false;
            browser.Enabled = true;
            lbl_image.Visible = false;
            lbl_status.Text = lstAlertBox.Items[62].ToString();
            btn_stopConfig.Enabled = true;
            stopconfig.Enabled = true;
            startconfig.Enabled = false;
            btn_startConfig.Enabled = false;
            btn_externallink.Enabled = false;
            btn_startmining.Enabled = false;
            toolStripMenuItem6.Enabled = false;
            btn_openconfig.Enabled = false;
            openToolStripMenuItem.Enabled = false;
            btn_saveconfig.Enabled = false;
            saveAsToolStripMenuItem.Enabled = false;
            btn_scheduler.Enabled = false;
            UrlExtrernalMenuItem.Enabled = false;
            ComboboxAddressBar.Enabled = false;
            btn_navigate.Enabled = false;
            btn_stopNavigating.Enabled = false;
            btn_addbookmark.Enabled = false;
            splitContainer1.Panel2Collapsed = false;
            ClearData();
        }
        /// <summary>
        /// Starts recording on the page shown: it becomes a main URL when it is not one yet, and
        /// its clicks go to ClickEventHandler. MainUrls is not emptied, since ReadConfigFile and the
        /// external links fill it around this call.
        /// </summary>
        void btn_startConfig_Click(object sender, EventArgs e)
        {
            // Needs a loaded page: browser.Url and iEvent are both used here, and iEvent is set
            // only by a completed document.
            startclick_toggleon();
            MainVariables.FirstStepMainURL = browser.Url.ToString();
            if (!MainVariables.MainUrls.Contains(MainVariables.FirstStepMainURL))
            {
                MainVariables.MainUrls.Add(MainVariables.FirstStepMainURL);
            }
            // Attached to the current document; DocumentCompleted attaches it again for pages
            // loaded later.
            iEvent.onmouseup -= ClickEventHandler;
            iEvent.onmouseup += ClickEventHandler;
        }

        void btn_stopConfig_Click(object sender, EventArgs e)
        {
            // iEvent is null until a page has completed, so this check keeps stop usable at any
            // time.
            if (iEvent != null)
            {
                iEvent.onmouseup -= ClickEventHandler;
            }
            btn_startclick_toggleOff();
        }

        /// <summary>
        /// Empties the grid and its copy, both columns and rows; dt, lstStatus and
        /// MainVariables.Config keep their contents.
        /// </summary>
        internal void ClearData()
        {
            lsv_capturedData.Columns.Clear();
            lsv_capturedData.Items.Clear();
            lstListview.Columns.Clear();
            lstListview.Items.Clear();
        }
        /// <summary>
        /// Leaves recording mode. Mining, saving and save-as are enabled again only when Config
        /// holds at least one entry.
        /// </summary>
        void btn_startclick_toggleOff()
        {
            GlobalVariables.IsBusy = false;
            browser.Enabled = true;
            lbl_image.Visible = false;
            lbl_status.Text = lstAlertBox.Items[62].ToString();
            btn_stopConfig.Enabled = false;
            stopconfig.Enabled = false;
            startconfig.Enabled = true;
            btn_startConfig.Enabled = true;
            btn_externallink.Enabled = true;
            btn_openconfig.Enabled = true;
            openToolStripMenuItem.Enabled = true;
            btn_scheduler.Enabled = true;
            UrlExtrernalMenuItem.Enabled = true;
            ComboboxAddressBar.Enabled = true;
            btn_navigate.Enabled = true;
            btn_stopNavigating.Enabled = true;
            btn_addbookmark.Enabled = true;
            if (MainVariables.Config.Count > 0)
            {
                btn_startmining.Enabled = true;
                toolStripMenuItem6.Enabled = true;
                btn_saveconfig.Enabled = true;
                saveAsToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Highlights leaf elements only, those without children: the element's inline style is
        /// saved once and a yellow background appended. The ContainsKey check stops a second hover
        /// from saving the highlighted style in place of the earlier one.
        /// </summary>
        private void document_MouseOver(object sender, HtmlElementEventArgs e)
        {
            if (e.ToElement.Children.Count == 0)
            {
                element = e.ToElement;
                if (!elementStyles.ContainsKey(element))
                {
                    string style = element.Style;
                    elementStyles.Add(element, style);
                    element.SetAttribute("onmouseover", "");
                    element.Style = style + "; background-color: yellow; ";
                }
            }

        }

        /// <summary>
        /// Puts back the saved style of the element being left and forgets it; elements that were
        /// never saved are untouched.
        /// </summary>
        private void document_MouseLeave(object sender, HtmlElementEventArgs e)
        {
            element = e.FromElement;
            if (elementStyles.ContainsKey(element))
            {
                string style = elementStyles[element];
                elementStyles.Remove(element);
                element.Style = style;
            }
        }
        #region Scraping_Part 
        /// <summary>
        /// Resolves a link against the page address. For example, a base ending in /x/y.html with
        /// p?id=5 gives the same base ending in /x/p?id=5, and an absolute link replaces the base.
        /// An empty base returns an empty string, and a base that is not an absolute URI makes new
        /// Uri throw.
        /// </summary>
        public string ToAbsoluteUrl(string relativeUrl,string mainuri)
        {
            if (mainuri == "")
                return "";
            Uri folderUri = new Uri(mainuri);
            Uri absolute = new Uri(folderUri, relativeUrl);
            return absolute.ToString();
        }
       /// <summary>
       /// Returns the text before the first occurrence of a: "Price-2" with "-" gives "Price", and
       /// no occurrence gives an empty string.
       /// </summary>
       public string Before(string value, string a)
        {
            // Get substring before a string.
            int posA = value.IndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            return value.Substring(0, posA);
        }

        /// <summary>
        /// Returns the text after the last occurrence of a: "Price-2" with "-" gives "2", while no
        /// occurrence, or a at the very end, gives an empty string.
        /// </summary>
        public string After(string value, string a)
        {
            // Get substring after a string.
            int posA = value.LastIndexOf(a);
            if (posA == -1)
            {
                return "";
            }
            int adjustedPosA = posA + a.Length;
            if (adjustedPosA >= value.Length)
            {
                return "";
            }
            return value.Substring(adjustedPosA);
        }
        private bool OFFClickEventHandler(IHTMLEventObj e)
        {
            return false;
        }
        /// <summary>
        /// Runs on the UI thread for each mouse-up on the page while recording. CheckIsBusy both
        /// tests and takes the busy flag, so a click during another capture is ignored. The browser
        /// is disabled so the page cannot be clicked or left mid-capture; DataScraperNew enables it
        /// again. Only an element with a parent and a tag name, so not the document root, starts a
        /// capture.
        /// </summary>
        private void ClickEventHandler(IHTMLEventObj e)
        {
            try
            {
                if (CheckIsBusy())
                {
                    return;
                }
                browser.Enabled = false;
                MainVariables.ActiveElement = e.srcElement;
                LocalElement = MainVariables.ActiveElement;
               if (MainVariables.ActiveElement.parentElement != null && MainVariables.ActiveElement.tagName != null)
                {
                    DataScrapThread = new Thread(DataScraperNew);
                    DataScrapThread.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
           finally
            {
            }
        }

        /// <summary>
        /// Application.DoEvents for the code that also runs on the worker threads. There .NET pumps
        /// nothing, while Mono handles the UI thread's window events alongside that thread and
        /// fails at random (a capture or an opened configuration then stops), so only the UI
        /// thread pumps.
        /// </summary>
        private void DoEvents()
        {
            if (!lsv_capturedData.InvokeRequired)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Test-and-set on GlobalVariables.IsBusy. It returns true when the flag is already held;
        /// otherwise it takes the flag and returns false, and the caller has to clear it when done.
        /// There is no lock; its callers here all run on the UI thread.
        /// </summary>
        private bool CheckIsBusy()
        {
            if (GlobalVariables.IsBusy)
            {
                return true;

            }
            else
            {
                GlobalVariables.IsBusy = true;
                return false;
            }
        }
        /// <summary>
        /// Worker body of one capture. It takes the DOM, lets the user choose options in frmtoolbox
        /// on the UI thread, builds the clicked element's path, captures by type, then appends the
        /// entry to Config. Any exception is swallowed, and the finally frees the busy flag and
        /// re-enables the browser and navigation.
        /// </summary>
        private void DataScraperNew()
        {
            try
            {
            lsv_capturedData.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // The DOM is read on the UI thread and kept in MainVariables.DOC, which
                    // MatchingElements searches later.
                    MainVariables.DOC = (mshtml.IHTMLDocument2)browser.Document.DomDocument;
                }
                catch { }
            }));
            lsv_capturedData.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    // The dialog is made on the UI thread that shows it, so its menu is drawn, and
                    // loads resources for that thread's UI culture.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalVariables.DefaultLanguage);
                    frmtoolbox frm = new frmtoolbox(this);
                    // The dialog is modal to this form. When it is not closed with OK, the worker
                    // is aborted, and its catch and finally still reset the busy flag and the
                    // browser.
                    if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        GlobalVariables.IsBusy = false;
                        DataScrapThread.Abort();
                        return;
                    }
                    else
                    {
                        // Without a name no column is added, and bind then adds no cells for this
                        // capture.
                        if (MainVariables.ColumnName != "")
                        {
                            SetColumnName();
                        }
                    }
                }   catch {}
            }));

            // For a CLICK capture, navigation is blocked so the clicks that bind performs keep the
            // page, and ActiveElement is put back from LocalElement; the finally allows navigation
            // again.
            if (MainVariables.CaptureType == "CLICK")
            {
                browser.AllowNavigation = false;
                MainVariables.ActiveElement = LocalElement;
            }
          
            // Built from the worker thread, which reads the COM elements directly.
            MainVariables.GlobalXpath = GetXpathOfActiveElement(MainVariables.ActiveElement);
                        lsv_capturedData.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
            browser.Enabled = true;
            lbl_status.Text = lstAlertBox.Items[47].ToString();
            lbl_image.Visible = true;
                        }
                        catch { }
                        }));
            #region:::Follow:::
            // FOLLOW captures only the clicked element's own link; the grid ends up showing that
            // one absolute address.
            if (MainVariables.CaptureType == "FOLLOW")
            {
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                }));
               
                 // Takes the href value, either double-quoted or unquoted up to whitespace.
                 // Example: href="p?id=5&amp;x=1" gives p?id=5&amp;x=1, decoded below to
                 // p?id=5&x=1.
                 MainVariables.MatchString = (Regex.Match(MainVariables.ActiveElement.outerHTML, "href\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))", RegexOptions.IgnoreCase).Groups[1].Value);
             
                    if (MainVariables.MatchString == "" || MainVariables.MatchString == null)
                    {
                        // When no href is found, the first absolute http or https address in the
                        // element's HTML is taken instead.
                        MatchCollection matches = Regex.Matches(MainVariables.ActiveElement.outerHTML, "http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
                        foreach (Match matched in matches)
                        {
                            MainVariables.MatchString +=matched.Value;
                            break;
                        }
                    }

                    // Decoding comes after extraction because outerHTML writes & in attributes as
                    // &amp;.
                    MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                    lsv_capturedData.Invoke(new MethodInvoker(delegate
                {   try
                    {
                        // ListView.Clear drops columns as well as rows, so the FOLLOW result
                        // replaces the whole grid; lstListview only gets the row added.
                        lsv_capturedData.Clear();
                       // The address bar holds the page's absolute address, set in
                       // DocumentCompleted, and serves as the base.
                       MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, ComboboxAddressBar.Text);
                        lsv_capturedData.Items.Add(MainVariables.ScrapData);
                        lstStatus.Add(MainVariables.ScrapData);
                        lstListview.Items.Add(MainVariables.ScrapData);
                    }
                    catch { }
                }));
            }
            #endregion
            #region::Multi_Captured:::
           else if (MainVariables.CaptureType == "MULTIPLE")
            {
                // MULTIPLE records the clicked element's trimmed text in RegEXString and binds
                // nothing; an element without text stores the literal Null.
                if (MainVariables.ActiveElement.innerText != null)
                {
                    MainVariables.RegEXString = MainVariables.ActiveElement.innerText.Trim();
                }
                else
                {
                    MainVariables.RegEXString = "Null";
                }
            }
            #endregion
            #region::default::
           else
            {
                ScrapElement();
            }
            #endregion
            // The entry is written at IndexNumber right after being added. FollowNumber is stored
            // as 0 unless this is a FOLLOW capture, which bumps the running counter: the first
            // FOLLOW stores 1, the second 2, and entries recorded in between keep 0 but carry
            // FollowFlag true.
            MainVariables.Config.Add(new ConfigurationClass());
            MainVariables.Config[MainVariables.IndexNumber].Xpath = MainVariables.GlobalXpath;
            MainVariables.Config[MainVariables.IndexNumber].Type = MainVariables.CaptureType;
            MainVariables.Config[MainVariables.IndexNumber].ColumnName =MainVariables.ColumnName;
            MainVariables.Config[MainVariables.IndexNumber].FollowLink = MainVariables.FollowFlag;
            MainVariables.Config[MainVariables.IndexNumber].CaptureURL = MainVariables.CaptureURL;
            MainVariables.Config[MainVariables.IndexNumber].CaptureNumber = MainVariables.CaptureNumber;
            MainVariables.Config[MainVariables.IndexNumber].CaptureEmail = MainVariables.CaptureEmail;
            MainVariables.Config[MainVariables.IndexNumber].FollowNumber = 0;
            MainVariables.Config[MainVariables.IndexNumber].Pages = MainVariables.ScrapPages;
            MainVariables.Config[MainVariables.IndexNumber].RegEXEpression = MainVariables.RegEXString;
            MainVariables.Config[MainVariables.IndexNumber].NextPageMine = MainVariables.NextPageMine;
            // Cleared after copying, so a page count belongs only to the entry it was given with.
            MainVariables.ScrapPages = "";
            if (MainVariables.CaptureType == "FOLLOW")
            {
                MainVariables.FollowFlag = true;
                MainVariables.FollowNumber++;
                MainVariables.Config[MainVariables.IndexNumber].FollowNumber = MainVariables.FollowNumber;
            }
  
            // Advanced last, so the next entry lands on a fresh slot.
            MainVariables.IndexNumber++;
            }
            catch { }
            finally
            {
                // Runs after completion, failure or abort alike.
                GlobalVariables.IsBusy = false;
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        lbl_status.Text = lstAlertBox.Items[62].ToString();
                        lbl_image.Visible = false;
                        browser.Enabled = true;
                        browser.AllowNavigation = true;
                    }
                    catch { }
                }));
            }
        }
        /// <summary>
        /// Binds every element that matches the clicked path, one grid value each.
        /// </summary>
        internal void ScrapElement()// Main Methods of Scraper Dont touch without brainstorming
        {
            List<IHTMLElement> PreparedList = MatchingElements();
            // Row pointer for bind's non-first columns; the first matched element fills row 0.
            i = 0;
            foreach (IHTMLElement po in PreparedList)
            {
                // On the worker threads that call this, DoEvents does nothing.
                DoEvents();
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        lbl_status.Text = lstAlertBox.Items[48].ToString();
                    }
                    catch { }
                }));
                bind(po, MainVariables.CaptureType);
                // When GlobalVariables.startCaptureStartForClick is set, it is cleared and binding
                // stops after the element just handled.
                if (GlobalVariables.startCaptureStartForClick)
                {
                    GlobalVariables.startCaptureStartForClick = false;
                    break;
                }
            }    
            lsv_capturedData.Invoke(new MethodInvoker(delegate
            {
                try
                {
            // Pads short rows, then sizes the columns to their content. With no rows, Items[0]
            // throws and the catch skips the resize too.
            FillEmaptySpaceinlistview();
            lsv_capturedData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
                catch { }
            }));
        }
        /// <summary>
        /// Finds every element that matches the clicked path, widening it to repeated sibling
        /// blocks. Example: path BODY[0][]\UL[0][]\LI[1][]\A[0][] (first link
        /// of the second item of the first list). Level UL[0] keeps that list. At level LI[1],
        /// LI[1] matches exactly and every other LI whose first A has an empty class matches
        /// loosely; two or more matches against one candidate list widen the set to all of them.
        /// Level A[0] then picks the first link of each kept LI.
        /// </summary>
        internal List<IHTMLElement> MatchingElements()
        {
            // Segments have the form TAG[n][class], root level first, one per nesting level, as
            // GetXpathOfActiveElement builds them.
            MainVariables.ArrayofGlobalXpath = MainVariables.GlobalXpath.Split('\\');
            mshtml.IHTMLElementCollection AllElements = MainVariables.DOC.all;
            // Level 0 starts from every element in the document with the first segment's tag.
            mshtml.IHTMLElementCollection Matchings = (mshtml.IHTMLElementCollection)AllElements.tags(RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[0]));
            List<IHTMLElement> PreparedList = new List<IHTMLElement>();
            foreach (IHTMLElement i in Matchings)
            {
                PreparedList.Add(i);
            }

            List<IHTMLElement> Selectedpoints = new List<IHTMLElement>();
            List<IHTMLElement> TempSelected = new List<IHTMLElement>();
            List<IHTMLElement> TempLooping = new List<IHTMLElement>();
            List<IHTMLElement> TempMatched = new List<IHTMLElement>();
            bool listcountmatch = false;
            // Each later level replaces the candidates with chosen children of the current ones.
            for (int g = 1; g <= MainVariables.ArrayofGlobalXpath.Length - 1; g++)
            {
                DoEvents();
                Selectedpoints.Clear();
                // The grid's row count is read on the UI thread once per level.
                int listviewitemcount = 0;
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        listviewitemcount = lsv_capturedData.Items.Count;
                    }
                    catch { }
                }));
                // Once the grid's row count equals the number of candidates at some level,
                // listcountmatch stays true for the rest of the walk; a candidate without an exact
                // child match is then kept itself.
                int DefaultMatches = PreparedList.Count;
                if (listviewitemcount == DefaultMatches)
                {
                    listcountmatch = true;
                }
                foreach (IHTMLElement i in PreparedList)
                {
                    DoEvents();
                    mshtml.IHTMLElementCollection Childrens = (mshtml.IHTMLElementCollection)i.children;
                    foreach (IHTMLElement lp in Childrens)
                    {
                        DoEvents();
                        string tagnames = lp.tagName.ToUpper();
                        string tagnameswithindexes = RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[g]).ToUpper();
                        // count is the number of earlier siblings with the same tag, so the third
                        // LI of its parent becomes LI[2]; the class part is dropped on both sides
                        // before comparing.
                        mshtml.IHTMLElementCollection Siblings = (mshtml.IHTMLElementCollection)lp.parentElement.children;
                        int count = 0;
                        foreach (IHTMLElement ip in Siblings)
                        {
                            DoEvents();
                            if (ip.sourceIndex == lp.sourceIndex)
                            {
                                break;
                            }
                            if (ip.tagName.ToUpper() == lp.tagName.ToUpper())
                            {
                                count++;
                            }
                        }
                        tagnames = tagnames + "[" + count + "]" ;
                        tagnameswithindexes = RemoveClass(MainVariables.ArrayofGlobalXpath[g]).ToUpper();
                        // An exact match on tag and index goes into both TempSelected and
                        // TempMatched.
                        if (tagnames == tagnameswithindexes)
                        {
                            TempSelected.Add(lp);
                            TempMatched.Add(lp);
                        }
                        else
                        {
                            // A loose match is tried when a deeper level exists and no FOLLOW is
                            // active. lp is kept if one of its children equals the next segment in
                            // full: tag, same-tag index and upper-cased class. For example, with
                            // next segment A[0][] and an lp whose first A has no class, that child
                            // reads A[0][] and lp matches.
                            if (g + 1 < MainVariables.ArrayofGlobalXpath.Length && !MainVariables.FollowFlag)
                            {
                                IHTMLElementCollection Grandchildren = (mshtml.IHTMLElementCollection)lp.children;
                                count = 0;

                                foreach (IHTMLElement ix in Grandchildren)
                                {
                                    DoEvents();
                                    if (ix.sourceIndex == i.sourceIndex)
                                    {
                                        break;
                                    }
                                    string classname = "";
                                    try
                                    {
                                        // A null className throws on ToUpper and is taken as an
                                        // empty class.
                                        classname = ix.className.ToUpper();
                                    }
                                    catch { classname = "";}
                                    tagnames = ix.tagName.ToUpper() + "[" + count + "]["+classname+"]";
                                    tagnameswithindexes = MainVariables.ArrayofGlobalXpath[g + 1].ToUpper();
                                    // count rises only for children with the next segment's tag,
                                    // and only after the text is built, so the first such child
                                    // reads [0].
                                    if (ix.tagName.ToUpper() == RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[g + 1].ToUpper()))
                                    {
                                        count++;
                                    }
                                    if (tagnames == tagnameswithindexes)
                                    {
                                        TempLooping.Add(lp);
                                        TempMatched.Add(lp);
                                    }
                                }
                            }
                            else
                            {
                                // At the last level, when no FOLLOW is active, any child with the
                                // segment's tag matches loosely whatever its index; a final
                                // TD[3][] keeps every TD of each row.
                                if ((g + 1 == MainVariables.ArrayofGlobalXpath.Length || DefaultMatches == 1) && !MainVariables.FollowFlag)
                                {
                                    tagnames = lp.tagName.ToUpper();
                                    tagnameswithindexes = RemoveClassAndIndex(MainVariables.ArrayofGlobalXpath[g]).ToUpper();
                                    if (tagnames == tagnameswithindexes)
                                    {
                                        TempLooping.Add(lp);
                                        TempMatched.Add(lp);
                                    }
                                }
                            }

                        }
                    }

                    // Decided per candidate: when its loose matches reach the total number of
                    // candidates, all its matches, loose and exact, are kept; otherwise only the
                    // exact ones. A single UL candidate whose LI children give five loose matches
                    // plus the exact one keeps all six; with three candidates and two loose
                    // matches, only the exact match stays.
                    if (TempLooping.Count >= DefaultMatches)
                    {
                        foreach(IHTMLElement matched in TempMatched)
                        {
                            DoEvents();
                            Selectedpoints.Add(matched);
                        }
                    }
                    else
                    {
                        foreach (IHTMLElement matched in TempSelected)
                        {
                            DoEvents();
                            Selectedpoints.Add(matched);
                        }
                        
                    }
                    int counts = TempSelected.Count;
                    if (listcountmatch == true && counts==0)
                    {
                        Selectedpoints.Add(i);
                    }
                    // During a FOLLOW replay, a candidate with no exact child match is carried on
                    // unchanged to the next level.
                    if (counts == 0 && MainVariables.FollowFlag == true)
                    {
                        Selectedpoints.Add(i);
                    }
                    TempLooping.Clear();
                    TempSelected.Clear();
                    TempMatched.Clear();
                }
                // The chosen elements become the next level's candidates; after the last level
                // they are the result.
                PreparedList.Clear();
                foreach (IHTMLElement il in Selectedpoints)
                {
                    DoEvents();
                    PreparedList.Add(il);
                }
            }
            return PreparedList;
        }
        /// <summary>
        /// Pads each row after the first with one "  ---  " cell when its cell count differs from
        /// row 0's; a row short by two still gets only one cell per call. FOLLOW grids, and grids
        /// whose first row has a single cell, are left alone.
        /// </summary>
        private void FillEmaptySpaceinlistview()
        {
            int totalrowcount = lsv_capturedData.Items.Count;
            int totalcolumncount = lsv_capturedData.Items[0].SubItems.Count-1;
            if (MainVariables.CaptureType != "FOLLOW" && totalcolumncount>0)
            {
                for (int i = 1; i < totalrowcount; i++)
                {
                    DoEvents();
                    if (lsv_capturedData.Items[0].SubItems.Count - 1 != lsv_capturedData.Items[i].SubItems.Count - 1)
                    {
                        lsv_capturedData.Items[i].SubItems.Add("  ---  ");
                    }
                }
            }
        }
        /// <summary>
        /// Returns the tag part of a segment, upper-cased: LI[1][x] gives LI. Without a [ after the
        /// first character, the result is empty.
        /// </summary>
        private string RemoveClassAndIndex(string segment)
        {
            int getindex = segment.IndexOf("[");
            if (getindex > 0)
            {
                return segment.Substring(0, getindex).ToUpper();
            }
            else
                return "";
        }
        /// <summary>
        /// Returns the tag and index of a segment, upper-cased: LI[1][x] gives LI[1]. Without a ]
        /// after the first character, the result is empty.
        /// </summary>
        public static string RemoveClass(string segment)
        {
            int getindex = segment.IndexOf("]");
            if (getindex > 0)
            {
                return segment.Substring(0, getindex + 1).ToUpper();
            }

            else
                return "";
        }
        /// <summary>
        /// Makes ColumnName unique by a numeric suffix, then adds it to the grid, lstListview and
        /// dt. Columns are checked in order and the name is renamed as it goes: with "Price" and
        /// "Price-2" present, "Price" becomes "Price-2" and then "Price-3". The columns are checked
        /// again until a pass renames nothing, since a renamed name can clash with an earlier one.
        /// </summary>
        internal void SetColumnName()
        {
            lsv_capturedData.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    string checkedName;
                    do
                    {
                    checkedName = MainVariables.ColumnName;
                    foreach (ColumnHeader i in lsv_capturedData.Columns)
                    {
                        // This runs on the UI thread inside Invoke, so it pumps that thread's
                        // messages.
                        Application.DoEvents();
                        if (i.Text.ToLower() == MainVariables.ColumnName.ToLower())
                        {
                            if (MainVariables.ColumnName.Contains("-"))
                            {
                                string Getnumber = After(MainVariables.ColumnName, "-");
                                // The text after the last hyphen has to be a number. A name such
                                // as Date-from makes Convert throw; the catch swallows the
                                // exception and no column is added anywhere.
                                int finalnumber = Convert.ToInt32(Getnumber) + 1;
                                MainVariables.ColumnName = Before(MainVariables.ColumnName, "-");
                                MainVariables.ColumnName = MainVariables.ColumnName + "-" + finalnumber.ToString();
                            }
                            else
                            {
                                MainVariables.ColumnName = MainVariables.ColumnName + "-2";
                            }
                        }
                    }
                    } while (checkedName != MainVariables.ColumnName);
                    // The grid, its off-screen copy and dt all get the same final name.
                    lsv_capturedData.Columns.Add(MainVariables.ColumnName);
                    lsv_capturedData.Columns[lsv_capturedData.Columns.Count-1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                    lstListview.Columns.Add(MainVariables.ColumnName);
					dt.Columns.Add(MainVariables.ColumnName);
                }
                catch { }
            }));
        }
        /// <summary>
        /// Walks up from the element, writing TAG[n][class] for each level, where n counts earlier
        /// siblings with the same tag and a null class gives empty brackets. The walk stops at the
        /// element without a parent, which is not recorded. Segments are then reversed and joined
        /// with backslashes. Example: HTML &gt; BODY &gt; second DIV with class c &gt; first A
        /// gives /A[0][]/DIV[1][c]/BODY[0][], then BODY[0][]\DIV[1][c]\A[0][].
        /// </summary>
        private string GetXpathOfActiveElement(IHTMLElement LocalActiveElement)
        {
            string XpathString = "";

            while (LocalActiveElement.parentElement != null && LocalActiveElement.tagName != null)
            {
                DoEvents();
                string tagname = LocalActiveElement.tagName;
                string classname = LocalActiveElement.className;
                mshtml.IHTMLElementCollection Siblings = (mshtml.IHTMLElementCollection)LocalActiveElement.parentElement.children;
                int count = 0;
                foreach (IHTMLElement i in Siblings)
                {
                    DoEvents();
                    if (i.sourceIndex == LocalActiveElement.sourceIndex)
                    {
                        break;
                    }
                    if (i.tagName == LocalActiveElement.tagName)
                    {
                        count++;
                    }
                }
                if (classname == null)
                {
                    XpathString = XpathString + "/" + tagname.ToUpper() + "[" + count.ToString() + "][" + "" + "]";
                }
                else
                {
                    XpathString = XpathString + "/" + tagname.ToUpper() + "[" + count.ToString() + "][" + classname + "]";
                }
                if (LocalActiveElement.parentElement != null)
                {
                    LocalActiveElement = LocalActiveElement.parentElement;
                }
                else
                    break;
            }
            string[] segments = XpathString.Split('/');
            XpathString = "";
            for (int i = segments.Length - 1; i >= 0; i--)
            {
                DoEvents();
                if (segments[i] != "")
                {
                    XpathString += segments[i];
                    // Split leaves an empty first segment, so a separator follows every kept
                    // segment except the one at index 1, which comes last.
                    if (i > 1)
                    {
                        XpathString += "\\";
                    }
                }
            }
            return XpathString;
        }

        /// <summary>
        /// Sets MainVariables.ScrapData from one element according to CaptureType, then filters it
        /// on the UI thread and writes it into the grid. The first column adds one row per value;
        /// later columns fill row i and advance it, adding a row headed "--" when the values
        /// outnumber the rows. Example: a first column of 3 rows followed by a capture of 4
        /// elements fills rows 0 to 2 and adds a fourth row.
        /// </summary>
        public void bind(IHTMLElement ScrapElement, String callby)
        {
            try
            {
                // Cleared first, so a type that sets nothing leaves an empty value, which becomes
                // N/A below.
                MainVariables.ScrapData = "";
                if (MainVariables.CaptureType == "TEXT")
                {
                    if (ScrapElement.innerText != null)
                    {
                        MainVariables.ScrapData = ScrapElement.innerText.Trim();
                        // For TEXT captures, the href of the first <a> with an href inside the
                        // element is also collected in lstLink.
                        if (ScrapElement.outerHTML.Contains("href"))
                        {
                            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                            doc.LoadHtml(ScrapElement.outerHTML);
                            HtmlAgilityPack.HtmlNode anchor = doc.DocumentNode.SelectSingleNode("//a[@href]");
                            if (anchor != null)
                                lstLink.Add(anchor.Attributes["href"].Value);
                        }
                    }
                }
                else if (MainVariables.CaptureType == "HTML")
                {
                    // HTML keeps the element's full outer markup, its own tag included.
                    MainVariables.ScrapData = ScrapElement.outerHTML;
                }
                else if (MainVariables.CaptureType == "CLICK")
                {
                    lsv_capturedData.Invoke(new MethodInvoker(delegate
                         {
                             try
                             {
                                 // The element is clicked on the UI thread; no value is bound for
                                 // CLICK.
                                 ScrapElement.click();
                                 DoEvents();
                             }
                             catch { }
                         }));
                }
                else if (MainVariables.CaptureType == "IMAGE")
                {
                    // Takes the first img src in the element's HTML. The value has to be followed
                    // by a space or a quote, so <img src="a.png" alt=""> gives a.png, while an
                    // unquoted src ending at > gives nothing and so N/A.
                    MainVariables.ScrapData = Regex.Match(ScrapElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
                }
                else if (MainVariables.CaptureType == "LINK")
                {
                    try
                    {
                        // LINK and FOLLOW read the href the same way as the recorded FOLLOW
                        // capture and resolve it against the address bar.
                        MainVariables.MatchString = (Regex.Match(ScrapElement.outerHTML, "href\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))", RegexOptions.IgnoreCase).Groups[1].Value);
                        if (MainVariables.MatchString == "" || MainVariables.MatchString == null)
                        {
                            MatchCollection matches = Regex.Matches(ScrapElement.outerHTML, "http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
                            foreach (Match matched in matches)
                            {
                                MainVariables.MatchString += matched.Value;
                                break;
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        lsv_capturedData.Invoke(new MethodInvoker(delegate{
                                        try
                                            {
                                                // Invoked because the address bar belongs to the UI
                                                // thread.
                                                MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, ComboboxAddressBar.Text);
                                            }
                                        catch {}
                                    }));
                    }
                    catch (Exception) { }
                }
                else if (MainVariables.CaptureType == "FOLLOW")
                {
                    try
                    {
                        MainVariables.MatchString = (Regex.Match(ScrapElement.outerHTML, "href\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))", RegexOptions.IgnoreCase).Groups[1].Value);
                        if (MainVariables.MatchString == "" || MainVariables.MatchString == null)
                        {
                            MatchCollection matches = Regex.Matches(ScrapElement.outerHTML, "http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
                            foreach (Match matched in matches)
                            {
                                MainVariables.MatchString +=matched.Value;
                                break;
                            }
                        }
                        MainVariables.MatchString = HttpUtility.HtmlDecode(MainVariables.MatchString);
                        lsv_capturedData.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                MainVariables.ScrapData = ToAbsoluteUrl(MainVariables.MatchString, ComboboxAddressBar.Text);
                            }
                        catch{ }
                    }));
                    }
                    catch (Exception) { }
                }
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {   try
                    {
                        // Filtering and grid updates apply only to value types with a column;
                        // FOLLOW, MULTIPLE, CLICK and an empty column name add no cells here.
                        if (MainVariables.CaptureType != "FOLLOW" && MainVariables.CaptureType != "MULTIPLE" && MainVariables.CaptureType != "CLICK" && MainVariables.ColumnName != "")
                        {

                            // Order matters: the marker trim comes first, then the URL, number and
                            // email filters, each replacing ScrapData with its matches joined by
                            // two spaces. A filter that finds nothing leaves an empty value, shown
                            // as N/A.
                            ApplyregEx();
                            CaptureUrl();
                            CaptureNumber();
                            CaptureEmail();
                            if (MainVariables.ScrapData == null)
                            {
                                MainVariables.ScrapData = "N/A";
                            }
                            else if (MainVariables.ScrapData.Trim() == "")
                            {
                                MainVariables.ScrapData = "N/A";
                            }

                            if (lsv_capturedData.Columns.Count <= 1)
                            {
                                // With at most one column, every value starts a new row and is
                                // also kept in lstStatus.
                                lsv_capturedData.Items.Add(MainVariables.ScrapData);
                                lstStatus.Add(MainVariables.ScrapData);
                                lstListview.Items.Add(MainVariables.ScrapData);
                            }

                            else
                            {
                                // i equals the row count when this column has more values than
                                // there are rows.
                                if (i == lsv_capturedData.Items.Count)
                                {
                                    lsv_capturedData.Items.Add("--");
                                     lstListview.Items.Add("--");
                                }
                                lsv_capturedData.Items[i].SubItems.Add(MainVariables.ScrapData);
                                lstListview.Items[i].SubItems.Add(MainVariables.ScrapData);
                                i++;
                            }
                        }

                    }
                    catch { }
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Keeps only phone-like runs: a digit or plus, then separators and digits, ending in three
        /// digits. "Call +1 (555) 123-4567 now" yields "+1 (555) 123-4567" followed by two spaces.
        /// </summary>
        private void CaptureNumber()
        {
            if (MainVariables.CaptureNumber)
            {
                if (MainVariables.ScrapData != null && MainVariables.ScrapData != "")
                {
                    string matching = "[0-9\\+]+[0-9\\-\\(\\)\\+\\/\\ \\;]+[0-9][0-9][0-9]";
                    MatchCollection matches = Regex.Matches(MainVariables.ScrapData, matching);
                    MainVariables.ScrapData = "";
                    foreach (Match match in matches)
                    {
                        MainVariables.ScrapData = MainVariables.ScrapData + match.Value + "  ";
                    }
                }
            }
        }
        /// <summary>
        /// Keeps only http and https addresses. Spaces are inside the path character class, so
        /// words following a path are taken as part of it.
        /// </summary>
        private void CaptureUrl()
        {
            if (MainVariables.CaptureURL)
            {
                if (MainVariables.ScrapData != null && MainVariables.ScrapData != "")
                {
                    string matching = "http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?";
                    MatchCollection matches = Regex.Matches(MainVariables.ScrapData, matching);
                    MainVariables.ScrapData = "";
                    foreach (Match match in matches)
                    {
                        MainVariables.ScrapData = MainVariables.ScrapData + match.Value + "  ";
                    }
                }
            }
        }
        /// <summary>
        /// Keeps only text shaped like an e-mail address with a two- to five-letter ending, each
        /// match followed by two spaces; an empty value is left as it is.
        /// </summary>
        private void CaptureEmail()
        {
            if (MainVariables.CaptureEmail)
            {
                if (MainVariables.ScrapData != null && MainVariables.ScrapData != "")
                {
                    string matching = @"([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})";
                    MatchCollection matches = Regex.Matches(MainVariables.ScrapData, matching);
                    MainVariables.ScrapData = "";
                    foreach (Match match in matches)
                    {
                        MainVariables.ScrapData = MainVariables.ScrapData + match.Value + "  ";
                    }
                }
            }
        }
        #endregion

        #region BrowserToolStrip
        void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.ShowPageSetupDialog();
        }

        void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.ShowPropertiesDialog();
        }

        /// <summary>
        /// Wired to the Exit menu item; Close raises FormClosing, which asks before quitting.
        /// </summary>
        void mainFrm_FormClosing(object sender, EventArgs e)
        {
            Close();
        }

        void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This requires SecurityPermissionFlag.UnmanagedCode
            browser.Document.ExecCommand("Cut", false, null);
        }

        void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This requires SecurityPermissionFlag.UnmanagedCode
            browser.Document.ExecCommand("Copy", false, null);
        }

        void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This requires SecurityPermissionFlag.UnmanagedCode
            browser.Document.ExecCommand("Paste", false, null);
        }
        void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This requires SecurityPermissionFlag.UnmanagedCode
            browser.Document.ExecCommand("SelectAll", true, null);
        }

        void deleteBrowserHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            delBrowserHistory();
        }

        /// <summary>
        /// Each checked option starts rundll32 with the system's clear-tracks entry point; the
        /// processes are not waited for, and their results are not checked.
        /// </summary>
        private void delBrowserHistory()
        {
            DeleteBrowsingHistory dn = new DeleteBrowsingHistory();
            if (dn.ShowDialog() == DialogResult.OK)
            {
                if (dn.History.Checked)
                {
                    Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 1");
                }
                if (dn.TempFiles.Checked)
                {
                    Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 8");
                    Process.Start("rundll32.exe", "InetCpl.cpl,ClearMyTracksByProcess 2");
                }
            }
        }
        #endregion
		
        #region HelpToolstrip

        /// <summary>
        /// The favourites menu is rebuilt from links.xml after the dialog closes. This runs on the
        /// UI thread, where the Invoke inside runs its body at once.
        /// </summary>
        private void settingCall()
        {
            frmSettings sm = new frmSettings(this);
            sm.ShowDialog();
            DropDownFavSite.DropDownItems.Clear();
            AddFavouriteSiteToDropDownitem();
        }

        private void mnu_online_Click(object sender, EventArgs e)
        {
            WebFunctionClass.URLOPEN(GlobalVariables.Help);
        }

        private void mnu_activate_Click(object sender, EventArgs e)
        {
            Buy();
        }

        private void mnu_buy_Click(object sender, EventArgs e)
        {

            WebFunctionClass.URLOPEN(GlobalVariables.Buy);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            AboutBox1 abox = new AboutBox1();
            abox.ShowDialog();
        }

        /// <summary>
        /// A page already listed is refused by comparing item texts with the address. addLink names
        /// new favourites by their address, so a renamed favourite no longer blocks the same page.
        /// A page without a host, such as about:blank, adds nothing, and the menu opens either way.
        /// </summary>
        private void btn_addbookmark_Click(object sender, EventArgs e)
        {
            try
            {
				CreateDirectory();
				foreach (ToolStripDropDownItem tsItems in DropDownFavSite.DropDownItems)
				{
					if (tsItems.Text == browser.Url.ToString())
					{
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[10].ToString() });
						MessageBox.Show(lstAlertBox.Items[18].ToString(), lstAlertBox.Items[43].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
                if (browser.Url.Host != "") addLink(browser.Url.ToString(), browser.Url.ToString());
                DropDownFavSite.ShowDropDown();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }


        }

        /// <summary>
        /// Appends &lt;link url="..."&gt;name&lt;/link&gt; to links.xml, creating the file with a
        /// links root when it is absent, saves it, then adds the menu item.
        /// </summary>
        private void addLink(String url, String name)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement link = doc.CreateElement("link");
                link.SetAttribute("url", url);
                link.InnerText = name;

                if (!File.Exists(MainVariables.linksXml))
                {
                    XmlElement root = doc.CreateElement("links");
                    doc.AppendChild(root);
                    root.AppendChild(link);
                }
                else
                {
                    doc.Load(MainVariables.linksXml);
                    doc.DocumentElement.AppendChild(link);
                }

                doc.Save(MainVariables.linksXml);
                BindingDropDownofFavSite(link.InnerText, url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Remembers the item and its label for the context menu, which a right click opens at the
        /// cursor.
        /// </summary>
        void DropDownFavSite_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                favlinkitem = (ToolStripMenuItem)sender;
                FavLinkAddress = favlinkitem.Text;
                if (e.Button == MouseButtons.Right) dropdownitemmenu.Show(Control.MousePosition);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        void DropDownFavSite_Click(object sender, EventArgs e)
        {
            try
            {
                favlinkitem = (ToolStripMenuItem)sender;
                // The address comes from Tag, because the label may have been renamed.
                BrowserNavigation(favlinkitem.Tag.ToString(), false);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Uses the item remembered by the last mouse-up on a favourite.
        /// </summary>
        void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BrowserNavigation(favlinkitem.Tag.ToString(), false);
        }
        void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item is removed first; the file is rewritten afterwards.
                DropDownFavSite.DropDownItems.Remove(favlinkitem);
                XmlDocument doc = new XmlDocument();
                doc.Load(MainVariables.linksXml);

                XmlElement root = doc.DocumentElement;

                foreach (XmlElement node in root.ChildNodes)
                {
                    // Matched by inner text, the same text the menu item shows; only the first
                    // match is removed.
                    if (node.InnerText.Equals(FavLinkAddress))
                    {
                        root.RemoveChild(node);
                        break;
                    }
                }

                doc.Save(MainVariables.linksXml);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Changes only the label, in links.xml and in the menu; the stored address and Tag stay as
        /// they were.
        /// </summary>
        void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RenameLink rl = new RenameLink(FavLinkAddress);
                if (rl.ShowDialog() == DialogResult.OK)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(MainVariables.linksXml);

                    foreach (XmlElement node in doc.DocumentElement.ChildNodes)
                    {
                        if (node.InnerText.Equals(FavLinkAddress))
                        {
                            // rl.newName is the dialog's control holding the new label.
                            node.InnerText = rl.newName.Text;
                            break;
                        }
                    }

                    doc.Save(MainVariables.linksXml);
                    favlinkitem.Text = rl.newName.Text;
                    DropDownFavSite.ShowDropDown();
                  }
                rl.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region Xml Manager
        private void btn_startmining_Click(object sender, EventArgs e)
        {           
                    // Mining runs in frmMine, shown modally over this form.
                    frmMine mineForm = new frmMine(this);
                    mineForm.ShowDialog(this);
        }

        void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items reuse the toolbar buttons' handlers through PerformClick.
            btn_openconfig.PerformClick();
        }
        void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_saveconfig.PerformClick();
        }
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            delBrowserHistory();
        }
        private void btn_scheduler_Click(object sender, EventArgs e)
        {
            Tasks frm = new Tasks(this);
            frm.ShowDialog();
        }
   
        /// <summary>
        /// Writes MainUrls and Config, in the same layout as CreateVirualBox.CreateBox, to a file
        /// the user picks. The busy flag is held throughout, so no capture or load changes the
        /// lists meanwhile. A cancelled dialog writes nothing; errors are shown, and the finally
        /// frees the flag.
        /// </summary>
        private void btn_saveconfig_Click(object sender, EventArgs e)
        {
            if (CheckIsBusy())
            {
                return;
            }

            try
            {
                       try
                    {
            saveFileDialog1.Filter = "XML Files(*.xml)|*.xml";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // From here on, ConfigXml points at the saved file.
                MainVariables.ConfigXml = saveFileDialog1.FileName;
                using (XmlTextWriter writer = new XmlTextWriter(MainVariables.ConfigXml,null))
                {
                writer.WriteStartDocument(); 
                writer.WriteStartElement("Configuration");
                writer.WriteStartElement("Info");


                writer.WriteStartElement("MainURLs");
                foreach (string item in MainVariables.MainUrls)
                {
                    writer.WriteStartElement("URL");
                    writer.WriteString(item);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                foreach (ConfigurationClass item in MainVariables.Config)
                {
                    Application.DoEvents();
                    writer.WriteStartElement("Captured");
                writer.WriteStartElement("Xpath");
                writer.WriteString(item.Xpath);
                writer.WriteEndElement();
                writer.WriteStartElement("Type");
                writer.WriteString(item.Type);
                writer.WriteEndElement();
                writer.WriteStartElement("ColumnName");
                writer.WriteString(item.ColumnName);
                writer.WriteEndElement();
                writer.WriteStartElement("FollowLink");
                writer.WriteString(item.FollowLink.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("CaptureURL");
                writer.WriteString(item.CaptureURL.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("CaptureNumber");
                writer.WriteString(item.CaptureNumber.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("CaptureEmail");
                writer.WriteString(item.CaptureEmail.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("FollowNumber");
                writer.WriteString(item.FollowNumber.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("Pages");
                writer.WriteString(item.Pages);
                writer.WriteEndElement();
                writer.WriteStartElement("RegExExpression");
                writer.WriteString(item.RegEXEpression);
                writer.WriteEndElement();
                writer.WriteStartElement("NextPage");
                writer.WriteString(item.NextPageMine.ToString());
                writer.WriteEndElement();
       
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
                }
            }
                        }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
                    }finally
                    {
                        GlobalVariables.IsBusy = false; 
                    }
        }
        /// <summary>
        /// In interactive use, the user picks a file, the per-configuration state is reset, and
        /// ReadConfigFile runs on a worker, which later frees the busy flag. In a scheduled run,
        /// the task's settings file Tasks\&lt;name&gt;.xml gives the configuration path, save
        /// location, pages and repeat period. The task is then registered again for the next period
        /// and the configuration replayed while this thread pumps messages; after that, mining
        /// starts and the form closes.
        /// </summary>
        private void btn_openconfig_Click(object sender, EventArgs e)
        {
            if (CheckIsBusy())
            {
                return;
            }
            try
            {
                if (MainVariables.ShedularArg == "")
                {
                    openFileDialog1.Filter = "XML Files(*.xml)|*.xml";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Reset before loading, so entries are added from index 0 into empty
                        // lists.
                        MainVariables.RefreshVariables();
                        MainVariables.ConfigXml = openFileDialog1.FileName;
                        DataScrapThread = new Thread(ReadConfigFile);
                        DataScrapThread.Start();                    
                    }
                }
                else
                {
                    MainVariables.RefreshVariables();
                    XmlDocument doc = new XmlDocument();
                    MainVariables.ShedularXml = MainVariables.TasksFolderPath + "\\" + MainVariables.ShedularArg + ".xml";
                    if (File.Exists(MainVariables.ShedularXml))
                    {
                        doc.Load(MainVariables.ShedularXml);
                        // Where a path matches several nodes, the last one wins.
                        XmlNodeList nodes = doc.SelectNodes("WBrowser/Schedule/ConfigFile");
                        foreach (XmlNode node in nodes)
                        {
                            MainVariables.ConfigXml = node.InnerText;
                        }
                        nodes = doc.SelectNodes("WBrowser/Schedule/SaveLoc");
                        foreach (XmlNode node in nodes)
                        {
                            MainVariables.SheduleSaveResult = node.InnerText;
                        }
                        nodes = doc.SelectNodes("WBrowser/Schedule/Pages");
                        foreach (XmlNode node in nodes)
                        {
                            MainVariables.ShedulePages = node.InnerText;
                        }
						nodes = doc.SelectNodes("WBrowser/Schedule/Repeat");
                       foreach (XmlNode node in nodes)
                        {
                            string type = node.InnerText;
                            using (TaskService ts = new TaskService())
                            {
                                TaskDefinition taskDef = ts.NewTask();
                                taskDef.RegistrationInfo.Description = "Open webscrper";
                                Trigger tr = Trigger.CreateTrigger(TaskTriggerType.Time);
                                Trigger trig = Trigger.CreateTrigger(TaskTriggerType.Event);
                                // The next run is one period from now: 60, 1440, 10080 or 43200
                                // minutes, that is an hour, a day, a week or 30 days. Any other
                                // repeat text leaves the trigger's start boundary as it was
                                // created.
                                if (type == "Hourly")
                                {
                                    tr.StartBoundary = DateTime.Now.AddMinutes(60);
                                }
                                if (type == "Daily")
                                {
                                    tr.StartBoundary = DateTime.Now.AddMinutes(1440);
                                }
                                if (type == "Weekly")
                                {
                                    tr.StartBoundary = DateTime.Now.AddMinutes(10080);
                                }
                                if (type == "Monthly")
                                {
                                    tr.StartBoundary = DateTime.Now.AddMinutes(43200);
                                }
                                taskDef.Triggers.Add(tr); 
                                // The task starts this executable with -TASK and the task name.
                                taskDef.Actions.Add(new ExecAction(Application.ExecutablePath, "-TASK " + MainVariables.ShedularArg, null));
								// Registered in the root folder under the task's own name, the
								// same name that -TASK passes back in.
								ts.RootFolder.RegisterTaskDefinition(MainVariables.ShedularArg, taskDef);
                             }
                        }
                    }
                    DataScrapThread = new Thread(ReadConfigFile);
                    DataScrapThread.Start();
                    // Pumps messages until the configuration is replayed; IsBusy is cleared
                    // earlier, when the replay enters configuration mode.
                    while (DataScrapThread.IsAlive)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // A started load keeps the busy flag; ReadConfigFile frees it.
                if (DataScrapThread == null || !DataScrapThread.IsAlive)
                    GlobalVariables.IsBusy = false;
                if (MainVariables.ShedularArg != "")
                {
                    // In a scheduled run, this ends recording, waits two seconds, starts mining
                    // and then closes; the close takes FormClosing's scheduled branch, which ends
                    // the process.
                    btn_stopConfig.PerformClick();
                    Thread.Sleep(2000);
                    btn_startmining.PerformClick();
					Close();
                }
            }
        }

        //New Reading Configuration File
        private void ReadConfigFile()
        {
            // Runs on a worker thread and loads MainVariables.ConfigXml; a missing file only
            // resets the status and frees the busy flag. The main addresses are appended, the
            // first is loaded and recording starts. Then each Captured entry is replayed: its
            // fields go into MainVariables, a column is added, a Config entry is appended, the
            // browser moves between the main and followed pages as needed, the DOM is taken again
            // and the capture runs. Any exception ends the replay at that entry.
            try
            {
                bool followflag = false;
                bool isbrowsercangoback = false;
                XmlDocument doc = new XmlDocument();
                if (File.Exists(MainVariables.ConfigXml))
                {
                    
                    doc.Load(MainVariables.ConfigXml);

                    XmlNodeList nodes = doc.SelectNodes("Configuration/Info/MainURLs/URL");
                    foreach (XmlNode node in nodes)
                    {
                        DoEvents();
                        MainVariables.MainUrls.Add(node.InnerText);
                        DoEvents();
                    }
                    lsv_capturedData.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            // With no URL entries, reading nodes[0] fails inside the Invoke, and
                            // the catch skips both the page load and recording mode.
                            BrowserNavigation(nodes[0].InnerText, false);
                            btn_startConfig.PerformClick();
                        }
                        catch { }
                    }));
                    
                    nodes = doc.SelectNodes("Configuration/Info/Captured");
                    foreach (XmlNode node in nodes)
                    {
                        DoEvents();
                        MainVariables.GlobalXpath = node["Xpath"].InnerText;
                        MainVariables.CaptureType = node["Type"].InnerText;
                        MainVariables.ColumnName = node["ColumnName"].InnerText;
                        MainVariables.RegEXString = node["RegExExpression"].InnerText;
                        // Any text other than exactly False counts as true, here and for the flags
                        // below.
                        if (node["FollowLink"].InnerText == "False")
                        {
                            MainVariables.FollowFlag = false;
                        }
                        else
                        {
                            MainVariables.FollowFlag = true;
                        }
                        if (node["CaptureURL"].InnerText == "False")
                        {
                            MainVariables.CaptureURL = false;
                        }
                        else
                        {
                            MainVariables.CaptureURL = true;
                        }
                        if (node["CaptureNumber"].InnerText == "False")
                        {
                            MainVariables.CaptureNumber = false;
                        }
                        else
                        {
                            MainVariables.CaptureNumber = true;
                        }
                        if (node["CaptureEmail"].InnerText == "False")
                        {
                            MainVariables.CaptureEmail = false;
                        }
                        else
                        {
                            MainVariables.CaptureEmail = true;
                        }
                        if (node["NextPage"].InnerText == "False")
                        {
                            MainVariables.NextPageMine = false;
                            frmMine.next = false;
                        }
                        else
                        {
                            MainVariables.NextPageMine = true;
                            frmMine.next = true;
                        }
                        // A FollowNumber that is not a whole number makes Convert throw and stops
                        // the replay.
                        MainVariables.FollowNumber = Convert.ToInt32(node["FollowNumber"].InnerText);
                        MainVariables.ScrapPages = node["Pages"].InnerText;
                        // A column is added only for named entries, as during recording.
                        if (MainVariables.ColumnName != "")
                        {
                            SetColumnName();
                        }
                        // Appended at IndexNumber just as in DataScraperNew, with FollowNumber set
                        // afterwards for FOLLOW entries.
                        MainVariables.Config.Add(new ConfigurationClass());
                        MainVariables.Config[MainVariables.IndexNumber].Xpath = MainVariables.GlobalXpath;
                        MainVariables.Config[MainVariables.IndexNumber].Type = MainVariables.CaptureType;
                        MainVariables.Config[MainVariables.IndexNumber].ColumnName = MainVariables.ColumnName;
                        MainVariables.Config[MainVariables.IndexNumber].FollowLink = MainVariables.FollowFlag;
                        MainVariables.Config[MainVariables.IndexNumber].CaptureURL = MainVariables.CaptureURL;
                        MainVariables.Config[MainVariables.IndexNumber].CaptureNumber = MainVariables.CaptureNumber;
                        MainVariables.Config[MainVariables.IndexNumber].CaptureEmail = MainVariables.CaptureEmail;
                        MainVariables.Config[MainVariables.IndexNumber].FollowNumber = 0;
                        MainVariables.Config[MainVariables.IndexNumber].Pages = MainVariables.ScrapPages;
                        MainVariables.Config[MainVariables.IndexNumber].RegEXEpression = MainVariables.RegEXString;
                        MainVariables.Config[MainVariables.IndexNumber].NextPageMine = MainVariables.NextPageMine;
                        // After the first FOLLOW entry, each entry's FollowFlag chooses the page:
                        // false goes back once to the main page, and true goes forward to the
                        // followed page when the history allows. Each move waits first for the
                        // address to change and then for Complete.
                        if (followflag == true)
                        {
                            lsv_capturedData.Invoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    string geturl = browser.Url.ToString();
                                    if (MainVariables.FollowFlag == false)
                                    {
                                        if (isbrowsercangoback == true)
                                        {
                                            browser.GoBack();
                                            while (geturl == browser.Url.ToString())
                                            {
                                                Application.DoEvents();
                                            }
                                            while (browser.ReadyState != WebBrowserReadyState.Complete)
                                            {
                                                Application.DoEvents();
                                                toolStripBrowserStatusLabel.Text = browser.StatusText;
                                            }

                                            isbrowsercangoback = false;
                                        }
                                    }

                                    else
                                    {
                                        if (browser.CanGoForward == true)
                                        {
                                            browser.GoForward();

                                            while (geturl == browser.Url.ToString())
                                            {
                                                Application.DoEvents();
                                            }
                                            while (browser.ReadyState != WebBrowserReadyState.Complete)
                                            {
                                                Application.DoEvents();
                                                toolStripBrowserStatusLabel.Text = browser.StatusText;
                                            }
                                            isbrowsercangoback = true;
                                        }
                                    }
                                }
                                catch { }
                            }));
                        }
                        lsv_capturedData.Invoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    // The DOM is taken after any page move, so matching runs on
                                    // the page now shown.
                                    MainVariables.DOC = (mshtml.IHTMLDocument2)browser.Document.DomDocument;
                                }
                                catch { }
                             }));                      
                        // ScrapElement leaves the last matched link's absolute address in
                        // ScrapData, and that page is then loaded.
                        if (MainVariables.CaptureType == "FOLLOW")
                        {
                            MainVariables.FollowFlag = true;
                            followflag = true;
							isbrowsercangoback = true;
                            ScrapElement();
                            lsv_capturedData.Invoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    // Opens the followed link, so the entries marked as following
                                    // are captured on that page.
                                    BrowserNavigation(MainVariables.ScrapData, false);
                                }
                                catch { }

                            }));
                        }

                        else if (MainVariables.CaptureType != "MULTIPLE")
                        {
                            // MULTIPLE entries are recorded in Config but replay nothing.
                            ScrapElement();
                        }
                        // Cleared after copying, as during recording.
                        MainVariables.ScrapPages = "";
                        if (MainVariables.CaptureType == "FOLLOW")
                        {
                            MainVariables.FollowFlag = true;
                            MainVariables.Config[MainVariables.IndexNumber].FollowNumber = MainVariables.FollowNumber;
                        }
              
                        MainVariables.IndexNumber++;
                    }
                }
            }
            catch
            { }
            finally
            {
                toolStripBrowserStatusLabel.Text = "Done";
                lbl_status.Invoke(new MethodInvoker(delegate
                {
                    lbl_status.Text = lstAlertBox.Items[62].ToString();
                }));
                // This is where a load started from btn_openconfig_Click frees the busy flag.
                GlobalVariables.IsBusy = false;
            }
        }

        #endregion
        /// <summary>
        /// RegEXString is a marker whose star shows which side of it is kept. With a leading star,
        /// everything from the marker on is cut: "12 USD net" with "*USD" gives "12 ". With the
        /// star anywhere else, or no star, the text before the marker is cut: "Item Price: 5" with
        /// "Price:*" gives " 5". A marker at index 0, or one not found, cuts nothing, and every
        /// occurrence of the marker is removed.
        /// </summary>
        private void ApplyregEx()
        {
            if (MainVariables.RegEXString.Length != 0)
            {
                string storelocal = MainVariables.ScrapData;
                int starIndex = MainVariables.RegEXString.IndexOf("*");

                int markerIndex = storelocal.IndexOf(MainVariables.RegEXString.Replace("*", ""));
                if (starIndex == 0)
                {
                    if (markerIndex > 0)
                        storelocal = storelocal.Substring(0, markerIndex);
                    storelocal = storelocal.Replace(MainVariables.RegEXString.Replace("*", ""), "");

                }
                else
                {
                    if (markerIndex > 0)
                        storelocal = storelocal.Remove(0, markerIndex);
                    storelocal = storelocal.Replace(MainVariables.RegEXString.Replace("*", ""), "");
                }
                MainVariables.ScrapData = storelocal;
            }
        }

        private void AddTofavMenuItem_Click(object sender, EventArgs e)
        {
            btn_addbookmark.PerformClick();
        }


        #region ExternalLink

        private void UrlExtrernalMenuItem_Click(object sender, EventArgs e)
        {
            useExternalLink();
        }

        /// <summary>
        /// A Yes result takes link1st as a newline-separated list of addresses; OK builds Counter
        /// addresses from link1st, a number and linklast. Either way the first address is loaded,
        /// recording starts, and every listed address not yet among MainUrls is added. Example with
        /// link1st page=, linklast empty and Counter 3: Step 1 with linknumber 1 gives page=1,
        /// page=2, page=3; Step 10 gives page=0, page=10, page=20.
        /// </summary>
        private void useExternalLink()
        {
            Form startBrowseFolder = new frmExternalLinks(this);
            DialogResult dr = startBrowseFolder.ShowDialog();
            if (dr == DialogResult.Yes)
            {
                MainVariables.LinkList = new List<string>(MainVariables.link1st.Split('\n'));
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        BrowserNavigation(MainVariables.LinkList[0], false);
                    }
                    catch { }
                }));
                
                btn_startConfig.PerformClick();
                foreach (string item in MainVariables.LinkList)
                {
                    if (!MainVariables.MainUrls.Contains(item))
                    {
                        MainVariables.MainUrls.Add(item);
                    }
                }
            }
            else if (dr == DialogResult.OK)
            {
                MainVariables.LinkList = new List<string>();
                if (MainVariables.Step == 1)
                {
                    for (int i = 0; i < MainVariables.Counter; i=i+1)
                    {
                        MainVariables.LinkList.Add(MainVariables.link1st + (MainVariables.linknumber+i).ToString() + MainVariables.linklast);
                    }
                }
                else
                {
                    for (int i = 0; i < MainVariables.Counter; i=i+1)
                    {
                        MainVariables.LinkList.Add(MainVariables.link1st + (MainVariables.Step*i).ToString() + MainVariables.linklast);
                    }
                }
                lsv_capturedData.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
            BrowserNavigation(MainVariables.LinkList[0], false);
                    }
                    catch { }
                }));
			   btn_startConfig.PerformClick();
			   foreach (string item in MainVariables.LinkList)
			   {
				   if(!MainVariables.MainUrls.Contains(item))
				   {
					   MainVariables.MainUrls.Add(item);
				   }
			   }
            }


        }
        #endregion

        private void btn_setting_Click(object sender, EventArgs e)
        {
            settingCall();
        }
        /// <summary>
        /// Runs once a second while enabled; BrowserNavigation reads the count.
        /// </summary>
        void Time_Out_Tick(object sender, EventArgs e)
        {
            TimeOutCounter++;
        }

        private void setting_Click(object sender, EventArgs e)
        {
            settingCall();
        }

        /// <summary>
        /// Releases the designer-created components, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btn_externallink_Click(object sender, EventArgs e)
        {
            useExternalLink();
        }
		       
/// <summary>
/// Fires every five seconds while auto-scroll runs: it shows the cancel panel and scrolls the page
/// again while tracking the body height.
/// </summary>
private void timer1_Tick(object sender, EventArgs e) {
			button1.Visible=true;
			panel15.Visible=true;
			panel15.BringToFront();
			autoScroll(true);
	 }
	 
 /// <summary>
 /// Makes one pass without height tracking, then the timer repeats passes with tracking.
 /// </summary>
 private void tryAutoScrollToolStripMenuItem_Click(object sender, EventArgs e) {
			button1.Visible=true;
			panel15.Visible=true;
			panel15.BringToFront();
			autoScroll(false);
		timer1.Start();
	 }
	 /// <summary>
	 /// Scrolls to (y, y) for y = 0, 10000, ..., 90000, ten steps per call, pumping messages after
	 /// each. With tracking, a step that finds the body no taller than before adds to count. At 50
	 /// such steps, gathered over several ticks, the timer stops, the panel hides and both counters
	 /// start again from 0.
	 /// </summary>
	 private void autoScroll(bool timer)
	 {
	  int y=0;
	  do
	  {
		  scrollPoint = new Point (y,y);		 
		  if (browser.Document != null) {
		  // set current scroll position
		  	browser.Document.Window.ScrollTo(scrollPoint); 
				}
			if(timer)
			{
				if(bodysize< browser.Document.Body.ScrollRectangle.Size.Height)
				{
					bodysize= browser.Document.Body.ScrollRectangle.Size.Height;
				}
				else
				{
					count++;
				    if(count==50)
				    {
				    				count=0;
				    				bodysize=0;
				    				timer1.Stop();
				    				panel15.Visible=false;
				    	
				    }
				}
		  }
		  y=y+10000;
		  Application.DoEvents();

		} while(y<100000);
	  
		
	 }
	 
/// <summary>
/// Ends auto-scroll early.
/// </summary>
void button1_Click(object sender, EventArgs e) {
			timer1.Stop();
			panel15.Visible=false;
	}
	
		#region Save
		/// <summary>
		/// Saves only when the grid has more than one row. The format is read from
		/// GlobalVariables.filetype after the saveoption dialog closes; an empty choice or a
		/// cancelled file dialog saves nothing, and write failures show a message.
		/// </summary>
		private void Save()
		{
			try{
			if (lsv_capturedData.Items.Count>1)
			{
					saveoption MD=new saveoption();
					MD.ShowDialog();
					MD.Dispose();
					SaveFileDialog dialog = new SaveFileDialog();
					if(GlobalVariables.filetype != "")
					{
						dialog.FileName="";
						if(GlobalVariables.filetype=="csv")
							dialog.Filter="CSV Files(*.csv)|*." + GlobalVariables.filetype;
						else if(GlobalVariables.filetype=="txt")
							dialog.Filter="Text Files(*.txt)|*." + GlobalVariables.filetype;
						
						// A cancelled dialog leaves FileName empty, and nothing is saved.
						dialog.ShowDialog();
						Filename=dialog.FileName;
					}
					else
						Filename="";

					try{
						if (Filename != "" && Filename != null)
						{
							SaveResult(Filename);
						}

					}
					catch
					{
                        Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[10].ToString() });
						MessageBox.Show(lstAlertBox.Items[31].ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					finally
					{
						// The busy flag and the remembered name are reset whether or not saving
						// worked.
						GlobalVariables.IsBusy = false;
						Filename="";
					}
				}
			
			}
			catch (Exception) {}
		}
		#endregion Save
		
		
		/// <summary>
		/// Writes the grid to fileName, .csv or .txt, on savethread while this thread pumps
		/// messages.
		/// </summary>
		internal void SaveResult(string fileName)
		{
			// Pumps rather than blocks: savethread's DoWork writes through panel15.Invoke onto
			// this thread, which a blocking wait would never serve.
			Filename = fileName;
			savethread.RunWorkerAsync();
			while (savethread.IsBusy)
			{
				Application.DoEvents();
			}
		}

		void savePreviewDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
		 if(lsv_capturedData.Items.Count==0){
            MessageBox.Show("There is no Data to Save!", "");
          }else{
            try
            {
                // Unregistered users get the registration form first, and saving goes on only if
                // registration succeeds there.
                if (!GlobalVariables.IsRegistered)
                    GlobalClass.ShowRegistrationForm();
                if (GlobalVariables.IsRegistered)
                    Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }
			
		}

		/// <summary>
		/// Writes one header line of column texts and one line per row; every field is followed by
		/// a comma and every line ends in \n. Commas, tabs, CR and LF inside values become spaces,
		/// since nothing is quoted. In .csv output the data fields get a leading apostrophe; .txt
		/// fields do not, and other extensions write nothing. Example row with cells a,b and c:
		/// .txt gives a b,c, and .csv gives 'a b,'c,
		/// </summary>
		void savethread_DoWork(object sender, DoWorkEventArgs e) {
			FileStream out_stream = null;
			StreamWriter sw = null;

			try {
				FileInfo myFile = new FileInfo(Filename);
                if (myFile.Extension == ".txt")
                {
                    out_stream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                    sw = new StreamWriter(out_stream);
                    panel15.Invoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            foreach (ColumnHeader col in lsv_capturedData.Columns)
                            {
                                string s_column = col.Text;
                                s_column = s_column.Replace(',', ' ');
                                s_column = s_column.Replace('\t', ' ');
                                s_column = s_column.Replace('\n', ' ');
                                s_column = s_column.Replace('\r', ' ');

                                sw.Write(s_column);
                                sw.Write(",");
                            }

                            sw.Write("\n");
                            int row = lsv_capturedData.Items.Count;
                            for (int i = 0; i < row; i++)
                            {
                                int sd = lsv_capturedData.Items[i].SubItems.Count;
                                for (int j = 0; j < sd; j++)
                                {
                                    string s_data = "";
                                    if (lsv_capturedData.Items[i].SubItems[j].Text != "")
                                    {
                                        s_data = lsv_capturedData.Items[i].SubItems[j].Text;
                                        s_data = s_data.Replace(',', ' ');
                                        s_data = s_data.Replace('\t', ' ');
                                        s_data = s_data.Replace('\n', ' ');
                                        s_data = s_data.Replace('\r', ' ');
                                    }
                                    sw.Write(s_data);
                                    sw.Write(",");
                                }
                                sw.Write("\n");
                            }
                        }
                        catch { }
                    }));
                }
                else
                {
                    if (myFile.Extension == ".csv")
                    {
                        try
                        {
                            out_stream = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                            sw = new StreamWriter(out_stream);
                            panel15.Invoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    foreach (ColumnHeader col in lsv_capturedData.Columns)
                                    {
                                        string s_column = col.Text;
                                        s_column = s_column.Replace(',', ' ');
                                        s_column = s_column.Replace('\t', ' ');
                                        s_column = s_column.Replace('\n', ' ');
                                        s_column = s_column.Replace('\r', ' ');

                                        sw.Write(s_column);
                                        sw.Write(",");
                                    }

                                    sw.Write("\n");
                                    int row = lsv_capturedData.Items.Count;
                                    for (int i = 0; i < row; i++)
                                    {
                                        int sd = lsv_capturedData.Items[i].SubItems.Count;
                                        for (int j = 0; j < sd; j++)
                                        {
                                            string s_data = "";
                                            if (lsv_capturedData.Items[i].SubItems[j].Text != "")
                                            {
                                                s_data = lsv_capturedData.Items[i].SubItems[j].Text;
                                                s_data = s_data.Replace(',', ' ');
                                                s_data = s_data.Replace('\t', ' ');
                                                s_data = s_data.Replace('\n', ' ');
                                                s_data = s_data.Replace('\r', ' ');
                                            }
                                            // The apostrophe is written even for empty fields.
                                            sw.Write(@"'" + s_data);
                                            sw.Write(",");
                                        }
                                        sw.Write("\n");
                                    }
                                }
                                catch { }
                            }));
                        }
                        catch
                        {
                            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[10].ToString() });
                            MessageBox.Show(lstAlertBox.Items[15].ToString() + Filename + lstAlertBox.Items[44].ToString(), lstAlertBox.Items[0].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                myFile = null;
			} finally {
				// Closing the writer also closes the stream. When no file was opened, sw is null
				// and the exception is swallowed.
				try {
					sw.Close();
					sw = null;
					out_stream.Close();
					out_stream = null;
				} catch {
				}
			}
		}

		void countToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shows how many first-column values lstStatus has gathered.
			MessageBox.Show(lstStatus.Count.ToString());
		}

		void countToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			string doc = browser.Document.DomDocument.ToString();
		}
        #region DefaultLanguage
		/// <summary>
		/// After confirmation, stores the item's Tag code and saves it as defLang in the registry,
		/// where Program.Main reads it at start. It then switches this thread's UI culture and the
		/// flag, and offers a restart. reStart lets the FormClosing that follows close the form
		/// without asking.
		/// </summary>
		private void setDefaultLanguage(ToolStripMenuItem oTlb)
        {
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });
            if (MessageBox.Show(lstAlertBox.Items[1].ToString(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No) { return; }
            GlobalVariables.DefaultLanguage = oTlb.Tag.ToString();
            RegistryKey regkeyAppRoot = GlobalRegistry.OpenRegistry();
            if (regkeyAppRoot != null)
            {
                regkeyAppRoot.SetValue("defLang", GlobalVariables.DefaultLanguage);
            }
            // Only this thread's culture changes here; forms already built keep their texts until
            // the restart.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalVariables.DefaultLanguage);
            ShowLanguageFlag();
            Nobugz.PatchMsgBox(new string[] { lstAlertBox.Items[11].ToString(), lstAlertBox.Items[12].ToString() });
            if (MessageBox.Show(lstAlertBox.Items[2].ToString(), lstAlertBox.Items[3].ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                reStart = true;
                // The new copy starts while this one is still ending; without its marker it is not
                // taken for a running instance.
                if (Program.InstanceFile != null) File.Delete(Program.InstanceFile);
                // Application.Restart closes the forms, raising FormClosing, and starts a new copy
                // with the same arguments.
                Application.Restart();
            }          
        }

        /// <summary>
        /// A code without a case leaves the current image.
        /// </summary>
        private void ShowLanguageFlag()
        {
            switch (GlobalVariables.DefaultLanguage)
            {
                case "en":
                    tlbLanguage.Image = Resources.english;
                    break;
                case "es":
                    tlbLanguage.Image = Resources.spanish;
                    break;
                case "fr":
                    tlbLanguage.Image = Resources.french;
                    break;
                case "de":
                    tlbLanguage.Image = Resources.german;
                    break;
                case "pt":
                    tlbLanguage.Image = Resources.portugese;
                    break;
                case "hi":
                    tlbLanguage.Image = Resources.indian;
                    break;
            }
        }
		private void tlbEn_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }
		private void tlbFr_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }
		private void tlbDe_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }
		#endregion
		
		/// <summary>
		/// After the modal login dialog, the license check runs on a background thread, so the
		/// window stays responsive and the thread cannot keep the process alive. A response
		/// containing OK is read as JSON. Data containing REGISTERED TO splits on | into device ID,
		/// activation code and build number, and a build number above GlobalVariables.BuildVersion
		/// shows the update notice. Any other response only stores Data as the device ID.
		/// </summary>
		void mainFrm_Shown_1(object sender, EventArgs e)
		{
			loginForm logFrm = new loginForm();
			logFrm.ShowDialog();
		 
			ThreadStart GetLicense = () =>
            {
                source = GetLicenseSetTrial(GlobalVariables.loginID);
               if (source.Contains("OK"))
                {
                    try
                    {
                        WebFunctionClass.MessageStatus res = new WebFunctionClass.MessageStatus();
                        res = JsonConvert.DeserializeObject<WebFunctionClass.MessageStatus>(source);
                        if (res.Data.Contains("REGISTERED TO"))
                        {
                            GlobalVariables.IsRegistered = true;
                            string[] strData = res.Data.Split('|');
                            GlobalVariables.DeviceIDinLM = strData[0];
                            GlobalVariables.ActivationCode = strData[1];
                            try
                            {
                                // Convert.ToInt16 throws above 32767 or on text that is not a
                                // number, and the catch then skips the update check.
                                int val = Convert.ToInt16(strData[2]);
                                if (val > GlobalVariables.BuildVersion)
                                {
                                    MessageBox.Show("An update available please download it from website.");
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            GlobalVariables.DeviceIDinLM = res.Data;
                            GlobalVariables.IsRegistered = false;
                        }
						
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    try
                    {
                        WebFunctionClass.MessageStatus res = new WebFunctionClass.MessageStatus();
                        res = JsonConvert.DeserializeObject<WebFunctionClass.MessageStatus>(source);
                        GlobalVariables.DeviceIDinLM = res.Data;
                        GlobalVariables.IsRegistered = false;
                    }
                    catch { }
                }
            };
            Thread BackGroundWork = new Thread(GetLicense);
            BackGroundWork.IsBackground = true;
            BackGroundWork.Start();
		}
	    /// <summary>
	    /// Sends the login e-mail, the machine's drive, network card and processor IDs, and the
	    /// product code to the get/license path through WebFunctionClass.SourceContains, and
	    /// returns its text.
	    /// </summary>
	    private string GetLicenseSetTrial(string email)
		{
			WebFunctionClass.UserObj user = new WebFunctionClass.UserObj 
				{
                     Email = email,
                     HddID=GlobalVariables.HardDrive_ID,
                     MacID=GlobalVariables.MAC_ID,
                     ProcID=GlobalVariables.Processor_ID,
                     ProductCode=GlobalVariables.ProductCode
					
				};
			string URL = "get/license";
			return WebFunctionClass.SourceContains(URL, user);
		}
		
		/// <summary>
		/// Until the license response arrives, shows the waiting panel and pumps messages; then it
		/// opens the registration form.
		/// </summary>
		private void Buy()
		{
			if (source.Equals(""))
			{
				this.label2.Text = "Checking License...!";
				this.panel3.BringToFront();
				this.panel3.Show();
				// source changes on the license thread, so this loop ends only once that thread
				// has stored a response.
				while (source=="")
				{
					Application.DoEvents();
				}
			}
			this.panel3.Hide();
			GlobalClass.ShowRegistrationForm();
		}

        private void tlbPt_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbEs_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }

        private void tlbHi_Click(object sender, EventArgs e)
        {
            setDefaultLanguage((ToolStripMenuItem)sender);
        }
	}
}
