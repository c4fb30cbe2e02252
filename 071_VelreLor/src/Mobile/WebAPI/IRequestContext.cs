/*
 * Holds the database name and a string-to-string map of file names; both can be set.
 */
using System.Collections.Generic;

namespace VelreLor.Mobile.WebAPI
{
    public interface IRequestContext
    {
        string DatabaseName { get; set; }

        IDictionary<string, string> FileNameDictionary { get; set; }
    }
}
