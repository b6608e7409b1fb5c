/*
 * Drives a mining run on the UI thread. Mine walks each main URL for up to the asked number of
 * pages. For each page, MinePage opens it in the main form's browser, loads each configuration
 * entry into the shared MainVariables capture fields through SetCapture, calls the main form's
 * capture routines and copies the grid cells into its own rows list. Follow-link columns are
 * filled afterwards by opening each collected link and writing into the rows already added for
 * that page. ShowRows rebuilds the grid, lstListview and dt from those rows after each page and at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using mshtml;

namespace DataScraper
{
    /// <summary>
    /// Runs MainVariables.Config over MainVariables.MainUrls through the main form's browser and
    /// capture code. Each list page is captured into the grid as in configuration, its rows are
    /// kept, the followed links are opened for their columns, and the next-page link is followed
    /// for the pages asked. In a scheduled run it starts by itself, writes
    /// MainVariables.SheduleSaveResult and closes.
    /// </summary>
    public class frmMine : Form
    {
        /// <summary>
        /// Set when a follow-link capture is recorded.
        /// </summary>
        public static bool mine = false;
        /// <summary>
        /// Set when a next-page capture is recorded or read; the page count is asked only then.
        /// </summary>
        public static bool next = false;

        /// <summary>
        /// Every step runs through this form's browser, grid and capture methods.
        /// </summary>
        private readonly mainFrm frmMain;
        /// <summary>
        /// Checked before each page and each follow link; a page already being captured is not
        /// interrupted.
        /// </summary>
        private bool stop = false;
        /// <summary>
        /// The column order for every row: each configuration entry with a non-empty name, in
        /// configuration order.
        /// </summary>
        private List<string> columns = new List<string>();
        /// <summary>
        /// Rows from all pages and URLs together. Each array has one slot per column, which stays
        /// null until filled and is shown as "--".
        /// </summary>
        private List<string[]> rows = new List<string[]>();
        private Label lbl_pages;
        private NumericUpDown num_pages;
        private Label lbl_progress;
        private Button btn_start;
        private Button btn_stop;

        public frmMine(mainFrm mainForm)
        {
            frmMain = mainForm;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_pages = new Label();
            this.num_pages = new NumericUpDown();
            this.lbl_progress = new Label();
            this.btn_start = new Button();
            this.btn_stop = new Button();
            this.lbl_pages.Location = new Point(12, 16);
            this.lbl_pages.Size = new Size(150, 20);
            this.lbl_pages.Text = "Pages to mine per URL:";
            this.num_pages.Location = new Point(170, 14);
            this.num_pages.Size = new Size(70, 20);
            this.num_pages.Minimum = 1;
            this.num_pages.Maximum = 1000;
            this.num_pages.Value = 1;
            this.num_pages.Enabled = next;
            this.lbl_progress.Location = new Point(12, 48);
            this.lbl_progress.Size = new Size(330, 40);
            this.lbl_progress.Text = "Ready";
            this.btn_start.Location = new Point(186, 96);
            this.btn_start.Size = new Size(75, 25);
            this.btn_start.Text = "Start";
            this.btn_start.Click += new EventHandler(this.btn_start_Click);
            this.btn_stop.Location = new Point(267, 96);
            this.btn_stop.Size = new Size(75, 25);
            this.btn_stop.Text = "Stop";
            this.btn_stop.Enabled = false;
            this.btn_stop.Click += new EventHandler(this.btn_stop_Click);
            this.ClientSize = new Size(354, 133);
            this.Controls.AddRange(new Control[] { this.lbl_pages, this.num_pages, this.lbl_progress, this.btn_start, this.btn_stop });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "Mining";
            this.Shown += new EventHandler(this.frmMine_Shown);
        }

        /// <summary>
        /// Acts only in a scheduled run, when ShedularArg is non-empty: it takes the page count
        /// from ShedulePages if given, mines, saves to SheduleSaveResult and closes. Interactive
        /// use waits for Start.
        /// </summary>
        private void frmMine_Shown(object sender, EventArgs e)
        {
            if (MainVariables.ShedularArg != "")
            {
                if (MainVariables.ShedulePages != "")
                {
                    // Non-numeric text makes Convert.ToInt32 throw, and a value outside 1..1000
                    // makes setting num_pages throw ArgumentOutOfRangeException.
                    num_pages.Value = Convert.ToInt32(MainVariables.ShedulePages);
                }
                Mine();
                frmMain.SaveResult(MainVariables.SheduleSaveResult);
                Close();
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            Mine();
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            // Only raises the flag; Mine tests it before each page and MinePage tests it before
            // each follow link.
            stop = true;
        }

        private void Mine()
        {
            btn_start.Enabled = false;
            btn_stop.Enabled = true;
            // Resetting stop and clearing rows and columns makes every run start fresh, discarding
            // rows from an earlier run.
            stop = false;
            rows.Clear();
            columns.Clear();
            foreach (ConfigurationClass item in MainVariables.Config)
            {
                if (item.ColumnName != "")
                {
                    columns.Add(item.ColumnName);
                }
            }
            try
            {
                // Iterates a snapshot, so changes to MainUrls during the run do not affect this
                // loop.
                foreach (string url in new List<string>(MainVariables.MainUrls))
                {
                    string page = url;
                    // Ends after num_pages pages, when MinePage returns "" because no next-page
                    // link was found, or on stop. With 3 pages asked and a next link only on page
                    // 1, pages 1 and 2 are mined.
                    for (int p = 1; p <= num_pages.Value && page != "" && !stop; p++)
                    {
                        lbl_progress.Text = "Page " + p + ": " + page;
                        page = MinePage(page);
                    }
                }
            }
            finally
            {
                // Runs even if a capture throws, so the rows gathered so far are shown and the
                // buttons come back; the exception still propagates. FollowFlag, set per entry by
                // SetCapture, is cleared so it does not stay set from the last entry.
                ShowRows();
                lbl_progress.Text = (stop ? "Stopped: " : "Done: ") + rows.Count + " rows";
                btn_start.Enabled = true;
                btn_stop.Enabled = false;
                MainVariables.FollowFlag = false;
            }
        }

        /// <summary>
        /// Captures one list page and the pages its follow entry opens; returns the next page's
        /// URL, or "" when there is none.
        /// </summary>
        private string MinePage(string url)
        {
            // OpenPage also empties the grid, so the cells read below come only from this page's
            // captures.
            OpenPage(url);
            List<string> followUrls = new List<string>();
            string nextUrl = "";
            List<ConfigurationClass> listColumns = new List<ConfigurationClass>();
            List<ConfigurationClass> followColumns = new List<ConfigurationClass>();
            foreach (ConfigurationClass item in MainVariables.Config)
            {
                // Follow-page entries are only collected here and captured later on each followed
                // page; those without a name are dropped.
                if (item.FollowLink)
                {
                    if (item.ColumnName != "")
                    {
                        followColumns.Add(item);
                    }
                    continue;
                }
                // Every other entry is loaded into the shared capture fields before the main
                // form's capture calls below.
                SetCapture(item);
                if (item.Type == "FOLLOW")
                {
                    // Each matching element goes through bind, which leaves its link in ScrapData,
                    // giving one follow URL per match in page order.
                    foreach (IHTMLElement element in frmMain.MatchingElements())
                    {
                        frmMain.bind(element, item.Type);
                        followUrls.Add(MainVariables.ScrapData);
                    }
                }
                else if (item.Type == "MULTIPLE")
                {
                    // If there are several next-page entries, the last one read sets nextUrl.
                    nextUrl = NextPageUrl(item.RegEXEpression);
                }
                else if (item.Type == "CLICK")
                {
                    // A CLICK entry is captured with navigation switched off and adds no column of
                    // its own.
                    frmMain.browser.AllowNavigation = false;
                    frmMain.ScrapElement();
                    frmMain.browser.AllowNavigation = true;
                }
                else if (item.ColumnName != "")
                {
                    frmMain.SetColumnName();
                    frmMain.ScrapElement();
                    // The c-th entry added here must match grid column c filled by the c-th
                    // ScrapElement, because Cell(r, c) reads by that position.
                    listColumns.Add(item);
                }
            }
            // The row count is the larger of grid rows and follow links, so every link gets a row.
            // With 8 grid rows and 10 links, there are 10 rows and the last two list cells show
            // "--".
            int count = Math.Max(frmMain.lsv_capturedData.Items.Count, followUrls.Count);
            int first = rows.Count;
            for (int r = 0; r < count; r++)
            {
                // Slots for columns not filled on this page stay null.
                string[] row = new string[columns.Count];
                for (int c = 0; c < listColumns.Count; c++)
                {
                    row[columns.IndexOf(listColumns[c].ColumnName)] = Cell(r, c);
                }
                rows.Add(row);
            }
            // Runs only when there are follow-page columns. Row first + r receives the values from
            // followUrls[r], so links are matched to rows by position.
            for (int r = 0; r < followUrls.Count && !stop && followColumns.Count > 0; r++)
            {
                lbl_progress.Text = "Item " + (r + 1) + " of " + followUrls.Count + ": " + followUrls[r];
                OpenPage(followUrls[r]);
                foreach (ConfigurationClass item in followColumns)
                {
                    SetCapture(item);
                    frmMain.SetColumnName();
                    frmMain.ScrapElement();
                }
                for (int c = 0; c < followColumns.Count; c++)
                {
                    // Only the first grid row of each followed page is read for each column.
                    rows[first + r][columns.IndexOf(followColumns[c].ColumnName)] = Cell(0, c);
                }
            }
            ShowRows();
            return nextUrl;
        }

        /// <summary>
        /// Opens a page in the main browser and empties the grid for its captures.
        /// </summary>
        private void OpenPage(string url)
        {
            frmMain.BrowserNavigation(url, false);
            // DOC is replaced with the new page's document, so NextPageUrl searches this page.
            MainVariables.DOC = (IHTMLDocument2)frmMain.browser.Document.DomDocument;
            frmMain.ClearData();
            // dt is reset as well, keeping it in step with the emptied grid.
            mainFrm.dt = new DataTable();
        }

        /// <summary>
        /// Overwrites every shared capture field, so no setting carries over from the previous
        /// entry.
        /// </summary>
        private void SetCapture(ConfigurationClass item)
        {
            MainVariables.GlobalXpath = item.Xpath;
            MainVariables.CaptureType = item.Type;
            MainVariables.ColumnName = item.ColumnName;
            MainVariables.RegEXString = item.RegEXEpression;
            MainVariables.FollowFlag = item.FollowLink;
            MainVariables.CaptureURL = item.CaptureURL;
            MainVariables.CaptureNumber = item.CaptureNumber;
            MainVariables.CaptureEmail = item.CaptureEmail;
        }

        /// <summary>
        /// The text of a grid cell, or "--" where the page gave no value.
        /// </summary>
        private string Cell(int row, int column)
        {
            ListView grid = frmMain.lsv_capturedData;
            // A row or column out of range, as when one column matched fewer elements, gives "--"
            // rather than an exception.
            if (row < grid.Items.Count && column < grid.Items[row].SubItems.Count)
            {
                return grid.Items[row].SubItems[column].Text;
            }
            return "--";
        }

        /// <summary>
        /// The address of the page's link whose text is the recorded next-page text.
        /// </summary>
        private string NextPageUrl(string text)
        {
            // Takes the first anchor in document order whose trimmed text equals the recorded text
            // exactly, case included; with no match the result is "".
            foreach (IHTMLElement element in MainVariables.DOC.all)
            {
                if (element.tagName == "A" && element.innerText != null && element.innerText.Trim() == text)
                {
                    // CaptureType is set to FOLLOW as for a follow entry, and bind leaves the
                    // address in ScrapData, as in MinePage.
                    MainVariables.CaptureType = "FOLLOW";
                    frmMain.bind(element, "FOLLOW");
                    return MainVariables.ScrapData;
                }
            }
            return "";
        }

        /// <summary>
        /// Puts every mined row into the grid, lstListview and dt alike.
        /// </summary>
        private void ShowRows()
        {
            // Clearing first makes this replace the grid rather than append to it; called after
            // each page, it redraws all rows so far.
            frmMain.ClearData();
            mainFrm.dt = new DataTable();
            foreach (string column in columns)
            {
                frmMain.lsv_capturedData.Columns.Add(column);
                mainFrm.lstListview.Columns.Add(column);
                mainFrm.dt.Columns.Add(column);
            }
            foreach (string[] row in rows)
            {
                // Null slots become "--" in all three views.
                string[] cells = Array.ConvertAll(row, cell => cell ?? "--");
                frmMain.lsv_capturedData.Items.Add(new ListViewItem(cells));
                mainFrm.lstListview.Items.Add(new ListViewItem(cells));
                mainFrm.dt.Rows.Add(cells);
            }
            // Columns are sized to fit their headers.
            frmMain.lsv_capturedData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
    }
}
