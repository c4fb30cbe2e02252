// Stand-in for Microsoft.Practices.Unity.ContainerRegistration (old Unity, not served): one registration of the Unity 5 container.
namespace Microsoft.Practices.Unity
{
    using System;

    public class ContainerRegistration
    {
        internal ContainerRegistration(Type registeredType, Type mappedToType, string name)
        {
            this.RegisteredType = registeredType;
            this.MappedToType = mappedToType;
            this.Name = name;
        }

        public Type RegisteredType { get; }

        public Type MappedToType { get; }

        public string Name { get; }
    }
}
