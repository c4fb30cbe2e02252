/*
 * Checks a GL account through the native gl_valid_account_sps routine, passing the account in a
 * StringBuilder with spare room.
 */
using System.Text;
using System.Diagnostics.CodeAnalysis;
using VelreLor.Accounting.Utilities;

namespace VelreLor.Accounting.GLValidAccountWrapper{
    public class GLValidAccountWrapper
    {

        public static bool ValidateGLAccount(int fileNum, string glAccount)
        {
            const int BUFFER_SIZE = 100;
            // For a 7-character account this gives 7 * 2 + 100 = 114 characters; a null glAccount
            // throws here.
            int account_length = glAccount.Length * 2 + BUFFER_SIZE;

            StringBuilder accountWithInfo = new StringBuilder(glAccount, 0, glAccount.Length, account_length);

            return SafeNativeMethods.gl_valid_account_sps( (short)fileNum, accountWithInfo );
        }
    }
}
