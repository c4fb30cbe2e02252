// Stands in for the AOF framework's Sage.AOF.Constants: the well-known working-set keys and parameter names.
namespace Sage.AOF
{
    public static class Constants
    {
        public const string Session = "Sage.AOF.Session";
        public const string ParameterRow = "@Row";
        public const string DataAccessExceptionHandler = "DataAccessExceptionHandler";
    }
}
