/*
 * How long a task takes; Moderate is the zero default.
 */
namespace Sage.HubService
{
    public enum TaskTimeCommitment
    {
        Moderate,
        Extended
    }
}
