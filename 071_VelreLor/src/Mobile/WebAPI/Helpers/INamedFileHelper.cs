/*
 * Checks whether a named file is selected and lists named files by extension.
 */
using System.Collections.Generic;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    public interface INamedFileHelper
    {
        bool AskFileChecked(string fileName);

        IEnumerable<string> GetNamedFilesByExtension(string extension);
    }
}
