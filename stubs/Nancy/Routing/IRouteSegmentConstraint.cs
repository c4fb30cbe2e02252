// Stand-in for Nancy's route segment constraint: decides whether a `{name:constraint}` segment fits, and its value.
namespace Nancy.Routing
{
    public interface IRouteSegmentConstraint
    {
        string Name { get; }

        bool TryMatch(string constraint, string segment, out object matchedValue);
    }
}
