using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// This lets the designer offer the item on both ToolStrip and StatusStrip.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
    ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripNavigationControls : ToolStripControlHost
    {
        /// <summary>
        /// Creates a NavigationControls object and passes it to the base class
        /// </summary>
        public ToolStripNavigationControls()
            : base(CreateNavigationControl())
        {

        }

        /// <summary>
        /// This must be static because it runs before the base constructor, which takes the hosted
        /// control. Transparent lets the strip background show through. AutoSize false keeps the
        /// designed 43 by 20 size.
        /// </summary>
        private static NavigationControls CreateNavigationControl()
        {
            NavigationControls navigationControl = new NavigationControls()
            {
                BackColor = Color.Transparent,
                AutoSize = false
            };

            return navigationControl;
        }

        protected override void OnSubscribeControlEvents(Control control)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(control);

            // Cast the control to a NavigationControls control.
            NavigationControls navControl = control as NavigationControls;

            // If it is not null then subscribe to the control's events
            if (navControl != null)
            {
                // The inner event is re-raised unchanged, so sender is the hosted
                // NavigationControls, not this item.
                navControl.NavigationObjectChanged += new EventHandler<NavigationEventArgs>(OnNavigationObjectChanged);
            }
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            // Call the base so the base events are disconnected.
            base.OnUnsubscribeControlEvents(control);
            
            // Cast the control to a NavigationControls control.
            NavigationControls navControl = control as NavigationControls;
            
            // If it is not null then unsubscribe from the control's events
            if (navControl != null)
            {
                // A new delegate for the same method and target still removes the earlier one,
                // because delegates compare by target and method.
                navControl.NavigationObjectChanged -= new EventHandler<NavigationEventArgs>(OnNavigationObjectChanged);
            }
        }

        private void OnNavigationObjectChanged(object sender, NavigationEventArgs e)
        {
            if (NavigationObjectChanged != null)
            {
                NavigationObjectChanged(sender, e);
            }
        }

        #region Events

        public event EventHandler<NavigationEventArgs> NavigationObjectChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the hosted NavigationControls control.
        /// </summary>
        public NavigationControls NavigationControl
        {
            get
            {
                // This returns null if the hosted control is not a NavigationControls.
                return this.Control as NavigationControls;
            }
        }

        #endregion // Properties

    }
}
