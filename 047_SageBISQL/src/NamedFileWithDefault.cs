/*
 * A plain settable property bag: default name, ask-name flag, file extension and file name.
 */
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.BISQL
{
    public class NamedFileWithDefault
    {
        public string DefaultName { get; set; }
        public bool AskName { get; set; }
        public string FileExtension { get; set; }
        public string FileName { get; set; }

        public NamedFileWithDefault()
        {

        }
    }
}
