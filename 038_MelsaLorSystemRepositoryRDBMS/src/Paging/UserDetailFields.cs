namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    /// <summary>
    /// Criteria keys of the user-detail list; its only key, Keyword, is matched by name.
    /// </summary>
    public static class UserDetailFields
    {
    }
}
