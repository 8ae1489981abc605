using System;
using System.Diagnostics;

/// <summary>
/// A launch task that only runs when a given process is already running on the machine.
/// </summary>
internal sealed class RunningProcessTask : LaunchTask
{
    private bool canRun;

    /// <summary>
    /// The chained constructor first sets path to fileName. The body then replaces path and
    /// arguments only if the named process is running.
    /// </summary>
    public RunningProcessTask(string fileName, string folder) : this(fileName, new MessageBoxNotifier(), new ShellProcessRunner())
    {
        try
        {
            isSilent = false;

            if (Process.GetProcessesByName(TextLookup.LoadString(2105914300)).Length > 0)
            {
                path = AppPaths.GetProgramFilesFolder() +
                       TextLookup.LoadString(2105914272) + folder +
                       TextLookup.LoadString(2105914328);

                arguments = new string[1] { TextLookup.LoadString(2105914367) };

                canRun = path != string.Empty;
            }
            else
                canRun = false;
        }
        catch (Exception)
        {
            // Any exception from the process lookup or the path building marks the task as skipped
            // instead of escaping the constructor.
            canRun = false;
        }
    }
    
    public RunningProcessTask(string fileName, IMessageDialog dialog, ProcessRunner runner) : base(fileName, null, runner)
    {
        this.dialog = dialog;
    }

    /// <summary>
    /// Overridden execution method
    /// </summary>
    /// <returns>true if the process is running, false otherwise</returns>
    public override bool CanRun()
    {
        isReady = true;
        return canRun;
    }
}
