using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Prepares the execution command line and executes
/// </summary>
public sealed class ShellProcessRunner : ProcessRunner
{
    /// <summary>
    /// Initiates the command line execution module
    /// </summary>
    public ShellProcessRunner()
    {
    }

    /// <summary>
    /// Starts a program with the given arguments on Windows-based computers
    /// </summary>
    /// <param name="path">The path of the program</param>
    /// <param name="arguments">The arguments of the program to pass in</param>
    /// <param name="waitForExit">Whether to wait until the program exits</param>
    /// <returns></returns>
    public override bool Launch(string path, string arguments, bool waitForExit)
    {
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.CreateNoWindow = false;
        startInfo.UseShellExecute = false;
        // On this framework, Path.GetDirectoryName throws for an empty or invalid path. That
        // happens before the try block, so the caller gets the exception instead of a false
        // result.
        startInfo.WorkingDirectory = Path.GetDirectoryName(path);
        startInfo.FileName = path;
        startInfo.WindowStyle = ProcessWindowStyle.Normal;
        startInfo.Arguments = arguments;

        try
        {
            // Waiting blocks the calling thread until the program exits, and the Process is
            // disposed afterwards. Without waiting, the returned Process is not kept.
            if (waitForExit)
            {
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
            else
            {
                Process.Start(startInfo);
            }
        }
        catch (Exception e)
        {
            // Start failures, such as a missing file, are logged and reported as false instead of
            // thrown.
            Logger.WriteException(e, true);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Determines whether or not the path for a program exists
    /// </summary>
    /// <param name="path">The path</param>
    /// <returns></returns>
    public override bool FileExists(string path)
    {
        return File.Exists(path);
    }
}
