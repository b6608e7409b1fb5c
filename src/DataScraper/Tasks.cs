/*
 * Shows the saved task files from MainVariables.TasksFolderPath in a list and lets the user add,
 * edit or delete them. Each list entry is a file name with its extension, and the matching Windows
 * Task Scheduler task in the root folder uses that name without the extension. New and Edit open
 * the scheduler dialog modally, and the list is rebuilt from disk once the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32.TaskScheduler;
namespace DataScraper
{
    public partial class Tasks : Form
    {
        /// <summary>
        /// The main form is stored here and then passed to every scheduler dialog this window
        /// opens.
        /// </summary>
        public Tasks(mainFrm mainForm)
        {
            this.frmMain = mainForm;
            InitializeComponent();
        }
        private void Tasks_Load(object sender, EventArgs e)
        {
            // Both folders are created when missing, so Directory.GetFiles in FormLoad does not
            // throw on first run.
            if (!Directory.Exists(MainVariables.FolderPath))
            {
                Directory.CreateDirectory(MainVariables.FolderPath);
            }
            if (!Directory.Exists(MainVariables.TasksFolderPath))
            {
                Directory.CreateDirectory(MainVariables.TasksFolderPath);
            }
            FormLoad();
        }

        // view tasks which was set to mission scheduler
        private void FormLoad()
        {
            // The list is cleared first, so repeated reloads do not duplicate entries.
            lsv_task.Items.Clear();
            string[] files = Directory.GetFiles(MainVariables.TasksFolderPath);
            foreach (string filePath in files)
            {
                var fi1 = new FileInfo(filePath);
                lsv_task.Items.Add(fi1.Name);
            }
        }

        // remove the tasks of mission scheduler
        private void btn_del_Click(object sender, EventArgs e)
        {
            string[] files = Directory.GetFiles(MainVariables.TasksFolderPath);
            foreach (string filePath in files)
            {
                var fi1 = new FileInfo(filePath);
                // MultiSelect is false, so at most one item matches; with nothing selected,
                // nothing is deleted.
                foreach (ListViewItem item in (lsv_task.SelectedItems))
                {
                    if (item.Text == fi1.Name)
                    {
                        using (TaskService ts = new TaskService())
                        {
                            TaskCollection tasks = ts.RootFolder.Tasks;
                            foreach (Microsoft.Win32.TaskScheduler.Task t in tasks)
                            {
                                // The task name is the file name without its extension, for
                                // example "Daily.xml" becomes "Daily".
                                if (t.Name == Path.GetFileNameWithoutExtension(filePath))
                                {
                                    ts.RootFolder.DeleteTask(Path.GetFileNameWithoutExtension((filePath)));
                                }
                            }
                        }
                        // The file is deleted even when no scheduled task had that name.
                        fi1.Delete();
                    }
                }
            }
            FormLoad();
        }

        // edit the task in mission scheduler
        private void btn_edit_Click(object sender, EventArgs e)
        {
            string[] files = Directory.GetFiles(MainVariables.TasksFolderPath);
            foreach (string filePath in files)
            {
                var fi1 = new FileInfo(filePath);
                foreach (ListViewItem item in (lsv_task.SelectedItems))
                {
                    if (item.Text == fi1.Name)
                    {
                        scheduler dialog = new scheduler(filePath, frmMain);
                        dialog.ShowDialog();
                        FormLoad();
                    }
                }
            }
        }
        // create a new task 
        private void btn_new_Click(object sender, EventArgs e)
        {
            scheduler dialog = new scheduler(frmMain);
            dialog.ShowDialog();
            FormLoad();
        }
    }
    /// <summary>
    /// Which scheduler constructor runs decides the value: New for a blank dialog, Old for editing
    /// a file.
    /// </summary>
    internal enum EntryType
    {
        New,
        Old
    }
    internal enum Registration_Type
    {
        Trial,
        Expired
    }
}
