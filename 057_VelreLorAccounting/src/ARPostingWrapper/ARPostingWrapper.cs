/*
 * Posts a receivable batch through the native ar_fg_post_for_sps routine, casting every file
 * number to short. It returns the routine's integer result and a message read back from an
 * 81-character buffer.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using VelreLor.Accounting.Utilities;

namespace VelreLor.Accounting.ARPostingWrapper
{
    public class ARPostingWrapper
    {      
       
        public static int ARPost(string batchID, int batchSource, int taskID,
            bool init, int masterARM, int masterTXM, int newART, int currentART, int currentARA, int masterJCM, int newJCT, int currentJCT,
            int masterGLM, int newGLT, int currentGLT, int activeCNT, int masterCMM, int registerCMT, out string message) {
                message = String.Empty;

                StringBuilder batchIDBldr = new StringBuilder(batchID);
                StringBuilder messageBldr = new StringBuilder( 81 );
            
                // The native argument order differs from this method's parameter order: currentARA
                // follows init, the CMM, CMT and CNT files come before the GL files, and masterTXM
                // is last. Edits must follow the call, not the signature. The trailing 81 matches
                // messageBldr's capacity.
                int retVal = SafeNativeMethods.ar_fg_post_for_sps(  batchIDBldr,                                          
                     (short)batchSource, (short)taskID, init, (short)currentARA,
                     (short)masterARM, (short)newART, (short)currentART,                                         
                     (short)masterCMM,(short)registerCMT, (short)activeCNT, (short)masterGLM, (short)newGLT, (short)currentGLT,
                     (short)masterJCM, (short)newJCT, (short)currentJCT, (short)masterTXM, messageBldr, 81 );

                message = messageBldr.ToString();
                return retVal;
        }
    }
}
