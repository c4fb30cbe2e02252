// Stand-in for the lifetime managers of Microsoft.Practices.Unity (old Unity, not served): each hands on to a served Unity 5 lifetime manager.
namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// How long a registered object lives; each instance holds the Unity 5 manager of one registration.
    /// </summary>
    public abstract class LifetimeManager
    {
        protected LifetimeManager(global::Unity.Lifetime.LifetimeManager inner)
        {
            this.Inner = inner;
        }

        internal global::Unity.Lifetime.LifetimeManager Inner { get; }
    }

    /// <summary>
    /// One instance for the container that holds the registration, disposed with it.
    /// </summary>
    public class ContainerControlledLifetimeManager : LifetimeManager
    {
        public ContainerControlledLifetimeManager()
            : base(new global::Unity.Lifetime.ContainerControlledLifetimeManager())
        {
        }
    }

    /// <summary>
    /// One instance for each container: a child container builds its own.
    /// </summary>
    public class HierarchicalLifetimeManager : LifetimeManager
    {
        public HierarchicalLifetimeManager()
            : base(new global::Unity.Lifetime.HierarchicalLifetimeManager())
        {
        }
    }

    /// <summary>
    /// One instance for each HTTP request; UnityPerRequestHttpModule disposes it when the request ends.
    /// </summary>
    public class PerRequestLifetimeManager : LifetimeManager
    {
        public PerRequestLifetimeManager()
            : base(new Mvc.PerRequestValue())
        {
        }
    }
}
