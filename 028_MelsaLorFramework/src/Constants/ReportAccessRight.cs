/*
 * Gives fixed Guids to six report access rights and ranks them in the Priority map.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class ReportAccessRight
    {
        /// <summary>
        /// These are public static fields that are not readonly.
        /// </summary>
        public static Guid QuickEdit = Guid.Parse("D15310A1-B90D-4E97-A1DB-15B5E786EB42");

        public static Guid SaveAs = Guid.Parse("C47032D4-B485-41C5-BAB2-3A8981589E97");

        public static Guid Locked = Guid.Parse("C59F47A6-FE5F-4FC3-B0EE-613AB31BC2A3");

        public static Guid ViewOnly = Guid.Parse("E8D712C0-6966-452A-9483-00EFBC8098FA");

        public static Guid NoAccess = Guid.Parse("8BD973A3-F693-468B-89B2-3C382AE1F98B");

        public static Guid FullAccess = Guid.Parse("FF1EA143-3A81-443D-BBA5-5E9DA471DC40");

        /// <summary>
        /// Ranks run from 1 for FullAccess to 6 for NoAccess, with one entry per right above.
        /// </summary>
        public static Dictionary<Guid, int> Priority = new Dictionary<Guid, int>()
        {
            { FullAccess, 1 },
            { SaveAs, 2 },
            { QuickEdit, 3 },
            { Locked, 4 },
            { ViewOnly, 5 },
            { NoAccess, 6 }
        };
    }
}
