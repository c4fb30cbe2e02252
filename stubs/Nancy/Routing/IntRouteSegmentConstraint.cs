// Stand-in for Nancy's `int` route constraint (`{versionId:int}`).
namespace Nancy.Routing
{
    public class IntRouteSegmentConstraint : RouteSegmentConstraintBase<int>
    {
        public override string Name
        {
            get { return "int"; }
        }

        protected override bool TryMatch(string constraint, string segment, out int matchedValue)
        {
            return int.TryParse(segment, out matchedValue);
        }
    }
}
