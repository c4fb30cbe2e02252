// Stand-in for the Blend SDK's Behavior (System.Windows.Interactivity): attaches to one element and calls OnAttached/OnDetaching.
namespace System.Windows.Interactivity
{
    public abstract class Behavior : DependencyObject
    {
        private DependencyObject associatedObject;

        protected DependencyObject AssociatedObject
        {
            get { return associatedObject; }
        }

        public void Attach(DependencyObject dependencyObject)
        {
            // Attaching the same element a second time throws here; in the Blend SDK that is a
            // no-op, and only a different element throws.
            if (associatedObject != null)
                throw new InvalidOperationException("The behavior is already attached to an element.");
            associatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            if (associatedObject == null)
                return;
            OnDetaching();
            associatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }
}
