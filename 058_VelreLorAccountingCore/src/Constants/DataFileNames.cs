namespace VelreLor.AccountingCore.Constants
{
    public static class DataFileNames
    {
        //GL Data Files
        public const string MASTERGLM = "MASTER.GLM";
        /// <summary>
        /// Each ledger comes as a NEW, CURRENT and HISTORY file sharing a base name and differing
        /// only in extension.
        /// </summary>
        public const string NEWGLT = "NEW.GLT";
        public const string CURRENTGLT = "CURRENT.GLT";
        public const string HISTORYGLT = "HISTORY.GLT";

        /// <summary>
        /// PR Data File name.
        /// </summary>
        public const string MASTERPRM = "MASTER.PRM"; // "PR-Personnel-Payroll Master File"
        /// <summary>
        /// These follow the same NEW, CURRENT and HISTORY pattern as the ledger files, with payroll
        /// extensions.
        /// </summary>
        public const string NEWPRT = "NEW.PRT"; // "PR-Personnel-Current Activity File"
        public const string CURRENTPRT = "CURRENT.PRT"; //Personnel-Payroll Current Checks File
        public const string HISTORYPRT = "HISTORY.PRT"; //Personnel-Payroll History Checks File
        public const string SYSTEMPRS = "SYSTEM.PRS"; // "PR-Personnel-Payroll System Master File"
        public const string TAXPRX = "TAX.PRX"; //"PR-Personnel-Payroll Tax Tables Master File"

        /// <summary>
        /// JC Data File-Transaction file name.
        /// </summary>
        public const string NEWJCT = "NEW.JCT"; // "JC-Job Cost-Current Activity File"
        /// <summary>
        /// Job cost has only the NEW and CURRENT transaction files listed here, with no history
        /// entry.
        /// </summary>
        public const string CURRENTJCT = "CURRENT.JCT"; // "JC-Job Cost-Current Posted Transactions File"

        /// <summary>
        /// JCMaster-Sys.Mst-CM.Reg.Maint File name.
        /// </summary>
        public const string REGISTERCMT = "REGISTER.CMT";

        /// <summary>
        /// AP Data File-Invoice API file name.
        /// </summary>
        public const string NEWINVOICEAPI = "NEW.API"; // "AP-Accts Payable-Invoice/Debit Current Activity File"

        // Contract Data Files.
        public const string ACTIVECNC = "ACTIVE.CNC";

        /// <summary>
        /// Document management (central file)
        /// </summary>
        public const string DOCUMENTPJD = "DOCUMENT.PJD";

        /// <summary>
        /// Document management (correspondence)
        /// </summary>
        public const string CORRESPONDENCEPJC = "CORRESPONDENCE.PJC";

        /// <summary>
        /// Document management (Daily reports)
        /// </summary>
        public const string FIELDREPORTSPJF = "FIELDREPORTS.PJF";

        /// <summary>
        /// AB database file
        /// </summary>
        public const string MASTERABM = "MASTER.ABM";

        /// <summary>
        /// AP database file
        /// </summary>
        public const string MASTERAPM = "MASTER.APM";

        /// <summary>
        /// AR database file
        /// </summary>
        public const string MASTERARM = "MASTER.ARM";

        /// <summary>
        /// CM database file
        /// </summary>
        public const string MASTERCMM = "MASTER.CMM";

        /// <summary>
        /// EQ database file
        /// </summary>
        public const string MASTEREQM = "MASTER.EQM";

        /// <summary>
        /// JC database file
        /// </summary>
        public const string MASTERJCM = "MASTER.JCM";

        /// <summary>
        /// MasterPJM database file
        /// </summary>
        public const string MASTERPJM = "master.PJM";

        /// <summary>
        /// QX database file
        /// </summary>
        public const string MASTERQXM = "MASTER.QXM";

        /// <summary>
        /// TX database file
        /// </summary>
        public const string MASTERTXM = "MASTER.TXM";

        /// <summary>
        /// EQ Data Files.
        /// </summary>
        public const string SYSTEMEQS = "SYSTEM.EQS";

        //Timesheets
        public const string TSCTL = "TS.CTL";
    }
}
