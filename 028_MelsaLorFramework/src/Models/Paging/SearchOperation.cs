namespace MelsaLor.Framework.Models.Paging
{
    /// <summary>
    /// Equal, Like and NotEqual have values 0, 1 and 2; appending keeps stored values stable.
    /// </summary>
    public enum SearchOperation
    {
        Equal,
        Like,
        NotEqual,

        // The name the system repository's searches use for Like.
        Contains = Like,

        // How the user builders join a criterion to the ones before it.
        AND = 3,
        OR = 4
    }
}
