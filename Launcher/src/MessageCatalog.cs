/*
 * Maps each Document value to text that is loaded once, when the class initializes, and formats it
 * with the caller's arguments.
 */
using System.Collections.Generic;

/// <summary>
/// Encapsulation of message box messages
/// </summary>
public static class MessageCatalog
{
    private static Dictionary<Document, string> messages = new Dictionary<Document, string>()
    {
        { Document.ExprInvalid, TextLookup.LoadString(2105914091) },
        { Document.ExeNotFoundMessage, TextLookup.LoadString(2105913980) },
        { Document.ExeLaunchFailedShell, TextLookup.LoadString(2105913809) },
        { Document.ExeLaunchFailedUnknown, TextLookup.LoadString(2105913678) },
        { Document.GenericEx, TextLookup.LoadString(2105913540) }
    };

    public static string GetMessage(Document document, string[] args)
    {
        // An unknown document gives an empty string rather than throwing.
        if (!messages.ContainsKey(document))
            return string.Empty;

        // Null args return the raw text and skip string.Format, so braces in it need no escaping.
        if (args == null)
            return messages[document];

        return string.Format(messages[document], args);
    }
}
