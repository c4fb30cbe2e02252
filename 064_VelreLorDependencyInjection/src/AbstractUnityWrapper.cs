namespace VelreLor.DependencyInjection
{
    using System;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Template code that is used by the UnityWrapperGenerator code generation plugin.
    /// </summary>
    public abstract class AbstractUnityWrapper
    {
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Subclasses are built through UnityManager.CreateUnityWrapper, which passes in the shared
        /// container; a null container is rejected here.
        /// </summary>
        protected AbstractUnityWrapper(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            this.Container = container;
        }

        /// <summary>
        /// After this call Container is null, so later member access through it throws.
        /// </summary>
        protected void ClearContainer()
        {
            this.Container = null;
        }
    }
}
