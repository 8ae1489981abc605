/*
 * Rewrites each application's DirProgramas registry value under HKLM SOFTWARE\A3, or its
 * Wow6432Node mirror, from a UNC path to the mapped drive letter that reaches it. On Windows 8 or
 * later, if the EnableLinkedConnections policy value is not 1, the run instead sets that value,
 * registers the current executable in RunOnce and exits without touching any paths. Drive mappings
 * are looked up through WMI's Win32_MappedLogicalDisk. Errors are swallowed at every level, so a
 * run gives no failure signal.
 */
using System;
using System.Management;
using Microsoft.Win32;

namespace RevUNCPath
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            // The early exit needs both checks; on older systems, or when linked connections are
            // already on, the rewrite runs straight away.
            if (RevisaRegApps.VersionSOSup8() && !RevisaRegApps.IsEnableLinkedConnections())
            {
                RevisaRegApps.PreparaReinicio();
                return;
            }

            RevisaRegApps.RevisaRegistroAplicaciones();
        }
    }

    public static class RevisaRegApps
    {
        internal static void RevisaRegistroAplicaciones()
        {
            try
            {
                // The Wow6432Node branch is read only when SOFTWARE\A3 cannot be opened, so at
                // most one of the two branches is processed per run.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\A3\"))
                {
                    if (key == null)
                    {
                        using (RegistryKey keyWow = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\A3\"))
                            if (keyWow != null)
                            {
                                ProcesaRama(keyWow);
                                keyWow.Close();
                            }
                    }
                    else
                    {
                        ProcesaRama(key);
                        key.Close();
                    }
                }
            }
            catch (Exception)
            {
                //ignorar
            }
        }

        /// <summary>
        /// Returns true for NT major 6 with minor 2 or higher, and for any major above 6; for
        /// example 6.1 gives false, 6.2 gives true and 10.0 gives true.
        /// </summary>
        internal static bool VersionSOSup8()
        {
            bool ret = false;

            try
            {
                if ((Environment.OSVersion.Platform == PlatformID.Win32NT) &&
                    (Environment.OSVersion.Version.Major > 4))
                {
                    // 6.2 is Windows 8
                    // 6.3 is Windows 8.1
                    if (Environment.OSVersion.Version.Major > 6) ret = true; // Win 10 is also OK
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
                        ret = true;
                }
            }
            catch (Exception)
            {
                //ignorar
            }

            return ret;
        }

        internal static void PreparaReinicio()
        {
            try
            {
                EnableLinkedConnections();
                ActivaEjecucionReinicio();
            }
            catch (Exception)
            {
                //ignorar
            }
        }

        /// <summary>
        /// A missing value gives false, because Convert.ToInt32(null) yields 0. Any value other
        /// than 1, or any exception, also gives false.
        /// </summary>
        internal static bool IsEnableLinkedConnections()
        {
            bool res = false;

            try
            {
                using (RegistryKey parmkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System"))
                {
                    if (parmkey != null) // existe en todos los SO
                    {
                        int valorelc = Convert.ToInt32(parmkey.GetValue("EnableLinkedConnections")); // existe solo si IsEnableLinkedConnections activado
                        if (valorelc == 1) res = true;
                        parmkey.Close();
                    }
                }
            }
            catch (Exception)
            {
                //ignorar
                res = false;
            }

            return res;
        }

        private static void ProcesaRama(RegistryKey key)
        {
            // Each subkey is handled on its own. A failure, such as a missing DirProgramas value,
            // skips only that application, and its subkey is still closed.
            Array.ForEach(key.GetSubKeyNames(), subkeyName =>
            {
                try
                {
                    // The subkey is opened writable so that SetValue can succeed. If it cannot be
                    // opened, the null result throws on the next line, and only this subkey is
                    // skipped.
                    using (var skApp = key.OpenSubKey(subkeyName, true))
                    {
                        var dirapl = skApp.GetValue("DirProgramas").ToString();
                        // Only paths starting with two backslashes count as UNC; all other values
                        // are left as they are.
                        if (dirapl.StartsWith(@"\\"))
                        {
                            string driveapl = ConvertUNCToDrive(dirapl);
                            skApp.SetValue("DirProgramas", driveapl);
                        }

                        skApp.Close();
                    }
                }
                catch (Exception)
                {
                    // This return ends only the lambda for the current subkey, and ForEach goes on
                    // with the next one.
                    return;
                }
            });
        }

        /// <summary>
        /// Returns the path with the mapped drive in place of the share. For example,
        /// \\srv\share\a3\prog with Z: mapped to \\srv\share becomes Z:\A3\PROG, because matching
        /// and the result both use the upper-cased path.
        /// </summary>
        private static string ConvertUNCToDrive(string pathapl)
        {
            // calculo del UNC equivalente en la maquina, es la unidad que mapea 
            ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\CIMV2", Environment.MachineName)); // Local machine
            SelectQuery query = new SelectQuery("SELECT Name, ProviderName FROM Win32_MappedLogicalDisk");
            using (ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(scope, query))
            using (ManagementObjectCollection discos = objSearcher.Get())
            {
                // When no mapping matches, the upper-cased UNC path is returned, so DirProgramas
                // is still written back, only in upper case.
                string driveapl = pathapl.ToUpper(); // driveapl returned if UNC path not found
                foreach (ManagementObject mDisk in discos)
                {
                    string driveinfo = mDisk["Name"].ToString(); // drive letter in the UNC path found
                    string providerinfo = mDisk["ProviderName"].ToString().ToUpper(); // UNC path
                    // A mapping matches only when its provider path is followed by \A3. The first
                    // match wins because of the break.
                    if (pathapl.ToUpper().StartsWith(string.Format(@"{0}\A3", providerinfo)))
                    {
                        // Replace substitutes every occurrence of the provider path in the string,
                        // not only the leading one.
                        driveapl = pathapl.ToUpper().Replace(providerinfo, driveinfo);
                        break;
                    }
                }
                return driveapl;
            }
        }

        /// <summary>
        /// The int is stored as a DWORD of 1. This needs write access to HKLM, and any failure is
        /// ignored.
        /// </summary>
        public static void EnableLinkedConnections()
        {
            try
            {
                using (RegistryKey kpolsyst =
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System", true))
                {
                    if (kpolsyst != null) // existe en todos los SO
                    {
                        kpolsyst.SetValue("EnableLinkedConnections", 1);
                        kpolsyst.Close();
                    }
                }
            }
            catch (Exception)
            {
                //ignorar
            }
        }

        /// <summary>
        /// If reading exePath throws, the exception reaches the catch in PreparaReinicio. By then
        /// EnableLinkedConnections has already run, so the policy stays set but no RunOnce entry is
        /// added.
        /// </summary>
        private static void ActivaEjecucionReinicio()
        {
            // añade clave en RunOnce
            //  - Nombre: RevPathUNCApp, Valor: ruta del ejecutable actual
            string exePath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;

            try
            {
                using (RegistryKey krunonce =
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce", true))
                {
                    if (krunonce != null) // existe en todos los SO
                    {
                        krunonce.SetValue("RevPathUNCApp", exePath);
                        krunonce.Close();
                    }
                }
            }
            catch (Exception)
            {
                //ignorar
            }
        }

    }
}
