namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// The identifier fields OracleUserDetailPagingBuilder reads by reflection; it filters on the
    /// user name alone, so none is declared.
    /// </summary>
    public static class Identifier
    {
    }
}
