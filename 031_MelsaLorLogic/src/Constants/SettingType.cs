namespace MelsaLor.Logic
{
    /// <summary>
    /// The kinds of settings a workspace keeps a hash code for (keys of WorkspaceDetail.AllHashcodes).
    /// </summary>
    public enum SettingType
    {
        GeneralSystemSetting,
        TenantCultureSetting,
        Roles,
        RolesPermissions
    }
}
