namespace MelsaLor.Framework.Models.Paging
{
    /// <summary>
    /// Members have implicit values 0, 1 and 2; appending keeps stored values stable.
    /// </summary>
    public enum SearchOperation
    {
        Equal,
        Like,
        NotEqual,

        // The name the system repository's searches use for Like.
        Contains = Like
    }
}
