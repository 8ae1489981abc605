/// <summary>
/// A source of the launch settings
/// </summary>
public interface ISettingsSource
{
    /// <summary>
    /// Reads the launch settings
    /// </summary>
    /// <returns></returns>
    LaunchSpec GetLaunchSpec();
}
