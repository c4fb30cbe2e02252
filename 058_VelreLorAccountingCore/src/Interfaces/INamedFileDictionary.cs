using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Specialized dictionary with the ability to get named file names from abbreviations.
    /// Exposed specifically so consumers more generally can access user-defined file names (globally) should they desire.
    /// </summary>
    public interface INamedFileDictionary : IDictionary<Tuple<string, int>, string>
    {
        /// <summary>
        /// Method to attempt to retrieve a file name from an abbreviation.
        /// </summary>
        string GetRegisteredNameFromAbbreviation(string abbreviation, int fileCode = 0);
    }
}
