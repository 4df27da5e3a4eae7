/*
 * Produces a readable name for the running operating system. It uses the runtime's OS version
 * string when that is non-empty, falls back to a name built from the registry's CurrentVersion
 * values, and returns "Unknown" when neither gives one.
 */
using System;
using Microsoft.Win32;

namespace win_version
{
    public class WinVersion
    {
        public static string windowsName()
        {
            try
            {
                string osName = GetOperatingSystemName();
                if (!string.IsNullOrEmpty(osName))
                    return osName;


                const string reg = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
                RegistryKey cv64 = Registry.LocalMachine.OpenSubKey(reg);
                if (cv64 != null)
                {
                    // A missing value makes ToString throw, and the catch then yields "Unknown"
                    // rather than a partial name.
                    string name = cv64.GetValue("ProductName").ToString();
                    string release = cv64.GetValue("ReleaseId").ToString();
                    string build = cv64.GetValue("CurrentBuild").ToString();
                    return $"{name} {release} (Build {build})";
                }
            }
            catch
            {

            }

            return "Unknown";
        }
        
        private static string GetOperatingSystemName()
        {
            try
            {
                return System.Environment.OSVersion.VersionString ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
