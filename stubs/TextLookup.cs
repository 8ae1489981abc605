// Stand-in for the program's absent table of hidden strings, compiled into Launcher.exe. It does
// not decode anything: each string is the number that names it, so every path, process name,
// argument and message built from it carries those numbers.

/// <summary>
/// Gives the text behind a string id
/// </summary>
internal static class TextLookup
{
    /// <summary>
    /// Returns the id itself as text
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    internal static string LoadString(int id)
    {
        return id.ToString();
    }
}
