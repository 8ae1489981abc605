using System.Windows.Forms;

/// <summary>
/// Shows the launcher's messages to the user
/// </summary>
public interface IMessageDialog
{
    /// <summary>
    /// Shows a message with the given buttons
    /// </summary>
    /// <param name="document"></param>
    /// <param name="args"></param>
    /// <param name="buttons"></param>
    /// <returns>The button that was pressed</returns>
    DialogResult Show(Document document, string[] args, MessageBoxButtons buttons);

    /// <summary>
    /// Shows a message, writing it to the log first when log is true
    /// </summary>
    /// <param name="document"></param>
    /// <param name="args"></param>
    /// <param name="log"></param>
    void Show(Document document, string[] args, bool log);
}
