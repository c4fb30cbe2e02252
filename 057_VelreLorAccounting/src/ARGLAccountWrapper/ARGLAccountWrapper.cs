/*
 * Looks up the accrual and cash credit GL accounts for a customer GL prefix, and checks an account
 * against an accounting date. Both methods do this by passing StringBuilder buffers to
 * SafeNativeMethods and reading back what the native side wrote into them.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using VelreLor.Accounting.Utilities;


namespace VelreLor.Accounting.ARGLAccountWrapper
{
    public class ARGLAccountWrapper
    {
        public static bool GetGLAccounts(int armFileNum, int glmFileNum, string customerGLPrefix, out string accrualCreditAccount, out string cashCreditAccount)
        {
            accrualCreditAccount = String.Empty;
            cashCreditAccount = String.Empty;
            const int GLACCT_SIZE = 26;
            StringBuilder prefixBldr = new StringBuilder(customerGLPrefix);
            // Capacity 26 sets the starting size of the buffers the native call fills with account
            // text.
            StringBuilder accrualAcctBldr = new StringBuilder(GLACCT_SIZE);
            StringBuilder cashAcctBldr = new StringBuilder(GLACCT_SIZE);
            // File numbers are cast to short. In an unchecked context a value such as 40000 wraps
            // to -25536 rather than failing.
            bool retVal = SafeNativeMethods.ar_get_gl_accounts(
                                             (short)armFileNum, (short)glmFileNum,
                                             prefixBldr, accrualAcctBldr, cashAcctBldr);
            accrualCreditAccount = accrualAcctBldr.ToString();
            cashCreditAccount = cashAcctBldr.ToString();
            return retVal;
        }

        public static short FutureOrClosedGLPerWarn(int armFileNum, int glmFileNum, short acctgMth, short acctgDay, short acctgYear, 
            string accountToValidate) {

            StringBuilder acctToValidateBldr = new StringBuilder(accountToValidate);
            return SafeNativeMethods.ar_gl_period_warn(
                    (short)armFileNum, (short)glmFileNum, acctgMth, acctgDay, acctgYear, acctToValidateBldr);
        }           
    }
}
