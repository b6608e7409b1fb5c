/*
 * Tests the task scheduler from both ends. The first test drives the main form's Tasks dialog and
 * its scheduler dialog to create, edit and delete a task. It checks the saved task file, the list,
 * and the registered task and its definition. The second test writes a task file itself and runs
 * the program with -TASK as a separate process. It then checks the CSV the run writes and the task
 * definition left behind. Each task name carries a random suffix, so leftovers from earlier runs
 * cannot satisfy the assertions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace DataScraper.Tests
{
    public class SchedulerTests
    {
        /// <summary>
        /// Folder from which both tests read a registered task's XML definition, in a file named
        /// after the task.
        /// </summary>
        static readonly string TaskStore = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");

        [Fact]
        public void NewSavesAndRegistersATaskEditChangesItAndDeleteRemovesBoth()
        {
            // Six hex characters of a new GUID, e.g. "shop3f9a1c", keep this run's task apart from
            // any other.
            string name = "shop" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The tasks folder path is written with backslashes, and they are turned into '/' so
            // the path also resolves where '/' is the separator.
            string taskFile = Path.Combine(MainVariables.TasksFolderPath.Replace('\\', '/'), name + ".xml");
            using (mainFrm form = Ui.StartMainForm())
            {
                // Answers must be registered before the modal dialogs open. The Tasks dialog only
                // opens at the btn_scheduler_Click call below, which blocks until it closes, so
                // every step runs inside this answer.
                Ui.Answer("Tasks", f =>
                {
                    Ui.Answer("scheduler", s =>
                    {
                        ((TextBox)Ui.Get(s, "txt_name")).Text = name;
                        ((TextBox)Ui.Get(s, "txt_config")).Text = "/tmp/shop.xml";
                        ((TextBox)Ui.Get(s, "txt_result")).Text = "/tmp/shop.csv";
                        // Typed over the selected value, as a user types it.
                        NumericUpDown pages = (NumericUpDown)Ui.Get(s, "num_pages");
                        // The edit box inside the NumericUpDown receives the keystrokes. The
                        // assertion on <Pages>2</Pages> then shows that Save stored the typed
                        // text.
                        TextBox typed = Ui.Find<TextBox>(pages);
                        typed.SelectAll();
                        typed.SelectedText = "2";
                        Ui.Click(s, "Save");
                    });
                    // New opens the scheduler dialog modally, and the answer above fills it in and
                    // saves.
                    Ui.Click(f, "New");
                    ListView list = Ui.Find<ListView>(f);
                    Assert.Contains(name + ".xml", list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Contains("<Pages>2</Pages>", File.ReadAllText(taskFile));
                    // The task must exist both as a file in the tasks folder and as a task
                    // registered in the scheduler's root folder, and its definition must pass
                    // "-TASK name".
                    Assert.Contains(name, new TaskService().RootFolder.Tasks.Select(t => t.Name));
                    Assert.Contains("-TASK " + name, File.ReadAllText(Path.Combine(TaskStore, name + ".xml")));

                    // Edit and Delete act on the selected list item, so the item is selected again
                    // before each of them.
                    list.Items.Cast<ListViewItem>().First(i => i.Text == name + ".xml").Selected = true;
                    Ui.Answer("scheduler", s =>
                    {
                        Assert.Equal("/tmp/shop.xml", ((TextBox)Ui.Get(s, "txt_config")).Text);
                        ((NumericUpDown)Ui.Get(s, "num_pages")).Value = 5;
                        Ui.Click(s, "Save");
                    });
                    Ui.Click(f, "Edit");
                    Assert.Contains("<Pages>5</Pages>", File.ReadAllText(taskFile));

                    list.Items.Cast<ListViewItem>().First(i => i.Text == name + ".xml").Selected = true;
                    Ui.Click(f, "Delete");
                    // Closing the Tasks dialog ends its modal loop and lets the call below return.
                    f.Close();
                });
                Ui.Call(form, "btn_scheduler_Click", null, EventArgs.Empty);
            }
            // Delete must have removed both the task file and the registered task.
            Assert.False(File.Exists(taskFile));
            Assert.DoesNotContain(name, new TaskService().RootFolder.Tasks.Select(t => t.Name));
        }

        [Fact]
        public void ATaskRunUnattendedWritesItsResultFileAndExits()
        {
            string name = "run" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string result = Path.Combine(Path.GetTempPath(), name + ".csv");
            Directory.CreateDirectory(MainVariables.TasksFolderPath.Replace('\\', '/'));
            File.WriteAllText(Path.Combine(MainVariables.TasksFolderPath.Replace('\\', '/'), name + ".xml"),
                "<WBrowser><Schedule><ConfigFile>" + MineTests.ShopConfig() + "</ConfigFile><SaveLoc>" + result
                + "</SaveLoc><Pages>2</Pages><Repeat>Daily</Repeat></Schedule></WBrowser>");

            // Runs the program unattended, as a scheduled start would, with "-TASK name".
            Process run = Site.Start("mono", "\"" + typeof(mainFrm).Assembly.Location + "\" -TASK " + name);
            // Allows up to 180000 ms (three minutes); WaitForExit returns false if the process is
            // still running.
            Assert.True(run.WaitForExit(180000), "the run did not exit by itself");

            string[] lines = File.ReadAllLines(result);
            Assert.Equal("Title,Detail,", lines[0]);
            // Two pages of three items give six rows. Each value is prefixed with an apostrophe
            // and followed by a comma.
            Assert.Equal(Enumerable.Range(1, 6).Select(n => "'Item " + n + ",'Detail " + n + ","), lines.Skip(1));
            XmlDocument next = new XmlDocument();
            next.Load(Path.Combine(TaskStore, name + ".xml"));
            Assert.Contains("-TASK " + name, next.OuterXml);
        }
    }
}
