// Stand-in for the injection members of Microsoft.Practices.Unity (old Unity, not served): each hands on to its served Unity 5 counterpart.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Linq;

    /// <summary>
    /// Something a registration adds to how its type is built.
    /// </summary>
    public abstract class InjectionMember
    {
        internal abstract global::Unity.Injection.InjectionMember ToUnity();
    }

    /// <summary>
    /// Picks the constructor that takes these values: plain values, a Type (resolved),
    /// ResolvedParameter or InjectionParameter.
    /// </summary>
    public class InjectionConstructor : InjectionMember
    {
        private readonly object[] parameterValues;

        public InjectionConstructor(params object[] parameterValues)
        {
            this.parameterValues = parameterValues;
        }

        internal override global::Unity.Injection.InjectionMember ToUnity()
        {
            return new global::Unity.Injection.InjectionConstructor(this.parameterValues);
        }
    }

    /// <summary>
    /// A constructor argument resolved from the container, optionally by name.
    /// </summary>
    public class ResolvedParameter<T> : global::Unity.Injection.ResolvedParameter<T>
    {
        public ResolvedParameter()
        {
        }

        public ResolvedParameter(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// A constructor argument given as a value of type T.
    /// </summary>
    public class InjectionParameter<T> : global::Unity.Injection.InjectionParameter<T>
    {
        public InjectionParameter(T value)
            : base(value)
        {
        }
    }

    /// <summary>
    /// Builds the registered object with a function of the container it is resolved from.
    /// </summary>
    public class InjectionFactory : InjectionMember
    {
        private readonly Func<IUnityContainer, object> factory;

        public InjectionFactory(Func<IUnityContainer, object> factory)
        {
            this.factory = factory;
        }

        internal object Create(IUnityContainer container)
        {
            return this.factory(container);
        }

        internal override global::Unity.Injection.InjectionMember ToUnity()
        {
            throw new InvalidOperationException("UnityContainer registers an InjectionFactory as a factory.");
        }
    }
}
