/// <summary>
/// The properties of a launch
/// </summary>
public sealed class LaunchSpec
{
    /// <summary>
    /// The program folder
    /// </summary>
    public string Folder;

    /// <summary>
    /// The program file name
    /// </summary>
    public string FileName;

    /// <summary>
    /// Determines whether or not the program is required
    /// </summary>
    public bool IsRequired;

    /// <summary>
    /// Initiates a launch specification
    /// </summary>
    public LaunchSpec()
    {
    }

    /// <summary>
    /// Compares if all properties are the same
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool Equals(object obj)
    {
        LaunchSpec other = obj as LaunchSpec; // try to cast as object of same type

        if (other == null) return false;
        // string != compares content ordinally, so case differences make specs unequal, while two
        // null values count as equal. The class is sealed, so the cast accepts only a LaunchSpec.
        if (Folder != other.Folder) return false;
        if (FileName != other.FileName) return false;
        if (IsRequired != other.IsRequired) return false;

        return true;
    }
}
