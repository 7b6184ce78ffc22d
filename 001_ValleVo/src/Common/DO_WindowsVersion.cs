using System;

namespace ValleVo.Common
{
    /// <summary>
    /// This class supports determining which version of Windows the current host OS is using.
    /// </summary>
    class DO_WindowsVersion
    {
        /// <summary>
        /// Based upon the Host Operating System version for Windows, the WindowsVersion sets the major version of Windows being
        /// used by the current host environment
        /// </summary>
        internal enum WindowsVersions { UnKnown, Win95, Win98, WinMe, WinNT3or4, Win2000, WinXP, WinServer2003,
                                        /// <summary>
                                        /// UnKnown comes first, so default(WindowsVersions) is
                                        /// UnKnown.
                                        /// </summary>
                                        WinVista, Win7, Win8, Win8_1, MacOSX, Unix, Xbox }

        /// <summary>
        /// GetWindowsVersion uses the Environment.OSVersion platform, major and minor version to 
        /// determine the Windows Major version the host is using.
        /// </summary>
        /// <returns>Returns an enum WindowVersion defining the host's OS version</returns>
        internal static WindowsVersions GetCurrentWindowsVersion()
        {
            // Under .NET Framework without a manifest declaring newer Windows, Windows 8.1 and
            // later report 6.2 and map to Win8.
            OperatingSystem OS = Environment.OSVersion;

            if (OS.Platform == PlatformID.Win32Windows)
            {
                // Win32Windows is the 9x family, told apart by minor version: 4.0, 4.10 and 4.90.
                switch (OS.Version.Minor)
                {
                    case 0: return WindowsVersions.Win95;
                    case 10: return WindowsVersions.Win98;
                    case 90: return WindowsVersions.WinMe;
                }
            }
            else if (OS.Platform == PlatformID.Win32NT)
            {
                switch (OS.Version.Major)
                {
                    case 3:
                    case 4: return WindowsVersions.WinNT3or4;
                    case 5:
                        switch (OS.Version.Minor)
                        {
                            case 0: return WindowsVersions.Win2000;
                            case 1: return WindowsVersions.WinXP;
                            case 2: return WindowsVersions.WinServer2003;
                        }
                        // An unmatched minor version breaks out of the switch and ends in UnKnown.
                        break;
                    case 6:
                        switch (OS.Version.Minor)
                        {
                            case 0: return WindowsVersions.WinVista;
                            case 1: return WindowsVersions.Win7;
                            case 2: return WindowsVersions.Win8;
                            case 3: return WindowsVersions.Win8_1;
                        }
                        // A major version other than 3 to 6, such as 10, returns UnKnown.
                        break;
                }
            }
            else if (OS.Platform == PlatformID.Unix)
            {
                return WindowsVersions.Unix;
            }
            else if (OS.Platform == PlatformID.MacOSX)
            {
                return WindowsVersions.MacOSX;
            }
            else if (OS.Platform == PlatformID.Xbox)
            {
                return WindowsVersions.Xbox;
            }

            return WindowsVersions.UnKnown;
        }
    }
}
