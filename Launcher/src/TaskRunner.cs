using System.Collections.Generic;

/// <summary>
/// A class that queues launch tasks and then runs them in order
/// </summary>
public sealed class TaskRunner : IExporter
{
    List<LaunchTask> tasks;
    bool enabled;


    public bool HasFailed;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="enabled"></param>
    public TaskRunner(bool enabled)
    {
        tasks = new List<LaunchTask>();
        this.enabled = enabled;
    }

    /// <summary>
    /// Adds a task to the queue
    /// </summary>
    /// <param name="task"></param>
    public void Export(LaunchTask task)
    {
        // Tasks run in the order they were added. A task added twice stays in the list twice and
        // runs twice.
        tasks.Add(task);
    }

    /// <summary>
    /// Runs the queued tasks in order
    /// </summary>
    public void Finish()
    {
        foreach (LaunchTask task in tasks)
        {
            if (task.CanRun()) // true-if the action should be executed - false-if should skip & continue
                task.Run();

            // Succeeded is checked even when CanRun skipped the task, so a skipped task that
            // reports failure still stops the remaining ones.
            if (!task.Succeeded()) // true-if the action succeeded - false-stops the remaining tasks
                return;
        }
    }
}
