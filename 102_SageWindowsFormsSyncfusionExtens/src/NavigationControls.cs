using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// Back and forward navigation through a list of objects. It uses the ButtonAdv controls.
    /// </summary>
    public class NavigationControls : UserControl
    {
        private List<Object> _NavigationObjects;
        private Object _currentObject;
        private IContainer components;
        private Syncfusion.Windows.Forms.ButtonAdv navBack;
        private Syncfusion.Windows.Forms.ButtonAdv navForward;
    
        public NavigationControls()
        {
            InitializeComponent();
            _NavigationObjects = new List<Object>();
            // The list is still empty here, so this disables both buttons until the first item is
            // added.
            UpdateUI(null);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Object> NavigationObjectCollection
        {
            get
            {
                return _NavigationObjects;
            }
        }

        private void OnClickedForward(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, and the current position does not move
            // either.
            if (this.NavigationObjectChanged != null)
            {
                // Before any item has been made current, navigation starts from the first item.
                if (_currentObject == null && _NavigationObjects.Count > 0)
                {
                    _currentObject = _NavigationObjects[0];
                }
                // GetObjectandUpdateUI does the moving around and show what page is being displayed, so determine what page is displayed first.
                _currentObject = this.GetObjectandUpdateUI(_currentObject, NavigationDirection.Next);
                // Handlers receive the object after the move, and Cancel is never read back.
                NavigationEventArgs args = new Sage.Windows.Forms.SyncfusionExtensions.NavigationEventArgs(_currentObject, NavigationDirection.Next);
                this.NavigationObjectChanged(this, args);
            }
        }
        
        private void OnClickedBack(object sender, EventArgs e)
        {
            if (this.NavigationObjectChanged != null)
            {
                if (_currentObject == null && _NavigationObjects.Count > 0)
                {
                    _currentObject = _NavigationObjects[0];
                }
                _currentObject = this.GetObjectandUpdateUI(_currentObject, NavigationDirection.Previous);
                NavigationEventArgs args = new Sage.Windows.Forms.SyncfusionExtensions.NavigationEventArgs(_currentObject, NavigationDirection.Previous);
                this.NavigationObjectChanged(this, args);
            }
        }

        private Object GetObjectandUpdateUI(Object currentObject, NavigationDirection eDirection)
        {
            int nCount = _NavigationObjects.Count;
            // IndexOf matches by Equals and returns the first match, so with duplicates navigation
            // continues from the earliest copy.
            int nIndexCurrentObject = _NavigationObjects.IndexOf(currentObject);
            switch (eDirection)
            {
                case NavigationDirection.Home:
                    nIndexCurrentObject = 0; //First time.
                    break;
                case  NavigationDirection.Next:
                    ++nIndexCurrentObject;
                    break;
                case NavigationDirection.Previous:
                    --nIndexCurrentObject;
                    break;
                case NavigationDirection.End:
                    nIndexCurrentObject = nCount - 1; //last time
                    break;
            }

            // The button states keep this index in range for listed objects. Back is off at index 0,
            // and Forward is off at the last index. An unlisted object starts again from the first item.
            if (nIndexCurrentObject < 0)
            {
                nIndexCurrentObject = 0;
            }
            currentObject = _NavigationObjects[nIndexCurrentObject];
            UpdateUI(currentObject);
            return currentObject;
        }

        /// <summary>
        /// Arguments can be null, to fail UpdateUI must be okay with a null object passed to it.
        /// </summary>
        /// <param name="objNav"></param>
        public void UpdateUI(Object objNav)
        {
            // No items, disable it all...
            if (objNav == null)
            {
                this.navBack.Enabled = false;
                this.navForward.Enabled = false;
                return;
            }

            // Callers use UpdateUI to set the current position, not only the button states.
            _currentObject = objNav;
            // An object not in the list gives -1. With two or more items that takes the middle
            // branch and enables both buttons.
            int nIndexOfList = _NavigationObjects.IndexOf(objNav);
            int nCount = _NavigationObjects.Count;
            // Example with 3 items: index 0 gives Back off and Forward on, index 1 both on, and
            // index 2 Back on and Forward off.
            if (nCount > 1)
            {
                if (nIndexOfList == 0)
                {
                    this.navBack.Enabled = false;
                    this.navForward.Enabled = true;
                }
                else if (nIndexOfList < (nCount - 1))
                {
                    this.navBack.Enabled = true;
                    this.navForward.Enabled = true;
                }
                else 
                {
                    this.navBack.Enabled = true;
                    this.navForward.Enabled = false;
                }
            }
            else
            {
                //one item
                this.navBack.Enabled = false;
                this.navForward.Enabled = false;
            }
        }

        /// <summary>
        /// Adds the item and shows it as the current one.
        /// </summary>
        /// <param name="objNav"></param>
        public void SetNavigationObject(Object objNav)
        {
            // Duplicates are accepted. A repeated item is appended, but IndexOf finds its first
            // copy when setting the buttons.
            _NavigationObjects.Add(objNav);
            UpdateUI(objNav);
        }

        /// <summary>
        /// Remove all objects after the found one.
        /// </summary>
        /// <param name="objNav"></param>
        public void RemoveNavigationObjectsAfter(Object objNav)
        {
            // An object not found gives -1, so the loop removes every item. Example: 4 items with
            // objNav at 1 removes indexes 3 and 2.
            int nIndex = _NavigationObjects.IndexOf(objNav);
            int nCount = _NavigationObjects.Count;

            //Iterate backwards and remove items that exist after the passed in item.
            for (int i = nCount - 1; i > nIndex; i--)
            {
                // Removing from the end keeps the indexes still to be visited unshifted.
                _NavigationObjects.RemoveAt(i);
            }

            //find the correct item to move to after removing.
            if (_NavigationObjects.Count < 1)
            {
                _NavigationObjects.Clear();
                this.UpdateUI(null);
            }
            else
            {
                // objNav is now the last item, so Forward ends up disabled.
                UpdateUI(objNav);
            }
        }

        /// <summary>
        /// Remove the passed in item and all objects after it.
        /// </summary>
        /// <param name="objNav"></param>
        public void RemoveNavigationObjectsFrom(Object objNav)
        {
            // Index == Count - 1 == last item
            // Index == 0 == first item.
            int nIndex = _NavigationObjects.IndexOf(objNav);

            //Do not iterate the loop is nIndex is negative.
            if (nIndex >= 0)
            {
                //Iterate backwards
                for (int i = _NavigationObjects.Count - 1; i >= nIndex; i--)
                {
                    _NavigationObjects.RemoveAt(i);
                }
            }

            //find the correct item to move to after removing.
            if (_NavigationObjects.Count < 1)
            {
                _NavigationObjects.Clear();
                this.UpdateUI(null);
            }
            else
            {
                // If objNav was not found nothing is removed, and the position still jumps to the
                // last item.
                UpdateUI(_NavigationObjects[_NavigationObjects.Count - 1]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.navBack = new Syncfusion.Windows.Forms.ButtonAdv();
            this.navForward = new  Syncfusion.Windows.Forms.ButtonAdv();
            this.SuspendLayout();
            // 
            // navBack
            // 
            this.navBack.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.navBack.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.Flat;
            this.navBack.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Previous;
            this.navBack.ComboEditBackColor = System.Drawing.Color.Empty;
            this.navBack.IsMouseDown = false;
            this.navBack.KeepFocusRectangle = false;
            this.navBack.Location = new System.Drawing.Point(0, 0);
            this.navBack.Name = "navBack";
            this.navBack.Size = new System.Drawing.Size(20, 18);
            this.navBack.TabIndex = 7;
            this.navBack.UseVisualStyle = true;
            this.navBack.Click += new System.EventHandler(this.OnClickedBack);
            // 
            // navForward
            // 
            this.navForward.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.navForward.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.Flat;
            this.navForward.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Next;
            this.navForward.ComboEditBackColor = System.Drawing.Color.Empty;
            this.navForward.IsMouseDown = false;
            this.navForward.KeepFocusRectangle = false;
            this.navForward.Location = new System.Drawing.Point(21, 0);
            this.navForward.Name = "navForward";
            this.navForward.Size = new System.Drawing.Size(20, 18);
            this.navForward.TabIndex = 8;
            this.navForward.UseVisualStyle = true;
            this.navForward.Click += new System.EventHandler(this.OnClickedForward);
            // 
            // NavigationControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navForward);
            this.Controls.Add(this.navBack);
            this.Name = "NavigationControls";
            this.Size = new System.Drawing.Size(43, 20);
            this.ResumeLayout(false);
        }
        #region EventHandlers
        /// <summary>
        /// The buttons only navigate while this event has a subscriber.
        /// </summary>
        public event EventHandler<NavigationEventArgs> NavigationObjectChanged;
        #endregion
    }
}
