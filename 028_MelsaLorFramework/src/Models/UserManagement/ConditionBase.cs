namespace MelsaLor.Framework.Models.UserManagement
{
    /// <summary>
    /// Base of the condition-formatting models; no member of it is read anywhere.
    /// </summary>
    public abstract class ConditionBase
    {
    }
}
