/*
 * Holds a list of string options and a separate default string.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class TSCustomList
    {
        #region Public Properties
        public IEnumerable<string> List { get; set; }
        /// <summary>
        /// Nothing here ties Default to an entry in List.
        /// </summary>
        public string Default { get; set; }
        #endregion Public Properties
    }
}
