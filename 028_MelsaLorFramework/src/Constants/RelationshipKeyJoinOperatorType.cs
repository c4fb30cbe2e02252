/*
 * Names the two operators, And and Or, for joining relationship keys.
 */
namespace MelsaLor.Framework.Constants
{
    public class RelationshipKeyJoinOperatorType
    {
        public const string And = "And";
        public const string Or = "Or";
    }
}
