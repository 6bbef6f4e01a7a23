using System.Linq;
using System.Security.Principal;

namespace JaldaLor
{
    /// <summary>
    /// Tells whether the program runs with administrator rights, or whose user could be given
    /// them, from the current Windows identity alone.
    /// </summary>
    public class clsAdminCheck
    {
        public static bool IsRunningAsAdmin()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A user in the Administrators group runs with a filtered token until elevated, so the
        /// group's SID among the token's groups means elevation is possible.
        /// </summary>
        public static bool CanElevateToAdmin()
        {
            try
            {
                SecurityIdentifier admins = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
                return WindowsIdentity.GetCurrent().Groups.Any(g => g.Equals(admins));
            }
            catch
            {
                return false;
            }
        }
    }
}
