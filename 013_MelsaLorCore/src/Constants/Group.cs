namespace MelsaLor.Core
{
    /// <summary>
    /// The group a model error is filed under, handed on as the error's detail.
    /// </summary>
    public enum Group
    {
        hidden_data
    }
}
