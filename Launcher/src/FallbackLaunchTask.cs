/// <summary>
/// A launch task that always runs, starting a program below the program files folder.
/// </summary>
internal sealed class FallbackLaunchTask : LaunchTask
{
    public FallbackLaunchTask(string fileName, string folder) : this(fileName, new MessageBoxNotifier(), new ShellProcessRunner())
    {
        // This replaces the fileName path set by the chained constructor, and arguments stay null.
        // The path is built the same way as in RunningProcessTask, and CanRun always returns true.
        path = AppPaths.GetProgramFilesFolder() +
               TextLookup.LoadString(2105914272) + folder +
               TextLookup.LoadString(2105914328);

        isSilent = false;
    }

    public FallbackLaunchTask(string fileName, IMessageDialog dialog, ProcessRunner runner) : base(fileName, null, runner)
    {
        this.dialog = dialog;
    }

    /// <summary>
    /// Overridden execution method.
    /// </summary>
    /// <returns>always true</returns>
    public override bool CanRun()
    {
        isReady = true;
        return true;
    }
}
