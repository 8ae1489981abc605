/// <summary>
/// Starts the configured programs using the settings, dialog, exporter and task factory it is given
/// </summary>
public sealed class Launcher
{
    /// <summary>
    /// Collaborators are set only by the constructors. The parameterless constructor passes an
    /// enabled TaskRunner and DefaultTaskFactory, and the other constructor lets different
    /// implementations be supplied.
    /// </summary>
    private ISettingsSource settings;
    private IMessageDialog dialog;
    private IExporter exporter;
    private TaskFactory taskFactory;

    private LaunchSpec spec;

    /// <summary>
    /// Creates a launcher with the default settings source, message box dialog, task runner and task factory
    /// </summary>
    public Launcher() : this(new FileSettingsSource(), new MessageBoxNotifier(), new TaskRunner(true), new DefaultTaskFactory())
    {
    }

    /// <summary>
    /// Creates a launcher with the given collaborators
    /// </summary>
    /// <param name="settings">The source of the launch settings</param>
    /// <param name="dialog">The dialog used to show messages</param>
    /// <param name="exporter">The runner that receives and executes the launch tasks</param>
    /// <param name="taskFactory">The factory that builds the launch tasks</param>
    public Launcher(ISettingsSource settings, IMessageDialog dialog, IExporter exporter, TaskFactory taskFactory)
    {
        // Each collaborator is stored as given, with no null checks.
        this.settings = settings;
        this.dialog = dialog;
        this.exporter = exporter;
        this.taskFactory = taskFactory;
    }

    /// <summary>
    /// Reads the settings and runs the program's task, then the task of the running process
    /// </summary>
    /// <param name="args">The arguments to pass to the program</param>
    /// <returns>true if the program's task succeeded</returns>
    public bool Execute(string[] args)
    {
        spec = settings.GetLaunchSpec();
        if (string.IsNullOrEmpty(spec.Folder) && string.IsNullOrEmpty(spec.FileName))
        {
            dialog.Show(Document.ExprInvalid, null, true);
            return false;
        }

        LaunchTask task;
        if (spec.IsRequired)
            task = args.Length > 0 ? taskFactory.CreateDirectTask(spec, args) : taskFactory.CreateDirectTask(spec);
        else
            task = args.Length > 0 ? taskFactory.CreateTask(spec, args) : taskFactory.CreateTask(spec);

        exporter.Export(task);
        exporter.Export(taskFactory.CreateRunningTask(spec));
        exporter.Finish();

        return task.Succeeded();
    }
}
