/*
 * Wraps a Windows identity and its principal, and can create them by logging a user on through the
 * native LogonUser call with an interactive logon and the default provider. Authenticate and
 * Impersonate both go through the private LogonUser helper, which turns a rejected native call
 * into a Win32Exception. The public methods catch any exception and return it inside a result
 * object instead of throwing. Impersonate duplicates the logged-on token and switches the current
 * thread to the copy, so the returned result must revert it. Group checks and the group listing
 * read the principal built in the constructor.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace Solterix.Shared.Security
{
    #region WindowsUser
    public class WindowsUser
    {
        private WindowsPrincipal principal;
        private WindowsIdentity identity;

        #region Constructors
        /// <summary>
        /// The principal is built once from the given identity, so Identity and Principal describe
        /// the same account.
        /// </summary>
        public WindowsUser(WindowsIdentity identity)
        {
            this.identity = identity;
            this.principal = new WindowsPrincipal(identity);
        }

        #endregion

        #region Methods

        public static AuthenticationResult Authenticate(string userName, string password)
        {
            // Passing the machine name as the domain makes the logon check an account on this
            // computer.
            return Authenticate(Environment.MachineName, userName, password);
        }

        /// <summary>
        /// Logon failures never escape: any exception, including the Win32Exception from a rejected
        /// password, is returned in the result with a null user.
        /// </summary>
        public static AuthenticationResult Authenticate(string domainName, string userName, string password)
        {
            try
            {
                WindowsUser authedUser = LogonUser(domainName, userName, password);
                // LogonUser has already closed the logon token; the identity keeps its own copy.
                return new AuthenticationResult(null, authedUser);
            }
            catch (Exception e)
            {
                return new AuthenticationResult(e, null);
            }
        }

        public static ImpersonationResult Impersonate(string userName, string password)
        {
            return Impersonate(Environment.MachineName, userName, password);
        }

        public static ImpersonationResult Impersonate(string domainName, string userName, string password)
        {
            WindowsUser authenticatedUser = null;
            IntPtr token = IntPtr.Zero;
            try
            {
                authenticatedUser = LogonUser(domainName, userName, password);
                // The thread impersonates this impersonation-level copy rather than the token held
                // by the user's identity.
                if (!WindowsAPIDeclarations.DuplicateToken(authenticatedUser.Identity.Token, WindowsAPIDeclarations.TOKEN_IMPERSONATION_LEVEL_IMPERSONATION, ref token))
                {
                    // DuplicateToken is declared with SetLastError, so this error code comes from
                    // that call.
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                WindowsIdentity newIdentity = new WindowsIdentity(token);
                // From here the current thread runs as the logged-on user until UndoImpersonation
                // is called on the returned result.
                WindowsImpersonationContext wic = newIdentity.Impersonate();
                // The duplicated handle is closed right after the context exists, so the caller
                // only has to call UndoImpersonation. The logon token was closed by LogonUser; the
                // user's identity keeps its own copy.
                WindowsAPIDeclarations.CloseHandle(token);
                return new ImpersonationResult(wic, null, authenticatedUser);
            }
            catch (Exception e)
            {
                // Cleans up only if logon returned a user; LogonUser closes its own token, and
                // the user's identity keeps its copy.
                if (authenticatedUser != null)
                {
                    if (token != IntPtr.Zero)
                        WindowsAPIDeclarations.CloseHandle(token);
                }

                // The user is still returned when logon succeeded, so a non-null User on a failed
                // result means duplication or impersonation failed rather than the logon.
                return new ImpersonationResult(null, e, authenticatedUser);
            }

        }

        private static WindowsUser LogonUser(string domainName, string userName, string password)
        {
            IntPtr loginToken = IntPtr.Zero;

            try
            {
                // The native call takes the user name before the domain, the reverse of this
                // method's parameter order.
                if (!WindowsAPIDeclarations.LogonUser(userName, domainName, password, WindowsAPIDeclarations.LOGON32_LOGON_INTERACTIVE, WindowsAPIDeclarations.LOGON32_PROVIDER_DEFAULT, ref loginToken))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                // The identity takes its own copy of the token, so the logon token is closed here.
                WindowsUser user = new WindowsUser(new WindowsIdentity(loginToken));
                WindowsAPIDeclarations.CloseHandle(loginToken);
                return user;
            }
            catch (Exception e)
            {
                // The handle is still zero if the native logon failed, so only a handle that was
                // actually opened is closed before the exception is rethrown.
                if (loginToken != IntPtr.Zero)
                {
                    WindowsAPIDeclarations.CloseHandle(loginToken);
                }
                throw e;
            }
        }

        #endregion

        #region Properties

        public WindowsIdentity Identity
        {
            get { return identity; }
        }

        public WindowsPrincipal Principal { get { return principal; } }

        #endregion

        #region Static

        /// <summary>
        /// GetCurrent gives the account the calling thread runs as, which is the impersonated user
        /// while impersonation is active.
        /// </summary>
        public static WindowsUser GetCurrent()
        {
            return new WindowsUser(WindowsIdentity.GetCurrent());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Any exception from IsInRole becomes false, so a group name that cannot be resolved reads
        /// as not a member.
        /// </summary>
        public bool IsInGroup(string groupName)
        {
            try
            {
                return principal.IsInRole(groupName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsInGroup(WindowsBuiltInRole builtInGroup)
        {
            try
            {
                return principal.IsInRole(builtInGroup);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Dictionary<string, string> GetGroups()
        {
            var dic = new Dictionary<string, string>();

            IdentityReferenceCollection irc = ((WindowsIdentity)principal.Identity).Groups;
            foreach (IdentityReference ir in irc)
            {
                // Keys are SID strings and values are the matching account names; Translate throws
                // for a SID with no account mapping, and that exception leaves this method.
                dic.Add(ir.Value, ir.Translate(typeof(NTAccount)).Value);
            }

            return dic;
        }

        #endregion

    }
    #endregion
}
