/// <summary>
/// Prepares and constructs the default launch tasks
/// </summary>
public sealed class DefaultTaskFactory : TaskFactory
{
    /// <summary>
    /// Initiates the default task factory
    /// </summary>
    /// <returns></returns>
    public DefaultTaskFactory()
    {
    }

    /// <summary>
    /// Without arguments, only spec.FileName becomes the path; the task is silent, so a missing
    /// file shows no dialog.
    /// </summary>
    public override LaunchTask CreateTask(LaunchSpec spec)
    {
        return new SimpleLaunchTask(spec.FileName);
    }

    public override LaunchTask CreateTask(LaunchSpec spec, string[] args)
    {
        // With arguments, the path is resolved from spec.Folder instead of FileName.
        return new ArgsLaunchTask(AppPaths.GetAppFilePath(spec.Folder), args);
    }

    public override LaunchTask CreateDirectTask(LaunchSpec spec, string[] args)
    {
        return new ArgsDirectLaunchTask(AppPaths.GetAppFilePath(spec.Folder), args);
    }

    public override LaunchTask CreateDirectTask(LaunchSpec spec)
    {
        // Launcher picks this when IsRequired is set and no arguments are given; its CanRun always
        // returns true.
        return new FallbackLaunchTask(spec.FileName, spec.Folder);
    }

    public override LaunchTask CreateRunningTask(LaunchSpec spec)
    {
        // Launcher queues this after the main task.
        return new RunningProcessTask(spec.FileName, spec.Folder);
    }
}
