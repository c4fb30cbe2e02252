/*
 * Holds this module's help file name and its integer help topic IDs as compile-time constants.
 */
namespace PelraRo.JobCost.Public
{
    public sealed class JCHelpConstants
    {
        /// <summary>
        /// HTML Help name for this Module
        /// </summary>
        public const string JC_HTMLHELP_FILE = "JC.CHM";

        public const int JC_SetupJob_MajorHelpID = 72;
        public const int JC_EnterEstimates_MajorHelpID = 57;
        public const int JC_QuickAddCostCode_MajorHelpID = 40404;
        public const int JC_QuickAddExtra_MajorHelpID = 40401;
        
        /// <summary>
        /// The private constructor keeps this sealed class from being instantiated.
        /// </summary>
        private JCHelpConstants()
        {
        }
    }
}
