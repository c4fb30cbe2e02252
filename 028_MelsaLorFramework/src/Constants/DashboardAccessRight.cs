/*
 * Fixed GUIDs identify the five dashboard access rights, and Priority ranks them from NoAccess (0)
 * to FullAccess (4), so two rights can be compared by their numbers.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class DashboardAccessRight
    {
        public static Guid SaveAs = Guid.Parse("68d8e471-863a-440f-9742-80b1af010815");
        public static Guid Locked = Guid.Parse("35988ae0-a8f8-4922-9a77-4829cd335aa7");
        public static Guid ViewOnly = Guid.Parse("235c49b8-cc08-4230-8de6-6759ba49e04a");
        public static Guid NoAccess = Guid.Parse("58caf794-b6f4-4a5d-a99d-a9df1b4c0dd8");
        public static Guid FullAccess = Guid.Parse("17a389d1-a829-4246-8da4-cab82054d581");

        /// <summary>
        /// A higher number means a wider right, e.g. Locked (2) outranks ViewOnly (1); a GUID
        /// missing from the map makes the indexer throw.
        /// </summary>
        public static Dictionary<Guid, int> Priority = new Dictionary<Guid, int>
            {
                { FullAccess, 4 },
                { SaveAs, 3 },
                { Locked, 2 },
                { ViewOnly, 1 },
                { NoAccess, 0 }
            };
    }
}
