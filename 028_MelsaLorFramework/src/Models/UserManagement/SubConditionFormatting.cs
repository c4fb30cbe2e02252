/*
 * Extends ConditionBase with one Operator string, stored as given without trimming or validation.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class SubConditionFormatting : ConditionBase
    {
        private string _operator;

        public string Operator
        {
            get => _operator;
            set => _operator = value;
        }
    }
}
