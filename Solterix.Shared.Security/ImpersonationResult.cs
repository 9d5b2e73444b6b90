/*
 * Holds the outcome of an impersonation attempt along with the impersonation context that reverts
 * it; IsImpersonating is true only when a context was supplied and turns false once
 * UndoImpersonation reverts it.
 */
using System;
using System.Security.Principal;

namespace Solterix.Shared.Security
{
    public class ImpersonationResult
    {
        private WindowsImpersonationContext wic;
        private bool isImpersonating;
        private Exception impersonationException;
        private WindowsUser user;

        internal ImpersonationResult(WindowsImpersonationContext wic, Exception impersonationException, WindowsUser user)
        {
            this.wic = wic;
            // The flag follows the context, not the exception, because the failure path in
            // WindowsUser.Impersonate passes a null context.
            this.isImpersonating = (wic != null);
            this.impersonationException = impersonationException;
            this.user = user;
        }

        public WindowsUser User
        {
            get { return user; }
        }

        public bool IsImpersonating
        {
            get { return isImpersonating; }
        }

        public Exception ImpersonationException
        {
            get { return impersonationException; }
        }

        /// <summary>
        /// With no context, as after a failed impersonation, the call does nothing and
        /// IsImpersonating stays false.
        /// </summary>
        public void UndoImpersonation()
        {
            if (wic != null)
            {
                wic.Undo();
                this.isImpersonating = false;
            }
        }
    }
}
