using System.Security.Principal;
using System.Windows.Forms;

using Solterix.Shared.Security;

namespace Solterix.Shared.WinForms
{
    /// <summary>
    /// Runs what follows as a local administrator: the current user when already one, otherwise
    /// the one whose logon the LogonDialog asks for.
    /// </summary>
    public class Impersonator
    {
        public enum ImpersonationResults
        {
            AlreadyAdministrator,
            Impersonated,
            NotLocal
        }

        private ImpersonationResult impersonation;

        /// <summary>
        /// A cancelled dialog or a failed logon gives NotLocal; a failed logon's reason is shown
        /// first.
        /// </summary>
        public ImpersonationResults Impersonate()
        {
            if (WindowsUser.GetCurrent().IsInGroup(WindowsBuiltInRole.Administrator))
            {
                return ImpersonationResults.AlreadyAdministrator;
            }

            LogonDialog logon = new LogonDialog();

            if (logon.ShowDialog() != DialogResult.OK)
            {
                return ImpersonationResults.NotLocal;
            }

            ImpersonationResult result = WindowsUser.Impersonate(logon.UserName, logon.Password);

            if (!result.IsImpersonating)
            {
                MessageBox.Show(result.ImpersonationException.Message, Application.ProductName);
                return ImpersonationResults.NotLocal;
            }

            this.impersonation = result;
            return ImpersonationResults.Impersonated;
        }

        public void UndoImpersonation()
        {
            if (this.impersonation != null)
            {
                this.impersonation.UndoImpersonation();
            }
        }
    }
}
