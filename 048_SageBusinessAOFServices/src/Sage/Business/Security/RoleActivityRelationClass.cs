namespace Sage.Business.Security
{
    /// <summary>
    /// The activities granted a role: the same grants as ActivityRoleRelationClass, seen from the role.
    /// </summary>
    public class RoleActivityRelationClass
    {
        public string LimitationValue1ColumnName()
        {
            return ActivityRoleRelationClass.LimitationValue1Column;
        }

        public string LimitationValue2ColumnName()
        {
            return ActivityRoleRelationClass.LimitationValue2Column;
        }
    }
}
