using System;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Data constants, so if these display values were to change they would automatically be updated throughout the every case they are used differently.
    /// </summary>
    public class EQEquipmentStatusConstants
    {
        /// <summary>
        /// Const strings are compiled into callers, so changing this text requires rebuilding every
        /// assembly that uses it.
        /// </summary>
        public const String InService = "In Service";
        public const String OutOfService = "Out of Service";
    }
}
