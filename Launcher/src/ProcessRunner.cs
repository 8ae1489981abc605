/// <summary>
/// A generic process that executes a command line prompt
/// </summary>
public abstract class ProcessRunner
{
    /// <summary>
    /// Determines whether or not a file exists
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public abstract bool FileExists(string path);

    /// <summary>
    /// Runs a program on the machine
    /// </summary>
    /// <param name="path"></param>
    /// <param name="arguments"></param>
    /// <param name="waitForExit"></param>
    /// <returns></returns>
    public abstract bool Launch(string path, string arguments, bool waitForExit);
}
