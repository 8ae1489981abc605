/// <summary>
/// A generic launch task
/// </summary>
public abstract class LaunchTask
{
    private ProcessRunner runner;
    protected string path;
    protected string[] arguments;
    protected bool isReady;
    protected bool isSilent;
    protected IMessageDialog dialog;

    /// <summary>
    /// A generic launch task
    /// (the only constructor executed by all subclasses)
    /// </summary>
    /// <param name="path">The program to execute</param>
    /// <param name="arguments">Any arguments to pass to the program</param>
    /// <param name="runner">The runner that starts the program</param>
    public LaunchTask(string path, string[] arguments, ProcessRunner runner)
    {
        // arguments may be null: the simple, running-process and fallback tasks pass null. Some
        // subclasses replace path or arguments after this constructor runs.
        this.path = path;
        this.arguments = arguments;
        this.runner = runner;
        isReady = true;
    }

    /// <summary>
    /// Checks that the program exists, telling the user when it doesn't and the task isn't silent
    /// </summary>
    /// <returns>true if the task should run</returns>
    public virtual bool CanRun()
    {
        isReady = runner.FileExists(path);
        if (!isReady && !isSilent)
            dialog.Show(Document.ExeNotFoundMessage, new string[] { path }, true);

        return isReady;
    }

    /// <summary>
    /// Starts the program with its arguments, telling the user when it fails and the task isn't silent
    /// </summary>
    public void Run()
    {
        isReady = runner.Launch(path, arguments == null ? string.Empty : string.Join(" ", arguments), false);
        if (!isReady && !isSilent)
            dialog.Show(Document.ExeLaunchFailedShell, new string[] { path }, true);
    }

    /// <summary>
    /// Determines whether or not the task succeeded
    /// </summary>
    /// <returns></returns>
    public bool Succeeded()
    {
        return isReady;
    }
}
