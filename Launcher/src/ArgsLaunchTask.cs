/// <summary>
/// A launch task that starts a program with arguments
/// </summary>
public sealed class ArgsLaunchTask : LaunchTask
{
    /// <summary>
    /// A constructor that takes the program path and its arguments
    /// </summary>
    /// <param name="path"></param>
    /// <param name="arguments"></param>
    public ArgsLaunchTask(string path, string[] arguments) : this(path, arguments, new MessageBoxNotifier(), new ShellProcessRunner())
    {
        // This is set after the four-argument constructor finishes, so only this two-argument form
        // is silent. Passing an explicit dialog and runner leaves isSilent false by default.
        isSilent = true;
    }

    /// <summary>
    /// A constructor that also takes the dialog and process runner to use
    /// </summary>
    /// <param name="path"></param>
    /// <param name="arguments"></param>
    /// <param name="dialog"></param>
    /// <param name="runner"></param>
    public ArgsLaunchTask(string path, string[] arguments, IMessageDialog dialog, ProcessRunner runner) : base(path, arguments, runner)
    {
        this.dialog = dialog;
    }
}
