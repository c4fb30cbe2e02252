/*
 * Mapping errors: none, a duplicate, or several sources or destinations.
 */
namespace MelsaLor.Framework.Constants
{
    public enum WorkspaceMappingErrorType
    {
        None = 0,
        Duplicate = 1,
        MultipleSourceMapping = 2,
        MultipleDestinationMapping = 3
    }
}
