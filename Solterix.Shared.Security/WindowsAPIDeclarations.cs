using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Solterix.Shared.Security
{
    #region WindowsAPIDeclarations
    /// <summary>
    /// Native entry points for logon and token handling; the constants are passed as the logon
    /// type, provider and impersonation level.
    /// </summary>
    internal sealed class WindowsAPIDeclarations
    {
        //Logon Types as defined in the MS API
        internal static short LOGON32_LOGON_NETWORK = 3;
        internal static short LOGON32_LOGON_INTERACTIVE = 2;
        //Providers as defined in the MS API
        internal static short LOGON32_PROVIDER_DEFAULT = 0;
        /// <summary>
        /// Impersonation level passed to DuplicateToken so the copy can be used for impersonation.
        /// </summary>
        internal static int TOKEN_IMPERSONATION_LEVEL_IMPERSONATION = 2;

        /// <summary>
        /// Declared with SetLastError, so the error read after a failed logon comes from this call.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "LogonUser", SetLastError = true)]
        internal extern static bool LogonUser(
            string lpszUsername,
            string lpszDomain,
            string lpszPassword,
            int dwLogonType,
            int dwLogonProvider,
    ref IntPtr phToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal extern static bool CloseHandle(IntPtr handle);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal extern static bool DuplicateToken(
            IntPtr hToken,
            int impersonationLevel,
    ref IntPtr hNewToken);

    }
    #endregion
}
