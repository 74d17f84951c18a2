/*
 * Maps Environment.OSVersion and the 64-bit flag to short names, and returns "unknown" when a
 * lookup throws.
 */
using System;

namespace _050Plus
{
    /// <summary>
    /// Names of the running system for the server requests. Never throws.
    /// </summary>
    public static class OSInformation
    {
        public static string GetOS2Name()
        {
            try
            {
                OperatingSystem os = Environment.OSVersion;
                // Non-NT platforms return the PlatformID name, for example Win32Windows.
                if (os.Platform != PlatformID.Win32NT) return os.Platform.ToString();
                Version v = os.Version;
                // NT 5.x maps to WindowsXP, and 6.0 to 6.3 map to Vista through 8.1. Any other
                // version becomes "Windows" plus its major number, for example 10.0 gives
                // Windows10.
                if (v.Major == 5) return "WindowsXP";
                if (v.Major == 6 && v.Minor == 0) return "WindowsVista";
                if (v.Major == 6 && v.Minor == 1) return "Windows7";
                if (v.Major == 6 && v.Minor == 2) return "Windows8";
                if (v.Major == 6 && v.Minor == 3) return "Windows8.1";
                return "Windows" + v.Major;
            }
            catch (Exception)
            {
                return "unknown";
            }
        }

        public static string GetOSEdition()
        {
            return "unknown";
        }

        public static string GetDeviceType()
        {
            try
            {
                // Reports the bitness of the operating system, not of this process.
                return Environment.Is64BitOperatingSystem ? "x64" : "x86";
            }
            catch (Exception)
            {
                return "unknown";
            }
        }
    }
}
