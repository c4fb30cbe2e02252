namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kinds of query source field, as QuerySourceField.Type holds them.
    /// </summary>
    public enum FieldType
    {
        Field = 0,
        Parameters = 1,
        Order = 2
    }
}
