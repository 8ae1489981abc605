using System;
using System.IO;

/// <summary>
/// Writes messages to Launcher.log in the temp folder
/// </summary>
public static class Logger
{
    /// <summary>
    /// Appends the message with the time as one line when log is true
    /// </summary>
    /// <param name="message"></param>
    /// <param name="log"></param>
    public static void Write(string message, bool log)
    {
        if (log)
            File.AppendAllText(Path.Combine(Path.GetTempPath(), "Launcher.log"), DateTime.Now + " " + message + Environment.NewLine);
    }

    /// <summary>
    /// Writes an exception and its stack trace when log is true
    /// </summary>
    /// <param name="e"></param>
    /// <param name="log"></param>
    public static void WriteException(Exception e, bool log)
    {
        Write(e.ToString(), log);
    }
}
