// Stand-in for the Windows Task Scheduler as reached through the TaskScheduler package
// (namespace Microsoft.Win32.TaskScheduler), which only talks to a Windows host these machines lack.
// Only the members this program calls are here. Registered tasks are kept on disk, one XML file per
// task (name, description, trigger start boundaries, action path and arguments) in
// <LocalApplicationData>/TaskScheduler, so registering, listing and deleting survive restarts.
// Nothing is ever started at a trigger's time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskTriggerType
    {
        Event,
        Time
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder
        {
            get { return new TaskFolder(); }
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public void Dispose()
        {
        }
    }

    public class TaskFolder
    {
        /// <summary>
        /// Dispose has an empty body in this stub; the real TaskService releases its connection to
        /// the Task Scheduler service there.
        /// </summary>
        private static readonly string StorePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");

        /// <summary>
        /// The registered tasks, read from the store folder each time.
        /// </summary>
        public TaskCollection Tasks
        {
            get
            {
                List<Task> tasks = new List<Task>();
                if (Directory.Exists(StorePath))
                {
                    foreach (string file in Directory.GetFiles(StorePath, "*.xml"))
                    {
                        tasks.Add(new Task(Path.GetFileNameWithoutExtension(file)));
                    }
                }
                return new TaskCollection(tasks);
            }
        }

        /// <summary>
        /// Writes the task's file; a task already registered under this name is replaced.
        /// </summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            Directory.CreateDirectory(StorePath);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(StorePath, path + ".xml"), settings))
            {
                writer.WriteStartElement("Task");
                writer.WriteElementString("Name", path);
                writer.WriteElementString("Description", definition.RegistrationInfo.Description);
                writer.WriteStartElement("Triggers");
                foreach (Trigger trigger in definition.Triggers)
                {
                    writer.WriteStartElement("Trigger");
                    writer.WriteAttributeString("Type", trigger.TriggerType.ToString());
                    writer.WriteElementString("StartBoundary", trigger.StartBoundary.ToString("s"));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Actions");
                foreach (ExecAction action in definition.Actions)
                {
                    writer.WriteStartElement("Exec");
                    writer.WriteElementString("Path", action.Path);
                    writer.WriteElementString("Arguments", action.Arguments);
                    writer.WriteElementString("WorkingDirectory", action.WorkingDirectory);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return new Task(path);
        }

        /// <summary>
        /// A name with no file is ignored here, because File.Delete does nothing for a missing
        /// file; the real DeleteTask throws for a task that does not exist unless told not to.
        /// </summary>
        public void DeleteTask(string name)
        {
            File.Delete(Path.Combine(StorePath, name + ".xml"));
        }
    }

    public class TaskCollection : IEnumerable<Task>
    {
        private readonly List<Task> tasks;

        internal TaskCollection(List<Task> tasks)
        {
            this.tasks = tasks;
        }

        public IEnumerator<Task> GetEnumerator()
        {
            return tasks.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Task
    {
        internal Task(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<Action> Actions { get; } = new List<Action>();
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class Trigger
    {
        internal TaskTriggerType TriggerType;

        public DateTime StartBoundary { get; set; }

        public static Trigger CreateTrigger(TaskTriggerType type)
        {
            Trigger trigger = new Trigger();
            trigger.TriggerType = type;
            return trigger;
        }
    }

    public abstract class Action
    {
    }

    public class ExecAction : Action
    {
        internal readonly string Path;
        internal readonly string Arguments;
        internal readonly string WorkingDirectory;

        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }
    }
}
