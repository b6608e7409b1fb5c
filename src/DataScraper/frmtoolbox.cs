/*
 * Shows a small tool window for the page element held in MainVariables.ActiveElement and turns the
 * user's choice into shared capture settings. On load, load widens the element upward while the
 * text stays the same and enables only the buttons whose data the element's markup holds. Each
 * capture handler fills txt_capture, runs the marker trim and then the URL, number and email
 * filters, records MainVariables.CaptureType and asks for a column name. The follow, next-page and
 * click buttons only set shared flags and close. CloseForm, SiblingsElement and IndexNumber carry
 * state between clicks within one window.
 */
using System;
using System.Windows.Forms;
using mshtml;
using System.Text.RegularExpressions;
using System.Threading;
namespace DataScraper
{
    public partial class frmtoolbox : Form
    {
        private readonly mainFrm frmMain;
        /// <summary>
        /// One-shot veto on closing: openColumnNameForm clears it when the name dialog is not
        /// confirmed, and frmtoolbox_FormClosing then cancels that one close and sets it back to
        /// true, so the next close goes through.
        /// </summary>
        bool CloseForm = true;
        /// <summary>
        /// Stays null until the following-text menu picks a sibling; from then on
        /// CheckForSiblingsElement makes every capture in this window use that sibling as the
        /// active element.
        /// </summary>
        IHTMLElement SiblingsElement = null;
        /// <summary>
        /// The children list that IndexNumber points into; it is fetched again on every
        /// following-text click from the current active element.
        /// </summary>
        IHTMLElementCollection SiblingsElementCollection = null;
        int IndexNumber = 0;
        public frmtoolbox(mainFrm mainForm)
        {
            frmMain = mainForm;
            InitializeComponent();
        }

        private void frmtoolbox_Load(object sender, EventArgs e)
        {
            // Clears the settings left by an earlier toolbox so no filter and no capture type
            // carry over to this element.
            MainVariables.CaptureType = "";
            MainVariables.ColumnName = "";
            MainVariables.RegEXString = "";
            MainVariables.CaptureURL = false;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;
            try
            {
                // load runs on a separate STA thread, but its whole body is marshalled back to the
                // UI thread through txt_capture.Invoke, so the controls are touched only there. A
                // failure to start the thread is ignored and leaves the buttons in their designer
                // state.
                System.Threading.Thread t = new Thread(load);
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }
            catch
            { }
        }

