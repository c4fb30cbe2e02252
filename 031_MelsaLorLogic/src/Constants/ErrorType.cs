namespace MelsaLor.Logic
{
    /// <summary>
    /// The kind of a validation error of the report designer and copy management, handed as the
    /// error's detail.
    /// </summary>
    public enum ErrorType
    {
        Error,
        GeneralError,
        MissingFilterValue,
        InvalidModel,
        System
    }
}
