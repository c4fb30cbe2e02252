/*
 * Adjusts a Syncfusion ComboBoxAdv's keyboard handling and popup text syncing. ProcessCmdKey sends
 * each key to a private ProcessKey while the text box is editable. ProcessKey either consumes the
 * key itself, lets it fall through to normal handling, or passes it to the ancestor's non-public
 * ProcessKey, which it finds by reflection and caches. While the popup is open, each text change
 * goes to SetPopupText, which writes the text into the popup and clears the list selection when
 * the two no longer match.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Sage.Windows.Forms.SyncfusionExtensions {
    public class ComboBoxAdv1 : Syncfusion.Windows.Forms.Tools.ComboBoxAdv {
        private MethodInfo _refViolator;
        /// <summary>
        /// When false, FindItem ignores the caller's start index and passes -1 to the base search
        /// instead.
        /// </summary>
        private bool _bExecuteDefaultFindItem;

        public ComboBoxAdv1()
            : base() {
        }

        [System.ComponentModel.Browsable(false)]
        public bool ExecuteDefaultFindItem {
            get { return _bExecuteDefaultFindItem; }
            set { _bExecuteDefaultFindItem = value; }
        }
        
        /// <summary>
        /// Found once, then cached. The search starts from this.GetType(), so in a subclass of
        /// ComboBoxAdv1 it reaches a different ancestor. It can be null, and ProcessKey checks for
        /// that before invoking.
        /// </summary>
        MethodInfo ProcessKeyEncapViolator {
            get {
                if (_refViolator == null) {
                    // Only reached while _refViolator is unset, so the lookup runs once; it looks
                    // up the non-public ProcessKey two levels above the runtime type.
                    _refViolator = this.GetType().BaseType.BaseType.GetMethod("ProcessKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                }

                return _refViolator;
            }
        }

        /// <summary>
        /// Both branches end in base.ProcessCmdKey. The only difference is that an editable text
        /// box first offers the key to ProcessKey, and a true result from it stops the key there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData) {
            if (!this.TextBox.ReadOnly) {
                if (ProcessKey(keyData)) {
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            } else {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// The popup is only synced while it is showing, so typing with the list closed never
        /// touches the popup text or the list selection.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (this.PopupControl != null && this.PopupContainer.IsShowing()) {
                this.SetPopupText(this.Text);
            }
        }

        /// <summary>
        /// An empty value while Text still has characters returns early and leaves the popup
        /// untouched. An empty value with an empty Text clears the list selection and then goes on
        /// to blank the popup.
        /// </summary>
        protected override void SetPopupText(string value) {
            if (String.IsNullOrEmpty(value)) {
                if (this.Text.Length > 0) {
                    return;
                }
                // need to reset list select index

                ListControl.SelectedIndex = -1;
            }

            if (this.PopupControl != null) {
                this.PopupControl.Text = value;
            }
            // Clear the selection if user typed backspace/delete.
            if (this.GetPopupText().CompareTo(value) != 0) {
                // Runs after the popup text was assigned, so a mismatch here means the popup did
                // not keep the value exactly. For example, after a backspace the value "Ap"
                // differs from the popup's earlier "Apple", so the selection is dropped.
                ListControl.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Example: with the flag false, a call with start 3 searches with start -1. The prefix,
        /// select and ignoreCase arguments are always passed through unchanged.
        /// </summary>
        protected override int FindItem(string prefix, bool select, int start, bool ignoreCase) {
            if (_bExecuteDefaultFindItem) {
                return base.FindItem(prefix, select, start, ignoreCase);
            } else {
                return base.FindItem(prefix, select, -1, ignoreCase);
            }
        }

        #region Process Key Encapsulations
        
        /// <summary>
        /// Returns true only when the key is consumed here: Return while the popup is open, or a
        /// character typed into a full text box. The result of the ancestor's ProcessKey is also
        /// returned.
        /// </summary>
        bool ProcessKey(System.Windows.Forms.Keys key) {
            // Process keys needs to be overridden because the first time the down arrow is pressed to show the popup, the original in ComboBoxAdv 
            // will change the selected value to the next item in the list. The behaviour of a standard combo box is just to show the popup
            // with the selected item highlighted: no changing of the selecteditem.
            if (this.TextBox.ReadOnly) {
                return false;
            }

            // Every case except Return returns false, which sends the key on to base.ProcessCmdKey
            // and skips both the max-length check and the reflective call.
            switch (key) {
                case System.Windows.Forms.Keys.Return:
                    // if the 'enter' key is pressed then return
                    if (this.PopupContainer.IsShowing()) {
                        base.PopupContainer.HidePopup(Syncfusion.Windows.Forms.PopupCloseType.Done);
                        return true;
                    }
                    else {
                        return false;
                    }
                case System.Windows.Forms.Keys.Back:
                case System.Windows.Forms.Keys.Delete:
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X:
                    return false;
                case System.Windows.Forms.Keys.Escape:
                    // if the 'escape' key is pressed then return
                    return false;
                case System.Windows.Forms.Keys.Up:
                    // if the up arrow is pressed
                    return false;
                case System.Windows.Forms.Keys.Down:
                    // if down arrow is pressed
                    return false;

                case System.Windows.Forms.Keys.Tab:
                case System.Windows.Forms.Keys.Capital:
                case System.Windows.Forms.Keys.End:
                case System.Windows.Forms.Keys.Home:
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                case System.Windows.Forms.Keys.Shift:
                // These combined Keys values are matched exactly as written, modifiers included,
                // so the same key with a different set of modifiers falls through to the checks
                // below.
                case System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Shift:
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C:
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V:
                case System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.N:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S:
                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.U:
                    return false;
            }

            // The key is swallowed when MaxLength is set, the text has reached it, and nothing is
            // selected that typing could replace. Example: MaxLength 4, Text "ABCD", no selection,
            // and any unlisted key is consumed.
            if (this.MaxLength != 0 && this.Text.Length >= this.MaxLength && this.TextBox.SelectionLength <= 0) {
                return true;
            } else if (ProcessKeyEncapViolator != null) {
                // The key is boxed into an argument array, and the method runs against this
                // instance; its return value is cast straight to bool.
                object[] args = { key };
                return (bool)ProcessKeyEncapViolator.Invoke(this, args);
            }

            return false;
        }

        #endregion
    }
}
