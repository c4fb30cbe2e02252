namespace MelsaLor.Logic
{
    /// <summary>Error codes carried as the detail of a model error.</summary>
    public enum ModelErrorCode
    {
        InputInvalid = 1
    }
}
