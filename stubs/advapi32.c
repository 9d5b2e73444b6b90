/*
 * Stand-in for Windows' logon functions, so that Solterix.Shared.Security runs off Windows.
 * Mono loads it for the DllImports of advapi32.dll (LogonUser, DuplicateToken) and kernel32.dll
 * (CloseHandle); the build ships it as libadvapi32.so beside the assemblies, and the assembly's
 * config (Solterix.Shared.Security.dll.config) sends kernel32.dll to it as well.
 * LogonUser checks the user name and password against this machine's local accounts (passwd and
 * shadow entries, with crypt) and hands out the account's uid as the token, which is what Mono's
 * WindowsIdentity(IntPtr) takes on Unix. It is no Windows logon: domain, logon type and provider
 * are not looked at. A refused logon leaves Windows' ERROR_LOGON_FAILURE in errno, which Mono reads
 * as the last error.
 */
#include <crypt.h>
#include <errno.h>
#include <pwd.h>
#include <shadow.h>
#include <stdint.h>
#include <string.h>

#define ERROR_LOGON_FAILURE 1326

int LogonUser(const char *userName, const char *domain, const char *password,
              int logonType, int logonProvider, intptr_t *token)
{
    struct passwd *pw = getpwnam(userName);
    if (pw == NULL || password == NULL)
    {
        errno = ERROR_LOGON_FAILURE;
        return 0;
    }

    /* The hash is in the shadow entry when passwd only holds "x". */
    const char *hash = pw->pw_passwd;
    struct spwd *sp = getspnam(userName);
    if (sp != NULL)
        hash = sp->sp_pwdp;
    if (hash == NULL || hash[0] == '\0' || hash[0] == '!' || hash[0] == '*')
    {
        errno = ERROR_LOGON_FAILURE;
        return 0;
    }

    const char *tried = crypt(password, hash);
    if (tried == NULL || strcmp(tried, hash) != 0)
    {
        errno = ERROR_LOGON_FAILURE;
        return 0;
    }

    *token = (intptr_t)pw->pw_uid;
    return 1;
}

int DuplicateToken(intptr_t token, int impersonationLevel, intptr_t *newToken)
{
    *newToken = token;
    return 1;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}
