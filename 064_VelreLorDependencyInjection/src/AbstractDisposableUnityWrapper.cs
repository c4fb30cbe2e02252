namespace VelreLor.DependencyInjection
{
    using System;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// A unity wrapper that owns its container: disposing the wrapper disposes the container passed
    /// in the constructor.
    /// </summary>
    public abstract class AbstractDisposableUnityWrapper : AbstractUnityWrapper, IDisposable
    {
        protected AbstractDisposableUnityWrapper(IUnityContainer container)
            : base(container)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the container once; later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.Container != null)
            {
                this.Container.Dispose();
                this.ClearContainer();
            }
        }
    }
}
