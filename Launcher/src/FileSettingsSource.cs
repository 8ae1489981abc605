using System;
using System.Configuration;

/// <summary>
/// Reads the launch settings from the program's configuration file
/// </summary>
public sealed class FileSettingsSource : ISettingsSource
{
    /// <summary>
    /// Reads the Folder, FileName and IsRequired application settings
    /// </summary>
    /// <returns></returns>
    public LaunchSpec GetLaunchSpec()
    {
        LaunchSpec spec = new LaunchSpec();
        spec.Folder = ConfigurationManager.AppSettings["Folder"];
        spec.FileName = ConfigurationManager.AppSettings["FileName"];
        spec.IsRequired = Convert.ToBoolean(ConfigurationManager.AppSettings["IsRequired"]);
        return spec;
    }
}
