/*
 * Runs on Linux, where LocalAccount creates a shell account with a known password. As an
 * IClassFixture, xUnit builds one LocalAccount before the SecurityTests tests and disposes it
 * after them, removing the account. The tests check WindowsUser.Authenticate and
 * WindowsUser.Impersonate with right and wrong passwords. They also check that Impersonator does
 * nothing for root.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using Solterix.Shared.Security;
using Solterix.Shared.WinForms;
using Xunit;

namespace Solterix.TrayBuddy.Tests
{
    /// <summary>
    /// Makes a local account with a known password for the tests of this class and removes it
    /// afterwards; needs root.
    /// </summary>
    public class LocalAccount : IDisposable
    {
        public const string Name = "tbtestuser";
        public const string Password = "Secret1";

        public LocalAccount()
        {
            // -M creates no home folder; because of &&, chpasswd sets the password only if useradd
            // succeeded.
            Run("useradd -M " + Name + " && echo '" + Name + ":" + Password + "' | chpasswd");
        }

        public void Dispose()
        {
            Run("userdel " + Name);
        }

        private static void Run(string command)
        {
            // The command is wrapped in double quotes for sh -c, which is why it uses single
            // quotes inside. The exit code is never checked, so a failed setup shows only as
            // failing assertions.
            Process.Start("/bin/sh", "-c \"" + command + "\"").WaitForExit();
        }
    }

    public class SecurityTests : IClassFixture<LocalAccount>
    {
        [Fact]
        public void AuthenticateChecksThePassword()
        {
            AuthenticationResult right = WindowsUser.Authenticate(LocalAccount.Name, LocalAccount.Password);
            Assert.True(right.IsAuthenticated);
            Assert.Equal(LocalAccount.Name, right.User.Identity.Name);

            AuthenticationResult wrong = WindowsUser.Authenticate(LocalAccount.Name, "wrong");
            Assert.False(wrong.IsAuthenticated);
            Assert.NotNull(wrong.AuthenticationException);
            Assert.Null(wrong.User);
        }

        [Fact]
        public void ImpersonateSwitchesTheIdentityUntilUndone()
        {
            string original = WindowsIdentity.GetCurrent().Name;

            ImpersonationResult result = WindowsUser.Impersonate(LocalAccount.Name, LocalAccount.Password);
            Assert.True(result.IsImpersonating);
            Assert.Equal(LocalAccount.Name, WindowsIdentity.GetCurrent().Name);

            // Undoing before the wrong-password attempt puts the original identity back, which the
            // next assertion checks.
            result.UndoImpersonation();
            Assert.Equal(original, WindowsIdentity.GetCurrent().Name);

            ImpersonationResult wrong = WindowsUser.Impersonate(LocalAccount.Name, "wrong");
            Assert.False(wrong.IsImpersonating);
            Assert.NotNull(wrong.ImpersonationException);
        }

        [Fact]
        public void RootIsAnAdministratorSoNothingIsImpersonated()
        {
            // This holds only when the process runs as root, which counts as the Administrator
            // role; Impersonator then reports AlreadyAdministrator instead of switching users.
            Assert.True(WindowsUser.GetCurrent().IsInGroup(WindowsBuiltInRole.Administrator));
            Assert.Equal(Impersonator.ImpersonationResults.AlreadyAdministrator, new Impersonator().Impersonate());
        }
    }
}
