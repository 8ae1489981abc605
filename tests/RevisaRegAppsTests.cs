/*
 * Runs RevisaRegApps against Mono's file-backed registry, placed in a fresh temporary folder per
 * run. Each test maps drive Z to \\SRV\DATOS under HKEY_CURRENT_USER\Network, where the
 * ManagementObjectSearcher reads mapped drives. Dispose deletes that mapping and the whole
 * HKEY_LOCAL_MACHINE\SOFTWARE tree, so each test starts with no application keys.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using RevUNCPath;
using Xunit;

/// <summary>
/// RevisaRegApps on a Mono registry in a temporary folder, with Z: mapped to \\SRV\DATOS
/// </summary>
public class RevisaRegAppsTests : IDisposable
{
    private const string Policies = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System";
    private const string RunOnce = @"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce";

    static RevisaRegAppsTests()
    {
        // Mono reads this when the registry is first opened.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
    }

    public RevisaRegAppsTests()
    {
        // The share is stored in upper case while tests use lower-case paths, so a match shows the
        // comparison ignores case.
        Registry.CurrentUser.CreateSubKey(@"Network\Z").SetValue("RemotePath", @"\\SRV\DATOS");
    }

    public void Dispose()
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"Network\Z");
        Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE");
    }

    private static void SetApp(string branch, string name, string dir)
    {
        // CreateSubKey also opens an existing key; with a null dir the key exists but has no
        // DirProgramas value.
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(branch + @"\" + name))
        {
            if (dir != null)
                key.SetValue("DirProgramas", dir);
        }
    }

    private static object GetApp(string branch, string name)
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(branch + @"\" + name))
        {
            return key.GetValue("DirProgramas");
        }
    }

    [Fact]
    public void RewritesMappedUncPathsOnly()
    {
        // \\srv\datos matches the Z mapping ignoring case, so its prefix becomes Z:; C:\ paths
        // stay as they are, and the unmapped share is expected back in upper case.
        SetApp(@"SOFTWARE\A3", "ERP", @"\\srv\datos\A3\ERP");
        SetApp(@"SOFTWARE\A3", "Local", @"C:\A3\Local");
        SetApp(@"SOFTWARE\A3", "Empty", null);
        SetApp(@"SOFTWARE\A3", "Other", @"\\srv\other\A3\Nom");

        RevisaRegApps.RevisaRegistroAplicaciones();

        Assert.Equal(@"Z:\A3\ERP", GetApp(@"SOFTWARE\A3", "ERP"));
        Assert.Equal(@"C:\A3\Local", GetApp(@"SOFTWARE\A3", "Local"));
        Assert.Equal(@"\\SRV\OTHER\A3\NOM", GetApp(@"SOFTWARE\A3", "Other"));
    }

    [Fact]
    public void ReadsWow6432NodeOnlyWithoutA3()
    {
        // With only the Wow6432Node branch present, its entry is rewritten; once SOFTWARE\A3 also
        // exists, the Wow6432Node entry is left as written.
        SetApp(@"SOFTWARE\Wow6432Node\A3", "ERP", @"\\srv\datos\A3\ERP");
        RevisaRegApps.RevisaRegistroAplicaciones();
        Assert.Equal(@"Z:\A3\ERP", GetApp(@"SOFTWARE\Wow6432Node\A3", "ERP"));

        SetApp(@"SOFTWARE\Wow6432Node\A3", "ERP", @"\\srv\datos\A3\ERP");
        SetApp(@"SOFTWARE\A3", "Local", @"C:\A3\Local");
        RevisaRegApps.RevisaRegistroAplicaciones();
        Assert.Equal(@"\\srv\datos\A3\ERP", GetApp(@"SOFTWARE\Wow6432Node\A3", "ERP"));
    }

    [Fact]
    public void PreparaReinicioEnablesLinkedConnectionsAndRunsAgainOnce()
    {
        // A value of 2 reads as disabled; afterwards the value must read as enabled and RunOnce
        // must hold this process's executable path under RevPathUNCApp.
        Registry.LocalMachine.CreateSubKey(Policies).SetValue("EnableLinkedConnections", 2);
        Registry.LocalMachine.CreateSubKey(RunOnce).Close();
        Assert.False(RevisaRegApps.IsEnableLinkedConnections());

        RevisaRegApps.PreparaReinicio();

        Assert.True(RevisaRegApps.IsEnableLinkedConnections());
        Assert.Equal(Process.GetCurrentProcess().MainModule.FileName, Registry.LocalMachine.OpenSubKey(RunOnce).GetValue("RevPathUNCApp"));
    }
}
