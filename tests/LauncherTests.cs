/*
 * Runs Launcher.Execute end to end through a real TaskRunner and DefaultTaskFactory, with the
 * settings source and the message dialog replaced by in-memory fakes. Each test writes a small
 * shell script that saves its arguments to path.out, starts the launcher, then polls for that file
 * and compares its text. Every file a test writes is tracked in a list, and Dispose removes it
 * with its .out file and kills any sleeping process a test started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Launcher with DefaultTaskFactory and TaskRunner, starting shell scripts that record their arguments
/// </summary>
public class LauncherTests : IDisposable
{
    private class Settings : ISettingsSource
    {
        public LaunchSpec Spec;

        public LaunchSpec GetLaunchSpec()
        {
            return Spec;
        }
    }

    /// <summary>
    /// Answers OK to every button prompt and records the message of both overloads in call order,
    /// so a test can assert the exact sequence of messages shown.
    /// </summary>
    private class Dialog : IMessageDialog
    {
        public List<Document> Shown = new List<Document>();

        public DialogResult Show(Document document, string[] args, MessageBoxButtons buttons)
        {
            Shown.Add(document);
            return DialogResult.OK;
        }

        public void Show(Document document, string[] args, bool log)
        {
            Shown.Add(document);
        }
    }

    private readonly Dialog dialog = new Dialog();
    private readonly List<string> files = new List<string>();
    /// <summary>
    /// Set only by the watched-process test; Dispose kills it so the 60-second sleep does not
    /// outlive the test.
    /// </summary>
    private Process watched;

    public void Dispose()
    {
        if (watched != null)
            watched.Kill();
        foreach (string file in files)
        {
            File.Delete(file);
            File.Delete(file + ".out");
        }
    }

    private bool Execute(LaunchSpec spec, params string[] args)
    {
        // A new Launcher is built on each call but shares the one dialog, so Shown accumulates
        // over every Execute in a test.
        return new Launcher(new Settings { Spec = spec }, dialog, new TaskRunner(true), new DefaultTaskFactory()).Execute(args);
    }

    private string WriteFile(string path, string text, bool executable)
    {
        // The path is recorded before writing, so Dispose still cleans it up if the write or chmod
        // fails.
        files.Add(path);
        File.WriteAllText(path, text);
        if (executable)
            MakeExecutable(path);
        return path;
    }

    private static void MakeExecutable(string path)
    {
        Process.Start("chmod", "+x " + path).WaitForExit();
    }

    /// <summary>
    /// Writes a program that records its arguments in path.out
    /// </summary>
    private string WriteProgram(string path)
    {
        // The script writes to $0.tmp and then renames it, so path.out only ever appears complete;
        // "$@" is joined with spaces, so arguments "-a" and "b" give "-a b".
        return WriteFile(path, "#!/bin/sh\necho \"$@\" > \"$0.tmp\"\nmv \"$0.tmp\" \"$0.out\"\n", true);
    }

    private static string ReadArguments(string path)
    {
        // Waits at most 200 × 50 ms = 10 s; if the file never appears, ReadAllText throws and the
        // test fails. Trim drops echo's trailing newline.
        for (int i = 0; i < 200 && !File.Exists(path + ".out"); i++)
            Thread.Sleep(50);
        return File.ReadAllText(path + ".out").Trim();
    }

    [Fact]
    public void StartsFileNameWithoutArgumentsAndSkipsTheWatchedProcessTask()
    {
        string program = WriteProgram(Path.GetFullPath("simple"));

        Assert.True(Execute(new LaunchSpec { FileName = program, Folder = "simple" }));
        Assert.Equal("", ReadArguments(program));
    }

    [Fact]
    public void StartsTheFolderProgramWithArguments()
    {
        string program = WriteProgram(AppPaths.GetAppFilePath("args"));

        Assert.True(Execute(new LaunchSpec { Folder = "args" }, "-a", "b"));
        Assert.Equal("-a b", ReadArguments(program));
    }

    [Fact]
    public void RequiredProgramStartsDirectlyWithAndWithoutArguments()
    {
        string program = WriteProgram(AppPaths.GetAppFilePath("required"));
        LaunchSpec spec = new LaunchSpec { Folder = "required", IsRequired = true };

        Assert.True(Execute(spec));
        Assert.Equal("", ReadArguments(program));
        // Deleting the first output makes the next ReadArguments wait for the second run instead
        // of reading the old file.
        File.Delete(program + ".out");
        Assert.True(Execute(spec, "-x"));
        Assert.Equal("-x", ReadArguments(program));
    }

    [Fact]
    public void WatchedProcessRunsTheFolderProgramUnlessAnEarlierTaskFailed()
    {
        // A copy of /bin/sleep named 2105914300 is started for 60 seconds, so a process of that
        // name is running during both Execute calls below.
        string sleep = Path.Combine(Path.GetTempPath(), "2105914300");
        files.Add(sleep);
        File.Copy("/bin/sleep", sleep, true);
        MakeExecutable(sleep);
        watched = Process.Start(sleep, "60");
        string program = WriteProgram(AppPaths.GetAppFilePath("watched"));

        Assert.False(Execute(new LaunchSpec { FileName = Path.GetFullPath("missing"), Folder = "watched" }));
        Thread.Sleep(500);
        // After the failing first call, the folder program must still not have written its output
        // after half a second.
        Assert.False(File.Exists(program + ".out"));

        Assert.True(Execute(new LaunchSpec { FileName = WriteProgram(Path.GetFullPath("first")), Folder = "watched" }));
        Assert.Equal("2105914367", ReadArguments(program));
    }

    [Fact]
    public void ErrorsAreShownUnlessTheTaskIsSilent()
    {
        Assert.False(Execute(new LaunchSpec { Folder = "", FileName = "" }));
        Assert.False(new SimpleLaunchTask(Path.GetFullPath("missing"), dialog, new ShellProcessRunner()).CanRun());
        // An empty, non-executable file passes CanRun, yet running it must fail and show
        // ExeLaunchFailedShell.
        LaunchTask task = new SimpleLaunchTask(WriteFile(Path.GetFullPath("plain"), "", false), dialog, new ShellProcessRunner());
        Assert.True(task.CanRun());
        task.Run();

        Assert.False(task.Succeeded());
        Assert.Equal(new List<Document> { Document.ExprInvalid, Document.ExeNotFoundMessage, Document.ExeLaunchFailedShell }, dialog.Shown);
        // An enum value outside Document yields an empty message.
        Assert.Equal(string.Empty, MessageCatalog.GetMessage((Document)99, null));
    }
}
