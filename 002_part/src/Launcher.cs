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
}
