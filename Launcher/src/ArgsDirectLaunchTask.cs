/// <summary>
/// A launch task that starts a program directly with arguments
/// </summary>
public sealed class ArgsDirectLaunchTask : LaunchTask
{
    /// <summary>
    /// A constructor that takes the program path and its arguments
    /// </summary>
    /// <param name="path"></param>
    /// <param name="arguments"></param>
    public ArgsDirectLaunchTask(string path, string[] arguments) : this(path, arguments, new MessageBoxNotifier(), new ShellProcessRunner())
    {
        // This line runs after the chained constructor, so tasks made with only a path and
        // arguments are silent. Tasks given a dialog and runner stay non-silent, because the bool
        // defaults to false.
        isSilent = true;
    }

    /// <summary>
    /// A constructor that also takes the dialog and process runner to use
    /// </summary>
    /// <param name="path"></param>
    /// <param name="arguments"></param>
    /// <param name="dialog"></param>
    /// <param name="runner"></param>
    public ArgsDirectLaunchTask(string path, string[] arguments, IMessageDialog dialog, ProcessRunner runner) : base(path, arguments, runner)
    {
        this.dialog = dialog;
    }
}
