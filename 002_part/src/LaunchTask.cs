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
}
