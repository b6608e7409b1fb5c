/*
 * A dialog that creates or edits one scheduled scrape. Saving writes a WBrowser/Schedule XML file
 * named after the task, holding the ConfigFile, SaveLoc, Pages and Repeat elements. It then
 * registers a Task Scheduler task with the same name and a single time trigger. The edit
 * constructor reads those elements back. The start time is not stored in the file, so it always
 * opens at the current time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32.TaskScheduler;
namespace DataScraper
{
    /// <summary>
    /// New or edit dialog for one scheduled task: writes its file under MainVariables.TasksFolderPath
    /// and registers it to start this program with -TASK &lt;name&gt;.
    /// </summary>
    public partial class scheduler : Form
    {
        private readonly mainFrm frmMain = null;
        /// <summary>
        /// Set once by the constructor; btn_save_Click looks for a rename only when the value is
        /// Old.
        /// </summary>
        private readonly EntryType entryType;
        // Name of the task being edited; its file and task are removed when the name changes.
        private readonly string oldName = "";

        public scheduler(mainFrm mainForm)
        {
            this.frmMain = mainForm;
            this.entryType = EntryType.New;
            InitializeComponent();
            // Gives a new task a default repeat choice; the edit constructor takes the choice from
            // the file instead.
            cmb_repeat.SelectedIndex = 0;
            dtp_start.Value = DateTime.Now;
        }

        /// <summary>
        /// Edits the task saved in taskFile; the fields are read the way btn_openconfig_Click reads
        /// them.
        /// </summary>
        public scheduler(string taskFile, mainFrm mainForm)
        {
            this.frmMain = mainForm;
            this.entryType = EntryType.Old;
            InitializeComponent();
            // For example, ...\Daily.xml gives "Daily", which is both the shown name and the
            // registered task name.
            oldName = Path.GetFileNameWithoutExtension(taskFile);
            txt_name.Text = oldName;
            dtp_start.Value = DateTime.Now;
            XmlDocument doc = new XmlDocument();
            doc.Load(taskFile);
            // Each loop keeps the text of the last matching node; a missing element leaves the
            // control's default value.
            foreach (XmlNode node in doc.SelectNodes("WBrowser/Schedule/ConfigFile"))
            {
                txt_config.Text = node.InnerText;
            }
            foreach (XmlNode node in doc.SelectNodes("WBrowser/Schedule/SaveLoc"))
            {
                txt_result.Text = node.InnerText;
            }
            foreach (XmlNode node in doc.SelectNodes("WBrowser/Schedule/Pages"))
            {
                // Convert.ToDecimal throws on non-numeric text, and NumericUpDown throws if the
                // value is outside its Minimum and Maximum.
                num_pages.Value = Convert.ToDecimal(node.InnerText);
            }
            foreach (XmlNode node in doc.SelectNodes("WBrowser/Schedule/Repeat"))
            {
                cmb_repeat.SelectedItem = node.InnerText;
            }
        }

        private void btn_browseconfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XML Files(*.xml)|*.xml";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txt_config.Text = dialog.FileName;
            }
        }

        private void btn_browseresult_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // This only picks a path; nothing is written to the CSV here.
            dialog.Filter = "CSV Files(*.csv)|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txt_result.Text = dialog.FileName;
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // The trimmed name becomes both the file name and the task name, so a blank name is
            // rejected before anything changes.
            string name = txt_name.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("Please enter a task name.");
                return;
            }
            using (TaskService ts = new TaskService())
            {
                // A renamed task must not stay behind under its old name.
                if (entryType == EntryType.Old && oldName != name)
                {
                    // File.Delete does not throw when the file is already gone.
                    File.Delete(MainVariables.TasksFolderPath + "\\" + oldName + ".xml");
                    foreach (Microsoft.Win32.TaskScheduler.Task t in ts.RootFolder.Tasks)
                    {
                        if (t.Name == oldName)
                        {
                            ts.RootFolder.DeleteTask(oldName);
                        }
                    }
                }
                // This layout must match the paths the edit constructor reads, or saved values are
                // lost when the task is reopened.
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("WBrowser");
                XmlElement schedule = doc.CreateElement("Schedule");
                doc.AppendChild(root);
                root.AppendChild(schedule);
                schedule.AppendChild(doc.CreateElement("ConfigFile")).InnerText = txt_config.Text;
                schedule.AppendChild(doc.CreateElement("SaveLoc")).InnerText = txt_result.Text;
                // The decimal is stored as text, for example "5", and read back with
                // Convert.ToDecimal.
                schedule.AppendChild(doc.CreateElement("Pages")).InnerText = num_pages.Value.ToString();
                // The repeat choice goes only into the file; the trigger registered below fires
                // once.
                schedule.AppendChild(doc.CreateElement("Repeat")).InnerText = cmb_repeat.Text;
                // Saving with an existing name overwrites that file.
                doc.Save(MainVariables.TasksFolderPath + "\\" + name + ".xml");

                // Registering under an existing name replaces that task.
                TaskDefinition taskDef = ts.NewTask();
                taskDef.RegistrationInfo.Description = "Open webscrper";
                // A Time trigger fires once, at StartBoundary.
                Trigger tr = Trigger.CreateTrigger(TaskTriggerType.Time);
                tr.StartBoundary = dtp_start.Value;
                taskDef.Triggers.Add(tr);
                // For a task named Daily, the arguments are "-TASK Daily".
                taskDef.Actions.Add(new ExecAction(Application.ExecutablePath, "-TASK " + name, null));
                ts.RootFolder.RegisterTaskDefinition(name, taskDef);
            }
            // Closing returns control to Tasks, which reloads its list from the folder.
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing a file or registering a task.
            Close();
        }
    }
}
