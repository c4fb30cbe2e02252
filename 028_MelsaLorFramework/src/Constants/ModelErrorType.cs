namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The kind of a model error, handed as its detail.
    /// </summary>
    public enum ModelErrorType
    {
        FieldError,
        Duplicated,
        DuplicateDataSourceName
    }
}
