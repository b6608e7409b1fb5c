using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataScraper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataScraper.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: answers the modal dialogs it opens, pumps messages
    /// until a condition holds, and reaches the main form's private members.
    /// </summary>
    static class Ui
    {
        static readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// A timer ticks only on the thread that made it, and tests run on several threads.
        /// </summary>
        [ThreadStatic]
        static Timer timer;
        public static readonly List<string> Seen = new List<string>();
        static readonly List<Exception> failures = new List<Exception>();

        /// <summary>
        /// An assertion that failed inside an answer fails the test here.
        /// </summary>
        static void Rethrow()
        {
            if (failures.Count > 0)
            {
                Exception first = failures[0];
                failures.Clear();
                throw new Exception("an answer failed", first);
            }
        }

        static Ui()
        {
            // Without a handler, Mono ends every form on an exception in a message handler.
            Application.ThreadException += (s, e) => Console.Error.WriteLine(e.Exception);
        }

        /// <summary>
        /// Every dialog of the named type (a MessageBox is "MessageBoxForm") that opens from now on
        /// is handed to answer, once.
        /// </summary>
        public static void Answer(string typeName, Action<Form> answer)
        {
            answers[typeName] = answer;
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        string name = f.GetType().Name;
                        if (f.Visible && f.Tag as string != "answered" && answers.ContainsKey(name))
                        {
                            f.Tag = "answered";
                            Seen.Add(name + ": " + f.Text + " " + string.Join("|", Texts(f)) + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                            Action<Form> answer = answers[name];
                            // Run from the form's message loop, so that a dialog it opens is
                            // answered too.
                            f.BeginInvoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    answer(f);
                                }
                                catch (Exception ex)
                                {
                                    failures.Add(ex);
                                    f.Close();
                                }
                            }));
                        }
                    }
                };
            }
            timer.Start();
        }

        public static IEnumerable<string> Texts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child.Text;
                foreach (string t in Texts(child)) yield return t;
            }
        }

        public static T Find<T>(Control c, Func<T, bool> match = null) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T t && (match == null || match(t))) return t;
                T inner = Find(child, match);
                if (inner != null) return inner;
            }
            return null;
        }

        public static void Click(Form f, string buttonText)
        {
            Find<Button>(f, b => b.Text.Replace("&", "") == buttonText).PerformClick();
        }

        public static void PumpUntil(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Rethrow();
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            object result = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
            Rethrow();
            return result;
        }

        /// <summary>
        /// The main form as Program starts it, shown, with the login answered and FormLoad done.
        /// </summary>
        public static mainFrm StartMainForm()
        {
            Answer("loginForm", f => { Find<TextBox>(f).Text = "user@localhost"; Click(f, "OK"); });
            Assert.True(GlobalClass.UpdateRegistry());
            mainFrm form = new mainFrm();
            // Closed by the test without the exit question.
            form.GetType().GetField("reStart", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            form.Show();
            PumpUntil(() => (bool)Get(form, "FormLoadComplete") && !GlobalVariables.IsBusy);
            return form;
        }

        /// <summary>
        /// Clicks, in the page pane, the first element that matches, as the user does.
        /// </summary>
        public static void ClickPage(mainFrm form, Func<mshtml.IHTMLElement, bool> match, MouseButtons button = MouseButtons.Left)
        {
            TreeView view = Find<TreeView>(form.browser);
            TreeNode node = Nodes(view.Nodes).First(n => match((mshtml.IHTMLElement)n.Tag));
            Call(form.browser, "view_NodeMouseClick", view, new TreeNodeMouseClickEventArgs(node, button, 1, 0, 0));
            Pump(200);
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode inner in Nodes(n.Nodes)) yield return inner;
            }
        }

        public static void Open(mainFrm form, string url)
        {
            form.BrowserNavigation(url, false);
            Pump(100);
        }

        public static List<string> Column(ListView grid, int column)
        {
            return grid.Items.Cast<ListViewItem>().Select(i => column < i.SubItems.Count ? i.SubItems[column].Text : null).ToList();
        }
    }
}
