/*
 * Carries the outcome of a logon attempt, with success taken from whether an exception was
 * supplied.
 */
using System;

namespace Solterix.Shared.Security
{
    public class AuthenticationResult
    {
        private bool isAuthenticated;
        private Exception authenticationException;
        private WindowsUser user;

        /// <summary>
        /// Only code in this assembly can build a result; WindowsUser.Authenticate passes either a
        /// null exception with the logged-on user, or the caught exception with a null user.
        /// </summary>
        internal AuthenticationResult(Exception authenticationException, WindowsUser user)
        {
            // Success is judged from the exception alone, not from the user argument.
            this.isAuthenticated = authenticationException == null;
            this.authenticationException = authenticationException;
            this.user = user;
        }

        /// <summary>
        /// Null when authentication failed; on success its identity holds its own open token.
        /// </summary>
        public WindowsUser User
        {
            get { return user; }
        }

        public bool IsAuthenticated
        {
            get { return isAuthenticated; }
        }

        public Exception AuthenticationException
        {
            get { return authenticationException; }
        }
    }
}