        /// <summary>
        /// Widens MainVariables.ActiveElement upward, then enables each button by what the widened
        /// element contains. It is also called straight from moreContentToolStripMenuItem_Click on
        /// the UI thread, where Invoke runs the delegate in place before returning.
        /// </summary>
        private void load()
        {
            txt_capture.Invoke(new MethodInvoker(() =>
            {
                txt_capture.Text = MainVariables.ActiveElement.innerText;
                if (MainVariables.ActiveElement.parentElement != null)
                {
                    try
                    {
                        // Two climbs: when the parent has text, move up while the parent's trimmed
                        // text equals the text first put in the box, so an inner span with the
                        // same words becomes its wrapper; when the parent has no text, move up
                        // past such empty parents. Both stop below BODY or at an element with no
                        // parent.
                        if (MainVariables.ActiveElement.parentElement.innerText != null)
                        {
                            while (txt_capture.Text.Trim() == MainVariables.ActiveElement.parentElement.innerText.Trim() && MainVariables.ActiveElement.parentElement.tagName.ToUpper() != "BODY")
                            {
                                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;

                                if (MainVariables.ActiveElement.parentElement == null)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            while (MainVariables.ActiveElement.parentElement.innerText == null && MainVariables.ActiveElement.parentElement.tagName.ToUpper() != "BODY")
                            {
                                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
                                if (MainVariables.ActiveElement.parentElement == null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        toolStripStatusLabel2.Text = ex.Message;
                    }

                }
                // Text capture is offered only when the widened element has non-empty text.
                if (MainVariables.ActiveElement.innerText == null || MainVariables.ActiveElement.innerText == "")
                {
                    btn_capturetxt.Enabled = false;
                }
                else
                {
                    btn_capturetxt.Enabled = true;
                }

                // Group 1 is the value of the first img src attribute, up to the next quote or
                // space; for <img src="a.png" alt="x"> it is a.png. Groups[1].Value is empty when
                // nothing matches, so the empty test decides the image button.
                MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
                if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                {
                    btn_imageURl.Enabled = false;
                }
                else
                {
                    btn_imageURl.Enabled = true;
                }

                // Link detection tries a double-quoted or unquoted href first; only when that
                // yields nothing does it take the first http or https URL anywhere in the markup.
                // The one result turns the link, next-page and follow buttons on or off together.
                MainVariables.MatchString = Regex.Match(MainVariables.ActiveElement.outerHTML, @"href\s*=\s*(?:""(?<1>[^""]*)""|(?<1>\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
                if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                {
                    MatchCollection matches = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                    foreach (Match k in matches)
                    {
                        MainVariables.MatchString += k.Value;
                        break;
                    }
                    if (MainVariables.MatchString == null || MainVariables.MatchString == "")
                    {
                        btn_captureLink.Enabled = false;
                        btn_nxtpagelink.Enabled = false;
                        btn_movetonext.Enabled = false;
                    }
                    else
                    {
                        btn_captureLink.Enabled = true;
                        btn_nxtpagelink.Enabled = true;
                        btn_movetonext.Enabled = true;
                    }
                }
                else
                {
                    btn_captureLink.Enabled = true;
                    btn_nxtpagelink.Enabled = true;
                    btn_movetonext.Enabled = true;
                }

                // When MainVariables.FollowFlag is set, the follow button is turned off whatever
                // link was found.
                if (MainVariables.FollowFlag)
                {
                    btn_movetonext.Enabled = false;
                }
            }));
        }

        /// <summary>
        /// Only a confirmed column name closes the toolbox with CloseForm true; any other result
        /// arms the one-shot veto so the user can adjust the capture and try again.
        /// </summary>
        private void openColumnNameForm()
        {
            ColumnName frmColumnName = new ColumnName();
            if (frmColumnName.ShowDialog(this) == DialogResult.OK)
            {
                CloseForm = true;
                this.Close();
            }
            else
            {
                CloseForm = false;
                // Where the button's OK has already closed the window before this handler ran,
                // the capture still ends without an entry.
                DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Makes a sibling picked through the following-text menu the element that the capture
        /// handlers read.
        /// </summary>
        private void CheckForSiblingsElement()
        {
            if (SiblingsElement != null)
            {
                MainVariables.ActiveElement = SiblingsElement;
            }
        }

        /// <summary>
        /// Capture handlers share one order: pick the element, fill txt_capture, trim by marker,
        /// filter by URL, number or email, then record the type and ask for a column name. Each
        /// step reads the box the step before wrote, so the order decides what each filter sees.
        /// </summary>
        private void btn_capturetxt_Click(object sender, EventArgs e)
        {
            CheckForSiblingsElement();
            txt_capture.Text = MainVariables.ActiveElement.innerText;
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            MainVariables.CaptureType = "TEXT";
            openColumnNameForm();
        }

        private void btn_captureHtml_Click(object sender, EventArgs e)
        {
            CheckForSiblingsElement();
            txt_capture.Text = MainVariables.ActiveElement.outerHTML;
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            MainVariables.CaptureType = "HTML";
            openColumnNameForm();
        }

        private void btn_imageURl_Click(object sender, EventArgs e)
        {
            CheckForSiblingsElement();
            try
            {
                // Same src pattern as in load; on an exception the message goes to the status bar
                // and the capture continues with whatever text the box already holds.
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            catch (Exception ex)
            {
                toolStripStatusLabel2.Text = ex.Message;
            }
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            
            MainVariables.CaptureType = "IMAGE";
            openColumnNameForm();
        }

        private void btn_captureLink_Click(object sender, EventArgs e)
        {
            try
            {
                CheckForSiblingsElement();
                // Same href-then-URL fallback as in load, but the result goes into the box; when
                // neither matches, the box is left empty.
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, @"href\s*=\s*(?:""(?<1>[^""]*)""|(?<1>\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
                if (txt_capture.Text == "")
                {
                    MatchCollection matches = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                    foreach (Match k in matches)
                    {
                        txt_capture.Text += k.Value;
                        break;
                    }
                }
            }
            catch (Exception x)
            {
                toolStripStatusLabel2.Text = x.Message;

            }
            ApplyRegEx();
            CaptureUrl();
            CaptureNumber();
            CaptureEmail();
            
            MainVariables.CaptureType = "LINK";
            openColumnNameForm();

        }

        /// <summary>
        /// Follow, next page and click capture nothing here; they set the type and shared flags for
        /// other code to act on and close without the column-name dialog, unless the one-shot veto
        /// is still armed.
        /// </summary>
        private void btn_movetonext_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureType = "FOLLOW";
            frmMine.mine = true;
            this.Close();
        }

        private void btn_nxtpagelink_Click(object sender, EventArgs e)
        {
            frmMine.next = true;
            MainVariables.NextPageMine = true;
            MainVariables.CaptureType = "MULTIPLE";
            this.Close();
        }

        private void frmtoolbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CloseForm)
            {
                e.Cancel = true;
                CloseForm = true;
            }
        }

        private void btn_click_MouseClick(object sender, MouseEventArgs e)
        {
            // The button carries no DialogResult, so the window stays open while the menu is shown.
            moreoptions.Show(btn_click, e.X, e.Y);
        }

        /// <summary>
        /// Moves one level up (no move at the top), lets load widen further and reset the buttons,
        /// then shows the new element in the form of the current capture type. Load clears that
        /// type and a capture whose name dialog was not confirmed leaves it set; empty or TEXT
        /// shows plain text, and any type without a branch keeps the text load put in the box.
        /// </summary>
        private void moreContentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainVariables.ActiveElement.parentElement != null)
            {
                MainVariables.ActiveElement = MainVariables.ActiveElement.parentElement;
            }
            load();
            if (MainVariables.CaptureType == "" || MainVariables.CaptureType == "TEXT")
            {
                txt_capture.Text = MainVariables.ActiveElement.innerText;
            }
            else if (MainVariables.CaptureType == "HTML")
            {
                txt_capture.Text = MainVariables.ActiveElement.outerHTML;
            }
            else if (MainVariables.CaptureType == "IMAGE")
            {
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase).Groups[1].Value;
            }
            else if (MainVariables.CaptureType == "LINK")
            {
                txt_capture.Text = Regex.Match(MainVariables.ActiveElement.outerHTML, @"href\s*=\s*(?:""(?<1>[^""]*)""|(?<1>\S+))", RegexOptions.IgnoreCase).Groups[1].Value;
                if (txt_capture.Text == "")
                {
                    MatchCollection matches = Regex.Matches(MainVariables.ActiveElement.outerHTML, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                    foreach (Match k in matches)
                    {
                        txt_capture.Text += k.Value;
                        break;
                    }
                }
            }
        }

        private void followingtext_Click(object sender, EventArgs e)
        {
            if (MainVariables.ActiveElement.parentElement != null)
            {
                // Siblings are the parent's children; when the element is its parent's only child,
                // the grandparent's children are used instead, so the walk steps across the
                // enclosing blocks.
                SiblingsElementCollection = (IHTMLElementCollection)MainVariables.ActiveElement.parentElement.children;
                if (!(SiblingsElementCollection.length > 1))
                {
                    SiblingsElementCollection = (IHTMLElementCollection)MainVariables.ActiveElement.parentElement.parentElement.children;
                }
                // IndexNumber walks the children in order and restarts at the first one past the
                // end. With three children, clicks show 0, 1, 2, then 0, 1.
                if (IndexNumber < SiblingsElementCollection.length)
                {
                    SiblingsElement = (IHTMLElement)SiblingsElementCollection.item(IndexNumber, Type.Missing);

                    if (SiblingsElement != null)
                    {
                        txt_capture.Text = SiblingsElement.innerText;
                    }
                    IndexNumber++;
                }
                else
                {
                    IndexNumber = 0;
                    SiblingsElement = (IHTMLElement)SiblingsElementCollection.item(IndexNumber, Type.Missing);

                    if (SiblingsElement != null)
                    {
                        txt_capture.Text = SiblingsElement.innerText;
                    }
                    IndexNumber++;
                }
            }
            
        }

        private void regexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pnl_regex.Visible = true;
            pnl_regex.BringToFront();
        }

        private void btn_applyregex_Click(object sender, EventArgs e)
        {
            ApplyRegEx();
        }

        /// <summary>
        /// txt_regex holds a literal marker with a star, not a regular expression; every star is
        /// dropped to form the marker. With the star first, text before the marker is kept;
        /// otherwise text from the marker on is kept; every occurrence of the marker is then
        /// removed. With "*Price:" and "Total Price: 10" the result is "Total ", with "Price:*" it
        /// is " 10". A marker found at position 0 or not found cuts nothing, and only the removal
        /// applies. An empty box leaves text and panel as they are.
        /// </summary>
        private void ApplyRegEx()
        {
            if (txt_regex.Text.Length!=0)
            {
                MainVariables.RegEXString = txt_regex.Text;
                string content = txt_capture.Text;

                int starIndex = MainVariables.RegEXString.IndexOf("*");
                int markerIndex = content.IndexOf(MainVariables.RegEXString.Replace("*", ""));

                if (starIndex == 0)//Represnting * in 0th position
                {                    
                    if (markerIndex > 0)
                        content = content.Substring(0, markerIndex);

                    content = content.Replace(MainVariables.RegEXString.Replace("*", ""), "");
                }
                else
                {
                    if (markerIndex > 0)
                        content = content.Remove(0, markerIndex);

                    content = content.Replace(MainVariables.RegEXString.Replace("*", ""), "");
                }
                txt_capture.Text = content ;
                // The panel hides only after a non-empty marker has been applied.
                pnl_regex.Visible = false;
            }
            
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Clearing the marker also turns the trim off for later captures, since ApplyRegEx
            // skips an empty box.
            txt_regex.Text = "";
            pnl_regex.Visible = false;
        }

        private void btn_CongigClick_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureType = "CLICK";
            GlobalVariables.startCaptureStartForClick = true;
            this.Close();
        }

        /// <summary>
        /// The three filter menu items each switch on one filter and the other two off, then filter
        /// the current text at once; the choice stays for later captures in this window.
        /// </summary>
        private void captureURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureURL = true;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;
            CaptureUrl();
        }

