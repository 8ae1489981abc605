/*
 * Turns a Document and its arguments into text through MessageCatalog and shows it in a message
 * box; the bool overload also logs the text and always uses an OK button.
 */
using System.Windows.Forms;

/// <summary>
/// A Plugin that prepares and shows MessageBox message dialogs
/// </summary>
public sealed class MessageBoxNotifier : IMessageDialog
{
    /// <summary>
    /// Initializes the message box plugin module
    /// </summary>
    public MessageBoxNotifier()
    {
    }


    /// <summary>
    /// DefaultDesktopOnly shows the box on the active desktop.
    /// </summary>
    private DialogResult ShowMessage(string text, MessageBoxButtons buttons)
    {
        return MessageBox.Show(
            text,
            TextLookup.LoadString(2105913470),
            buttons,
            MessageBoxIcon.Asterisk,
            MessageBoxDefaultButton.Button1,
            MessageBoxOptions.DefaultDesktopOnly,
            false);
    }

    public DialogResult Show(Document document, string[] args, MessageBoxButtons buttons)
    {
        string message = MessageCatalog.GetMessage(document, args);
        return ShowMessage(message, buttons);
    }

    public void Show(Document document, string[] args, bool log)
    {
        string message = MessageCatalog.GetMessage(document, args);

        // Logged before the modal box blocks until it is dismissed.
        Logger.Write(message, log);

        ShowMessage(message, MessageBoxButtons.OK);
    }
}
