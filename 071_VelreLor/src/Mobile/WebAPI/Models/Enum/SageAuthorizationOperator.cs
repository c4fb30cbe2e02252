/*
 * AND and OR start at 1, so the default value 0 names neither.
 */
namespace VelreLor.Mobile.WebAPI.Models.Enum
{
    public enum SageAuthorizationOperator
    {
        AND = 1,
        OR = 2
    }
}
