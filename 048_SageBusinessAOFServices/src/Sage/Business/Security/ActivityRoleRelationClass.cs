using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// The roles granted an activity, each grant with its two limitation values (e.g. the company
    /// name and data folder path that a company role is limited to).
    /// </summary>
    public class ActivityRoleRelationClass
    {
        public const string LimitationValue1Column = "LimitationValue1";
        public const string LimitationValue2Column = "LimitationValue2";

        private IEntityService _entityService;

        public void SetEntityService(IEntityService entityService)
        {
            _entityService = entityService;
        }

        public IEntityService EntityService()
        {
            return _entityService;
        }

        /// <summary>The grants of the activity, one row per role.</summary>
        public DataTable GetAssociations(string activityId)
        {
            return SecurityEntities.Rows(_entityService, SecurityEntities.RoleActivity, ActivityClass.ActivityIdColumn, activityId ?? string.Empty);
        }

        public string ChildColumnName()
        {
            return RoleClass.RoleIdColumn;
        }

        public string LimitationValue1ColumnName()
        {
            return LimitationValue1Column;
        }

        public string LimitationValue2ColumnName()
        {
            return LimitationValue2Column;
        }
    }
}
