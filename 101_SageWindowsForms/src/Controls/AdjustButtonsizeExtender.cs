/*
 * Lets the Windows Forms designer attach two extender properties, AdjustSize and MinimumWidth, to
 * buttons, and widens a button to fit its text when the text changes. Per-button state lives in
 * three hashtables keyed by the button: the AdjustSize flag, the TextChanged handler that was
 * attached, and the minimum width. Turning AdjustSize on records the button's current width as its
 * minimum and, outside design mode, hooks TextChanged. Turning it off removes the flag and unhooks
 * the handler. On each text change the width is measured from the text and applied only when it
 * exceeds the stored minimum.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace Sage.Windows.Forms.Controls
{
    [
        // Name of the extender property. 
        ProvideProperty("AdjustSize", typeof(Control)),
        ProvideProperty("MinimumWidth", typeof(Control))
    ]
    public class AdjustButtonSizeExtender : Component, IExtenderProvider
    {
        private Container components = null;
        private Hashtable _htAdjustSize = new Hashtable();
        private Hashtable _htEventHandlers = new Hashtable();
        private Hashtable _htMinimumWidth = new Hashtable();

        public AdjustButtonSizeExtender(IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            container.Add(this);
            InitializeComponent();
        }

        public AdjustButtonSizeExtender()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion


        /// <summary>
        /// Only Button instances get the two extender properties; every other control is refused.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            if (extendee is Button)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A button that was never set, or was set back to false (which removes its entry), reads
        /// as false.
        /// </summary>
        public bool GetAdjustSize(object extendee)
        {
            return ((_htAdjustSize != null) &&
                    _htAdjustSize.Contains(extendee) &&
                    (bool)_htAdjustSize[extendee]);
        }

        /// <summary>
        /// Returns 0 when no minimum is stored, including after SetMinimumWidth was given 0.
        /// </summary>
        public int GetMinimumWidth(object extendee)
        {
            if ((_htMinimumWidth != null) && _htMinimumWidth.Contains(extendee))
                return (int)_htMinimumWidth[extendee];

            return 0;
        }


        public void SetAdjustSize(object extendee, bool bAdjustSize)
        {
            // Direct cast: a non-Button extendee throws InvalidCastException here, before any
            // table is touched.
            Button button = (Button)extendee;
            if (bAdjustSize == false)
            {
                if (_htAdjustSize.Contains(extendee))
                {
                    _htAdjustSize.Remove(extendee);
                }
                // The stored delegate is needed so the exact instance that was added can be
                // unhooked.
                if (_htEventHandlers.Contains(extendee))
                {
                    button.TextChanged -=
                    (EventHandler)_htEventHandlers[extendee];
                    _htEventHandlers.Remove(extendee);
                }
            }
            else
            {
                // Set the new property only if it is true

                // Attach a new EventHandler to Textchanged Event.
                if (((button != null) &&
                (!_htEventHandlers.Contains(extendee))) && (!DesignMode))
                {
                    EventHandler handler =
                    new EventHandler(OnTextChanged);
                    _htEventHandlers[extendee] = handler;
                    button.TextChanged += handler;

                }
                if (_htAdjustSize != null)
                {
                    _htAdjustSize[extendee] = bAdjustSize;
                }

                // The width at the moment the flag is turned on becomes the floor; a width of 0
                // removes the stored minimum instead.
                SetMinimumWidth(extendee, button.Width);
            }
        }

        public void SetMinimumWidth(object extendee, int nWidth)
        {
            if (nWidth == 0)
            {
                if (_htMinimumWidth.Contains(extendee))
                {
                    _htMinimumWidth.Remove(extendee);
                }
            }
            else if (_htMinimumWidth != null)
            {
                _htMinimumWidth[extendee] = nWidth;
            }
        }
        //This method Calculates Width of the button depending on the text; that it contains
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            if (GetAdjustSize(sender))
            {
                CalculateWidth(sender);
            }

        }

        private void CalculateWidth(Object sender)
        {
            if (sender != null)
            {

                Button button = sender as Button;

                if (button != null)
                {
                    // An AutoSize label with the same text is used to measure the text width, and
                    // 10 pixels are added as padding; a measured 60 gives 70.
                    Label sizeLable = new Label();
                    sizeLable.AutoSize = true;
                    sizeLable.Text = button.Text;
                    int t_width = sizeLable.Width + 10;

                    // The computed width is applied whenever it exceeds the minimum, even if it is
                    // smaller than the current width. With minimum 50, current width 100 and
                    // computed 70, the button becomes 70 wide; with minimum 75 it stays as it is.
                    // The height is kept.
                    if (GetMinimumWidth(sender) < t_width)
                    {
                        button.Size = new Size(t_width, button.Height);
                    }
                }
            }
        }

    }
}
