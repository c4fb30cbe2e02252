namespace MelsaLor.Logic
{
    /// <summary>
    /// Detail of a model error: which validation raised it.
    /// </summary>
    public enum ValidationType
    {
        ModelValidation
    }
}
