using System;

namespace Solterix.Shared.WinForms
{
    /// <summary>
    /// Tells which operating system the program runs on, read from Environment.OSVersion.
    /// </summary>
    public class OS
    {
        public enum OSTypes
        {
            WindowsVista,
            Other
        }

        /// <summary>
        /// Windows Vista is Windows NT 6.0; anything else is Other.
        /// </summary>
        public OSTypes Type
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;

                if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 0)
                    return OSTypes.WindowsVista;

                return OSTypes.Other;
            }
        }
    }
}