        private void CaptureUrl()
        {
            if (MainVariables.CaptureURL)
            {
                MatchCollection matches = Regex.Matches(txt_capture.Text, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                txt_capture.Text = "";
                foreach (Match k in matches)
                {
                    txt_capture.Text += k.Value + "  ";
                }
            }
        }

        /// <summary>
        /// Same replacement for phone-like runs: a digit or plus sign, then digits, spaces,
        /// brackets, dashes, slashes, plus signs or semicolons, ending in three digits, so five
        /// characters at least. "Tel +1 555-1234" gives "+1 555-1234  ".
        /// </summary>
        private void CaptureNumber()
        {
            if (MainVariables.CaptureNumber)
            {
                MatchCollection matches = Regex.Matches(txt_capture.Text, @"[0-9\+]+[0-9\-\(\)\+\/\ \;]+[0-9][0-9][0-9]");
                txt_capture.Text = "";
                foreach (Match k in matches)
                {
                    txt_capture.Text += k.Value +"  ";
                }
            }
        }

        private void captureNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureNumber = true;
            MainVariables.CaptureURL = false;
            MainVariables.CaptureEmail = false;
            CaptureNumber();
        }

        private void captureEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainVariables.CaptureEmail = true;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureURL = false;
            CaptureEmail();
        }

        private void CaptureEmail()
        {
            if (MainVariables.CaptureEmail)
            {
                MatchCollection matches = Regex.Matches(txt_capture.Text, @"([a-zA-Z0-9_\-\.]+)@([a-zA-Z0-9_\-\.]+)\.([a-zA-Z]{2,5})");
                txt_capture.Text = "";
                foreach (Match k in matches)
                {
                    txt_capture.Text += k.Value + "  ";
                }
            }
        }

    }
}
