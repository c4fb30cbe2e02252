namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kind of field a global database mapping maps; Unknown when the mapping maps no field.
    /// </summary>
    public enum GlobalDatabaseMappingFieldType
    {
        Unknown = 0
    }
}
