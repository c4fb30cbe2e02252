namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kind of object a global database mapping maps from or to; Unknown when it is not given.
    /// </summary>
    public enum GlobalDatabaseMappingType
    {
        Unknown = 0
    }
}
