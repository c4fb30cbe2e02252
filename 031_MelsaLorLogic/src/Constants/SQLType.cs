namespace MelsaLor.Logic
{
    /// <summary>
    /// Approval codes the changed-source count asks for: a table or stored procedure source whose
    /// schema changed is marked 1 (awaiting approval) when it is reloaded, the only change code set.
    /// </summary>
    public enum SQLType
    {
        SQLTable = 1,
        SQLProcedure = 1
    }
}
