/// <summary>
/// A class that constructs and prepares launch tasks based on a launch specification
/// </summary>
public abstract class TaskFactory
{
    /// <summary>
    /// Creates a launch task with arguments
    /// </summary>
    /// <param name="spec"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public abstract LaunchTask CreateTask(LaunchSpec spec, string[] args);

    /// <summary>
    /// Creates a launch task
    /// </summary>
    /// <param name="spec"></param>
    /// <returns></returns>
    public abstract LaunchTask CreateTask(LaunchSpec spec);

    /// <summary>
    /// Creates a direct launch task with arguments
    /// </summary>
    /// <param name="spec"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public abstract LaunchTask CreateDirectTask(LaunchSpec spec, string[] args);

    /// <summary>
    /// Creates a direct launch task
    /// </summary>
    /// <param name="spec"></param>
    /// <returns></returns>
    public abstract LaunchTask CreateDirectTask(LaunchSpec spec);

    /// <summary>
    /// Creates a launch task that looks for a running process during execution
    /// </summary>
    /// <param name="spec"></param>
    /// <returns></returns>
    public abstract LaunchTask CreateRunningTask(LaunchSpec spec);
}
