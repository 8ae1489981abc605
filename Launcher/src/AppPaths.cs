using System;

/// <summary>
/// Builds the paths of the programs to launch
/// </summary>
public static class AppPaths
{
    /// <summary>
    /// Returns the program files folder
    /// </summary>
    /// <returns></returns>
    public static string GetProgramFilesFolder()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
    }

    /// <summary>
    /// Returns the path of the program in the given folder below the program files folder
    /// </summary>
    /// <param name="folder"></param>
    /// <returns></returns>
    public static string GetAppFilePath(string folder)
    {
        return GetProgramFilesFolder() +
               TextLookup.LoadString(2105914272) + folder +
               TextLookup.LoadString(2105914328);
    }
}
