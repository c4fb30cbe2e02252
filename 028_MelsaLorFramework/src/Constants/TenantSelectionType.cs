namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Which tenants a shared connection serves.
    /// </summary>
    public enum TenantSelectionType
    {
        AllTenants,
        SpecificTenants
    }
}
