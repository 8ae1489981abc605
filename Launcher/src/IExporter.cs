/// <summary>
/// Receives launch tasks and carries them out
/// </summary>
public interface IExporter
{
    /// <summary>
    /// Hands a task on
    /// </summary>
    /// <param name="task"></param>
    void Export(LaunchTask task);

    /// <summary>
    /// Carries out the tasks handed on
    /// </summary>
    void Finish();
}
