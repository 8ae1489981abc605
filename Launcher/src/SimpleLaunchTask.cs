/// <summary>
/// A launch task that starts a program without arguments
/// </summary>
public sealed class SimpleLaunchTask : LaunchTask
{
    /// <summary>
    /// Creates the task with the default message box dialog and process runner
    /// </summary>
    /// <param name="path"></param>
    public SimpleLaunchTask(string path) : this(path, new MessageBoxNotifier(), new ShellProcessRunner())
    {
        // This runs after the chained constructor, so only tasks built through this form are
        // silent. The form that takes a dialog leaves isSilent at its default of false.
        isSilent = true;
    }

    /// <summary>
    /// Creates the task with the given dialog and process runner
    /// </summary>
    /// <param name="path"></param>
    /// <param name="dialog"></param>
    /// <param name="runner"></param>
    public SimpleLaunchTask(string path, IMessageDialog dialog, ProcessRunner runner) : base(path, null, runner)
    {
        this.dialog = dialog;
    }
}
