using Microsoft.Win32;
using System;
using System.Management;

namespace win_version
    {
    public class WinVersion
        {
        /// <summary>
        /// Tries WMI first, then the registry, and returns "Unknown" if both fail.
        /// </summary>
        public static string windowsName()
            {
            try
                {
                string result_A = GetOperatingSystemName();
                if (!string.IsNullOrEmpty(result_A)) return result_A;

                // If WMI gave nothing, fall back to the registry approach.

                string keyPath = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
                if (key != null)
                    {
                    // These are the main values you might read:
                    // 1) ProductName (e.g. "Windows 10 Pro")
                    // 2) ReleaseId (e.g. "2004")
                    // 3) CurrentBuild (e.g. "19045")
                    var productName = key.GetValue("ProductName").ToString(); // "Windows 10" etc.
                    // If ProductName, ReleaseId or CurrentBuild is absent, ToString on null throws
                    // and the result is "Unknown".
                    var releaseId = key.GetValue("ReleaseId").ToString();     // old approach - "2004" etc.
                    var build = key.GetValue("CurrentBuild").ToString();      // e.g. "19045"

                    // Example: "Windows 10 Pro 2004 (Build 19045)".
                    return productName + " " + releaseId + " (Build " + build + ")";
                    }
                }
            catch
                {
                // If something goes wrong, ignore the exception
                }
            return "Unknown";
            }

        // WMI approach: read "Caption" from Win32_OperatingSystem
        private static string GetOperatingSystemName()
            {
            // Returns "" when the query yields no rows or fails, which makes the caller fall back
            // to the registry.
            string name = "";
            try
                {
                // A typical query: root\cimv2, Win32_OperatingSystem
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");

                foreach (ManagementObject os in searcher.Get())
                    {
                    // "Caption" might be "Microsoft Windows 10 Pro"
                    name = os["Caption"].ToString() + " (v." + os["Version"].ToString() + ")";
                    // Only the first row is used, for example "Microsoft Windows 10 Pro
                    // (v.10.0.19045)".
                    break; // Usually there's just one entry in this query
                    }
                }
            catch (Exception)
                {
                return "";
                }
            return name;
            }
        }
    }
