// SKELETON: to be replaced by the Task Scheduler stand-in.
using System;
using System.Collections.Generic;
namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskTriggerType { Event, Time, Daily, Weekly, Monthly }
    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; }
        public TaskDefinition NewTask() { return null; }
        public void Dispose() { }
    }
    public class TaskFolder
    {
        public TaskCollection Tasks { get; }
        public Task RegisterTaskDefinition(string path, TaskDefinition definition) { return null; }
        public void DeleteTask(string name) { }
    }
    public class TaskCollection : List<Task> { }
    public class Task { public string Name { get; } }
    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; }
        public List<Trigger> Triggers { get; }
        public List<Action> Actions { get; }
    }
    public class RegistrationInfo { public string Description { get; set; } }
    public class Trigger
    {
        public DateTime StartBoundary { get; set; }
        public static Trigger CreateTrigger(TaskTriggerType type) { return null; }
    }
    public class Action { }
    public class ExecAction : Action { public ExecAction(string path, string arguments, string workingDirectory) { } }
}
