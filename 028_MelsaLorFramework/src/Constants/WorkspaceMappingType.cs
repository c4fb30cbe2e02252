/*
 * Mapping kinds numbered from 1: Schema 1, Database 2, CUSTOMVIEW 3 and QUERYSOURCEFIELD 4.
 */
namespace MelsaLor.Framework.Constants
{
    public enum WorkspaceMappingType
    {
        Schema = 1,
        Database,
        CUSTOMVIEW,
        QUERYSOURCEFIELD
    }
}
