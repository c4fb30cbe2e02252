// Stand-in for Nancy's RouteSegmentConstraintBase: a route segment constraint with a typed value; the host finds each among the loaded classes.
namespace Nancy.Routing
{
    public abstract class RouteSegmentConstraintBase<T> : IRouteSegmentConstraint
    {
        public abstract string Name { get; }

        protected abstract bool TryMatch(string constraint, string segment, out T matchedValue);

        bool IRouteSegmentConstraint.TryMatch(string constraint, string segment, out object matchedValue)
        {
            T value;
            var matched = TryMatch(constraint, segment, out value);
            matchedValue = value;
            return matched;
        }
    }
}
