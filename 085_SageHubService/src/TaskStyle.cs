/*
 * Two task styles; Simple is the zero default value.
 */
namespace Sage.HubService
{
    public enum TaskStyle
    {
        Simple,
        Normal
    }
}
