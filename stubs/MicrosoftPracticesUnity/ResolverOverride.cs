// Stand-in for the resolver overrides of Microsoft.Practices.Unity (old Unity, not served): each hands on to its served Unity 5 counterpart.
namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// A value that replaces what the container would otherwise inject during one Resolve.
    /// </summary>
    public abstract class ResolverOverride
    {
        internal abstract global::Unity.Resolution.ResolverOverride Inner { get; }
    }

    /// <summary>
    /// Gives the constructor parameter of this name the value.
    /// </summary>
    public class ParameterOverride : ResolverOverride
    {
        private readonly global::Unity.Resolution.ParameterOverride inner;

        public ParameterOverride(string parameterName, object parameterValue)
        {
            this.inner = new global::Unity.Resolution.ParameterOverride(parameterName, parameterValue);
        }

        internal override global::Unity.Resolution.ResolverOverride Inner
        {
            get { return this.inner; }
        }
    }
}
