/*
 * Decides from the Windows groups of the account running the process whether the viewer may start
 * and whether it has administrator rights. Both static methods build a fresh principal from the
 * current identity on each call, so nothing is kept between calls.
 */
using System.Security.Principal;

namespace OneSwingViewer
{
    /// <summary>
    /// アプリケーションの権限を管理するクラス
    /// </summary>
    public class AuthorityChecker
    {
        
        /// <summary>
        /// アプリケーションが実行可能状態かを判定する
        /// </summary>
        /// <returns>実行可能であればtrue、異なればfalse</returns>
        public static bool canExec()
        {
            bool retVal = false;

            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            // Membership in any one of the three built-in groups is enough, and an account in none
            // of them gets false.
            if(windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator)
                || windowsPrincipal.IsInRole(WindowsBuiltInRole.PowerUser)
                || windowsPrincipal.IsInRole(WindowsBuiltInRole.User))
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// 管理者がローカルマシンにアクセスしているかを判定する
        /// </summary>
        /// <returns>管理者であればtrue、異なればfalse</returns>
        public static bool isAdministrator()
        {
            bool retVal = false;

            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                retVal = true;
            }

            return retVal;
        }

    }
}
