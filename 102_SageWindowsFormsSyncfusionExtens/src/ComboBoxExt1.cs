/*
 * Extends ComboBoxBase with a saved value. SavedValue records the last accepted text whenever the
 * text changes, validation finishes, the popup closes or a selection is committed.
 * RestoreSavedValue writes it back when the control becomes visible, Escape closes the popup, or
 * the popup's binding context changes. Keys go from ProcessCmdKey to ProcessKey, which sets a
 * delete flag that OnTextChanged reads and passes unhandled keys to an ancestor's ProcessKey found
 * by reflection. HandleFindItem subscribers can answer item searches through FindItemEventArgs,
 * and PerformTextAutoComplete then selects the completed part. In DropDownList style the control
 * uses its own cut/copy/paste menu and key handling, and turns pink when its text matches no list
 * item.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Sage.Windows.Forms.SyncfusionExtensions {
    public class ComboBoxExt1 : ComboBoxBase {

        /// <summary>
        /// ProcessKey sets this for Back, Delete or Ctrl+X when the text is non-empty or differs
        /// from SavedValue. OnTextChanged reads it and clears it.
        /// </summary>
        private bool _bDeleteKeyPress;
        /// <summary>
        /// Set the first time the control becomes visible. Until then IsTextValid accepts any text.
        /// </summary>
        private bool _bHasShown;
        /// <summary>
        /// Backing store for SavedValue. It starts empty rather than null, so string comparisons
        /// against Text are safe before any value is saved.
        /// </summary>
        private string _sPreviousValue = "";
        private MethodInfo _refViolator;
        private bool _bAutoCompleteEnabled = true;
        private bool _bAllowListBoxNull;
        private bool _bUseColors = true;
        /// <summary>
        /// True only inside RestoreSavedValue's try blocks, so IsTextValid lets the restored text
        /// through even when it matches no list item.
        /// </summary>
        private bool _bRestoringSavedValue;
        private ContextMenu _dropListContextMenu;
        /// <summary>
        /// Holds the prefix a HandleFindItem subscriber returned when it differed from the typed
        /// text. PerformTextAutoComplete uses its length to select the auto-completed tail, then
        /// empties it.
        /// </summary>
        private string _postAutoCompleteSelection = "";
        /// <summary>
        /// Set from a left-button mouse move that follows WM_HELP. While set, ProcessMouseMove
        /// drops every mouse move until WndProc sees WM_LBUTTONUP.
        /// </summary>
        private bool _ignoreMouseMoveUntilLButtonUp;
        /// <summary>
        /// Armed by WM_HELP in DropDownList style and consumed by the next ProcessMouseMove call,
        /// whatever button is pressed.
        /// </summary>
        private bool _testIgnoreMouseMove;
        private bool _bExecuteDefaultFindItem;
        /// <summary>
        /// True while SetBackColor is assigning BackColor, so OnBackColorChanged does not record
        /// those colors as the defaults.
        /// </summary>
        private bool _bChangingBackColor;
        /// <summary>
        /// These defaults are what SetBackColor returns to. Any BackColor assignment made from
        /// outside SetBackColor replaces the default for the current enabled state.
        /// </summary>
        private Color _enabledDefaultColor = SystemColors.Window;
        private Color _disabledDefaultColor = SystemColors.Control;

        /// <summary>
        /// The handler truncates text longer than TextBox.MaxLength. It is subscribed once, here,
        /// for the life of the control.
        /// </summary>
        public ComboBoxExt1() :
            base() {

            // This has to be added here, because if it's added in ProcessKey, then the key will never actually get there because
            // it'll be handled at the inheritor level somewhere where it can't be gained access to.
            this.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
        }



        [System.ComponentModel.Browsable(false)]
        public string SavedValue {
            get { return _sPreviousValue; }
            set {
                _sPreviousValue = value;
            }
        }

        /// <summary>
        /// Example: with no selection and DisplayMember unset (or equal to ValueMember), typing
        /// "XYZ" makes the value "XYZ". With DisplayMember "Name" and ValueMember "Id", the list's
        /// SelectedValue is returned instead. Without a list control the value is null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public object SelectedValue {
            get {
                if (this.ListControl != null) {
                    if (ListControl.SelectedIndex == -1) {
                        if (string.IsNullOrEmpty(ListControl.DisplayMember) || ListControl.DisplayMember == ListControl.ValueMember) {
                            return this.TextBox.Text;
                        }
                    }
                    return ListControl.SelectedValue;
                }
                else {
                    return null;
                }
            }
            // The matching item is chosen by ListControl.SelectedValue. With no match and separate
            // display and value members, SavedValue becomes empty. With no match and the same or
            // unset members, it becomes value.ToString(), or empty for null. With a match, it
            // becomes the list's text.
            set {
                // Attempt to find what is passed in.
                if (this.ListControl != null) {
                    int nPreviousIndex = this.ListControl.SelectedIndex;

                    ListControl.SelectedValue = value;
                    
                    if (ListControl.SelectedIndex == -1) {
                        if (string.IsNullOrEmpty(ListControl.DisplayMember) || ListControl.DisplayMember == ListControl.ValueMember) {
                            SavedValue = value != null ? value.ToString() : String.Empty;
                        }
                        else {
                            SavedValue = String.Empty;
                        }
                    }
                    else {
                        this.SavedValue = ListControl.Text;
                    }

                    // We want to raise the "update" when selected index actually changes but we want to raise the event on a form where it's just populated and now definitely has a zero.
                    if (nPreviousIndex != ListControl.SelectedIndex || ((this.DataBindings.Count == 0 && nPreviousIndex == 0))) {
                        // maintain the MRU done in OnSelectionChangeCommitted - have to do this anyway
                        // so that the bound MRU changed event doesn't get 
                        // raised from RestoreSavedValue();
                        this.LastCommittedText = this.Text;

                        // raise the update value stuff - don't want to call base.OnSelectionChangeCommitted(e) because it has unwanted consequences

                        this.OnSelectedValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the base event, so handlers attached through a ComboBoxBase reference do not
        /// receive it. It is raised only by OnSelectedValueChanged, from the SelectedValue setter
        /// and OnSelectionChangeCommitted.
        /// </summary>
        public new event EventHandler SelectedValueChanged;

        protected virtual void OnSelectedValueChanged() {
            if (SelectedValueChanged != null) {
                SelectedValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// CommitChanges runs before the base raises Validating, so Validating handlers see the
        /// committed state.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
            CommitChanges();
            base.OnValidating(e);
        }




        [System.ComponentModel.Browsable(false)]
        public bool AutoCompleteEnabled {
            get { return _bAutoCompleteEnabled; }
            set { _bAutoCompleteEnabled = value; }
        }


        [System.ComponentModel.Browsable(false)]
        public bool ExecuteDefaultFindItem {
            get { return _bExecuteDefaultFindItem; }
            set { _bExecuteDefaultFindItem = value; }
        }

        [System.ComponentModel.Description("If true, allows the user to blank out a DropDownList style combo")]
        public bool AllowNull {
            // DropDown style always reports true, whatever value was set. The stored flag only
            // matters for DropDownList.
            get { return _bAllowListBoxNull || this.DropDownStyle == ComboBoxStyle.DropDown; }
            set { _bAllowListBoxNull = value; }
        }

        [System.ComponentModel.Description("Enable/disable the use of color for invalid list values on drop list controls")]
        public bool UseColors {
            get { return _bUseColors; }
            set { _bUseColors = value; }
        }

        public void RestoreSavedValue() {
            RestoreSavedValue(false);
        }

        /// <summary>
        /// With restoreOnlyIfValid true, Text is blanked and then reassigned even when it already
        /// equals the saved value, and the back color is reapplied. Otherwise nothing happens
        /// unless Text differs. If Text does not read back as the saved value, TextBox.Text is
        /// written directly. The flag is cleared in finally, even if an assignment throws.
        /// </summary>
        public void RestoreSavedValue(bool restoreOnlyIfValid) {
            if (restoreOnlyIfValid) {
                try {
                    _bRestoringSavedValue = true;                    

                    string sTmpVal = this.SavedValue;

                    this.Text = String.Empty;
                    this.Text = sTmpVal;
                    SetBackColor();
                }
                finally {
                    _bRestoringSavedValue = false;
                }
            } else if (this.Text != this.SavedValue) {
                try {
                    _bRestoringSavedValue = true;

                    string sTmpVal = this.SavedValue;

                    this.Text = this.SavedValue;                    
                    if (this.Text != sTmpVal) {
                        this.TextBox.Text = sTmpVal;
                    }
                    SetBackColor();
                }
                finally {
                    _bRestoringSavedValue = false;
                }
            }
        }



        /// <summary>
        /// Not case-sensitive matching off: ignoreCase is false, nothing is selected, and start is
        /// -1. It goes through the FindItem override, so HandleFindItem subscribers can answer.
        /// </summary>
        public int FindItem(string strSearchText) {
            return this.FindItem(strSearchText, false, -1, false);
        }


        public string GetLastCommittedText() {
            return this.LastCommittedText;
        }

        public event FindItemEventHandler HandleFindItem;

        MethodInfo ProcessKeyEncapViolator {
            get {
                if (_refViolator == null) {
                    _refViolator = this.GetType().BaseType.BaseType.GetMethod("ProcessKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                }

                return _refViolator;
            }
        }

        /// <summary>
        /// In DropDownList style the text box is hidden only for the length of base.OnEnter and
        /// then put back to its earlier visibility. A DropDown combo inside a GridDataBoundGrid
        /// stays hidden afterwards.
        /// </summary>
        protected override void OnEnter(EventArgs e) {
            bool bMyTextBoxCurrentVisibility = false;
            bool bIsDropList = false;

            try {
                // Note : If we set the textbox visibility too many times, the control shows two copies of itself.
                if (this.DropDownStyle == ComboBoxStyle.DropDownList) {
                    bIsDropList = true;
                    bMyTextBoxCurrentVisibility = this.TextBox.Visible;
                    this.TextBox.Visible = false;
                } else if (this.DropDownStyle == ComboBoxStyle.DropDown && this.Parent is GridDataBoundGrid) {
                    // Let's hide it, so it doesn't show up in the grid.
                    this.TextBox.Visible = false;
                }

                base.OnEnter(e);
            }
            finally {
                if (bIsDropList) {
                    this.TextBox.Visible = bMyTextBoxCurrentVisibility;
                }
            }
        }

        /// <summary>
        /// For DropDownList, the control also counts as focused when the Win32 focus handle equals
        /// its own handle, not only when base.Focused says so. Other styles defer to the base.
        /// </summary>
        public override bool Focused {
            get {
                if (this.DropDownStyle == ComboBoxStyle.DropDownList) {
                    return this.Handle != IntPtr.Zero && (Sage.PInvoke.User32.GetFocus() == this.Handle || base.Focused);
                }
                else {
                    return base.Focused;
                }
            }
        }

        /// <summary>
        /// Runs once per attached popup control, so RestoreSavedValue follows any later binding
        /// context change on that popup.
        /// </summary>
        protected override void AttachPopupControl() {
            base.AttachPopupControl();
            PopupControl.BindingContextChanged += new EventHandler(PopupControl_BindingContextChanged);
        }


        /// <summary>
        /// A key reaches the base only if ProcessKey did not consume it. A read-only text box skips
        /// ProcessKey entirely.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (!this.TextBox.ReadOnly) {
                if (ProcessKey(keyData)) {
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }


        /// <summary>
        /// In DropDown style, once the text box is full and nothing is selected, printable
        /// characters are marked handled and dropped. Control characters such as backspace still
        /// reach the base.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (this.DropDownStyle == ComboBoxStyle.DropDown && this.TextBox.MaxLength != 0 && this.TextBox.Text.Length == this.TextBox.MaxLength && this.TextBox.SelectionLength == 0 && !Char.IsControl(e.KeyChar)) {
                if (Char.IsLetterOrDigit(e.KeyChar) || Char.IsPunctuation(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar) || Char.IsSymbol(e.KeyChar)) {
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Runs after the base, and only when the base left the key unhandled in DropDownList
        /// style. Ctrl+C, Ctrl+V and Ctrl+X are routed to this class's Copy, Paste and Cut. Any
        /// other key stays unhandled.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);

            if (!e.Handled && this.DropDownStyle == ComboBoxStyle.DropDownList) {
                Keys ePressedKey = e.KeyCode & Keys.KeyCode;
                bool bIsCtrl = (e.Modifiers & Keys.Control) != 0;

                bool bKeyHandled = false;

                switch (ePressedKey) {
                    case Keys.C:
                        if (bIsCtrl) {
                            this.Copy();
                            bKeyHandled = true;
                        }
                        break;
                    case Keys.V:
                        if (bIsCtrl) {
                            this.Paste();
                            bKeyHandled = true;
                        }
                        break;
                    case Keys.X:
                        if (bIsCtrl) {
                            this.Cut();
                            bKeyHandled = true;
                        }
                        break;
                }
                e.Handled = bKeyHandled;
            }
        }

        /// <summary>
        /// Switching to DropDownList installs the lazily built cut/copy/paste menu. Switching away
        /// sets ContextMenu to null, which also removes any menu assigned from outside.
        /// </summary>
        protected override void OnDropDownStyleChanged(EventArgs e) {
            base.OnDropDownStyleChanged(e);

            if (this.DropDownStyle == ComboBoxStyle.DropDownList) {
                this.ContextMenu = DropDownListContextMenu;
                // Redundancy here :
                this.TextBox.Visible = false;
            }
            else {
                this.ContextMenu = null;
                this.TextBox.Visible = true;
            }
        }

        /// <summary>
        /// RestoreSavedValue runs before _bHasShown is set, so on the first show IsTextValid still
        /// accepts whatever text is restored.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);

            // Minor sync issue fix here -
            if (this.Visible) {
                this.RestoreSavedValue();
                _bHasShown = true;
            }
        }

        /// <summary>
        /// Reapplies the color for the new state. DropDownList uses the disabled default when
        /// disabled and the enabled default or pink when enabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            SetBackColor();
        }


        /// <summary>
        /// SavedValue follows Text whenever the popup text disagrees with it or a delete key was
        /// just pressed. After a delete, SetPopupText is skipped, so no list search runs for the
        /// shortened text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (this.PopupControl != null) {
                if (this.GetPopupText() != this.Text || _bDeleteKeyPress) {
                    this.SavedValue = this.Text;
                    // return if it was a backspace, to avoid unnecessary findNode.
                    if (!_bDeleteKeyPress) {
                        // set the popup text 
                        this.SetPopupText(this.Text);
                    }
                    _bDeleteKeyPress = false;
                }
            }
        }

        /// <summary>
        /// Empty text, text set before the first show, and text set during a restore are accepted
        /// here. Anything else, and all calls in design mode or with null, go to the base check.
        /// </summary>
        protected override bool IsTextValid(string text) {
            if (!DesignMode && text != null) {
                if ((text.Length == 0) || (!_bHasShown) || _bRestoringSavedValue) {
                    return true;
                }
            }
            return base.IsTextValid(text);
        }

        /// <summary>
        /// MaxLength is raised by one around the base completion when the text is already full, and
        /// lowered again in finally. Example: MaxLength 10 with 10 characters runs the base with 11
        /// and then returns to 10.
        /// </summary>
        protected override void PerformTextAutoComplete(KeyPressEventArgs e) {

            if (this.AutoCompleteEnabled) {
                bool bResetTextMaxLength = false;
                // NOTE : Increased the max length by one since the pasting of text consumes an allowed "one more" character.
                if (this.MaxLength != 0 && this.Text.Length == this.MaxLength) {
                    this.MaxLength++;
                    bResetTextMaxLength = true;
                }
                try {
                    base.PerformTextAutoComplete(e);
                }
                finally {
                    if (bResetTextMaxLength) {
                        this.MaxLength--;
                    }
                }

                // If nothing is selected, a case-insensitive search is compared with a
                // case-sensitive one. When their results differ, the case-insensitive index is
                // selected. Example: typed "apple" against the item "Apple" could give 0 against
                // -1, and item 0 is selected.
                if (this.ListControl.SelectedIndex == -1 && this.SelectedValue != null) {
                    int nIndex = FindItem(this.SelectedValue.ToString(), false, -1, true);
                    if (nIndex != this.FindItem(this.SelectedValue.ToString(), false, -1, false)) {
                        this.ListControl.SelectedIndex = nIndex;
                        this.SavedValue = this.Text;
                    }
                }

                // If they have found a match, we will need to do some actions post-selection in a few cases...
                if (this._postAutoCompleteSelection.Length > 0) {
                    // Select the part of the text that was added through auto-complete
                    this.TextBox.SelectionStart = Math.Min(this._postAutoCompleteSelection.Length, this.TextBox.Text.Length);
                    // Example: a handler prefix "App" with text "Apple" gives SelectionStart 3 and
                    // SelectionLength 2, highlighting "le". Min and Max keep both values inside
                    // the text.
                    this.TextBox.SelectionLength = Math.Max(0,this.TextBox.Text.Length - this._postAutoCompleteSelection.Length);
                    
                    // We have done the action, now reset it for next time...
                    this._postAutoCompleteSelection = "";
                }
            }
        }

        /// <summary>
        /// HandleFindItem subscribers are asked first. If one sets FindHandled, its FindIndex is
        /// returned and the base search never runs. The search starts at the caller's index only
        /// when ExecuteDefaultFindItem is true; otherwise it passes -1.
        /// </summary>
        protected override int FindItem(string prefix, bool select, int start, bool ignoreCase) {
            if (HandleFindItem != null) {
                FindItemEventArgs findItemEventArgs = new FindItemEventArgs(prefix, select, start, ignoreCase);
                HandleFindItem(this, findItemEventArgs);

                if (findItemEventArgs.FindHandled) {
                    // If we found the item in the event handler, but the result was not exactly what we typed, then we are going to pipe in
                    // some text to the combobox's text box...
                    if (findItemEventArgs.FindIndex >= 0 && findItemEventArgs.Prefix != this.TextBox.Text) {
                        _postAutoCompleteSelection = findItemEventArgs.Prefix;
                    }


                    return findItemEventArgs.FindIndex;
                }
            }

            if (_bExecuteDefaultFindItem) {
                return base.FindItem(prefix, select, start, ignoreCase);
            }
            else {
                return base.FindItem(prefix, select, -1, ignoreCase);
            }
        }

        protected override void OnValidated(EventArgs e) {
            // Set before base.OnValidated, so Validated handlers already see the new SavedValue.
            this.SavedValue = this.Text;
            base.OnValidated(e);
        }

        /// <summary>
        /// Right-clicks never reach the base. Other buttons reach it only if Focus succeeds, so an
        /// unfocusable control does not open its popup.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {

            // allow just ONE popup to be displayed
            if (e.Button != MouseButtons.Right && this.Focus()) {
                base.OnMouseDown(e);
            }
        }

        protected override void ShowPopup() {
            // don't respond to mouse clicks if we are read only.
            if (!this.ReadOnly) {

                // did this to eliminate PopupContainer calling FindCombo with selectedvalue == null;
                // most probable error is there too, as it's trying to reset back to the null selection,
                // but can't so it fails.  move this back in if we find a better fix elsewhere
                base.ShowPopup();
                // Runs after the base has opened the popup, replacing whatever text the base left
                // with SavedValue and syncing the popup to it.
                this.Text = SavedValue;
                SetPopupText(this.Text);
            }
        }

        protected override void HidePopup() {
            // Records the text left after the popup closes, so a later restore returns to it.
            base.HidePopup();
            SavedValue = this.Text;
        }

        /// <summary>
        /// After the commit, the text is saved and the color updated. If the text is empty while an
        /// index is still selected, the selection is cleared when the index is past the list's end
        /// or its item's display text is non-empty. SelectedValueChanged always fires.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e) {
            base.OnSelectionChangeCommitted(e);
            this.SavedValue = this.Text;
            this.SetBackColor();

            if (String.IsNullOrEmpty(this.Text) && this.ListControl.SelectedIndex != -1 && this.GetListControlList() != null) {
                if (this.GetListControlList().Count > ListControl.SelectedIndex) {
                    if (this.Text != ListControl.GetItemText(this.GetListControlList()[ListControl.SelectedIndex])) {
                        ListControl.SelectedIndex = -1;
                    }
                }
                else {
                    ListControl.SelectedIndex = -1;
                }
            }

            this.OnSelectedValueChanged();
        }


        protected override void OnBackColorChanged(EventArgs e) {
            base.OnBackColorChanged(e);
            // Only outside changes update the defaults, and only the default for the current
            // enabled state, so SetBackColor's pink never becomes a default.
            if (!_bChangingBackColor) {
                if (this.Enabled) {
                    DefaultEnabledColor = this.BackColor;
                }
                else {
                    DefaultDisabledColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// These messages only set flags; every message, these included, still goes to
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            const int WM_HELP = 0x53;
            const int WM_LBUTTONUP = 0x0202;
            const int WM_MOUSEMOVE = 0x0200;

            switch (m.Msg) {
                case WM_HELP:
                    if (this.DropDownStyle == ComboBoxStyle.DropDownList) {
                        _testIgnoreMouseMove = true;
                    }
                    break;
                case WM_LBUTTONUP:
                    _ignoreMouseMoveUntilLButtonUp = false;
                    break;
                default:
                    break;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// The arming flag is cleared on the first mouse move after WM_HELP. Moves are ignored only
        /// if that move has the left button down, and then until WM_LBUTTONUP.
        /// </summary>
        protected override void ProcessMouseMove(MouseEventArgs e, bool fromTextBox) {

            if (_testIgnoreMouseMove) {
                _testIgnoreMouseMove = false;
                if (e.Button == MouseButtons.Left) {
                    _ignoreMouseMoveUntilLButtonUp = true;
                }
            }

            if (_ignoreMouseMoveUntilLButtonUp) {
                return;
            }

            base.ProcessMouseMove(e, fromTextBox);
        }
        /// <summary>
        /// With themes active on a DropDownList, the unthemed background is painted over the themed
        /// one inside a rectangle shrunk by twice the border size on each side. Example: a 1-pixel
        /// border and a 100-wide rect give an inner width of 96.
        /// </summary>
        protected override void DrawBorderAndBackground(Graphics g, Rectangle rect) {
            base.DrawBorderAndBackground(g, rect);

            if (Syncfusion.Windows.Forms.XPThemes.IsThemedOS && Syncfusion.Windows.Forms.XPThemes.IsThemeActive && 
                ((Syncfusion.Windows.Forms.IThemedControl)this).ThemesEnabled && this.DropDownStyle == ComboBoxStyle.DropDownList) {

                rect.Inflate(-(2 * SystemInformation.BorderSize.Width), -(2 * SystemInformation.BorderSize.Height));

                this.DrawUnThemedBackground(g, rect);
            }
        }

        /// <summary>
        /// Returns true when the key is consumed here. Enter with the popup open closes it and
        /// saves the text. Escape with the popup open restores SavedValue and cancels. The Alt,
        /// Back and Space combination toggles the popup. Back, Delete and Ctrl+X, and Enter or
        /// Escape with no popup, return false. Other keys go to the ancestor's ProcessKey when it
        /// was found.
        /// </summary>
        bool ProcessKey(Keys key) {
            // NOTE : This is a modification of ProcessKey, because we have to know when, for instance, the user pressed delete
            // which causes an oversight for the "previousval" restores.
            _bDeleteKeyPress = false; // Reset flag

            if (this.TextBox.ReadOnly) {
                return false;
            }

            switch (key) {
                case Keys.Enter:
                    if (PopupContainer.IsShowing()) {
                        PopupContainer.HidePopup(PopupCloseType.Done);
                        // maintain the MRU done in OnSelectionChangeCommitted - have to do this anyway
                        // so that the bound MRU changed event doesn't get 
                        // raised from RestoreSavedValue();
                        SavedValue = this.Text;
                        return true;
                    }
                    break;
                case Keys.Back:
                case Keys.Delete:
                case Keys.Control | Keys.X:
                    // Only Delete, only in DropDownList style, and only when AllowNull is true,
                    // blanks the text. Backspace and Ctrl+X never do.
                    if (key == Keys.Delete && System.Windows.Forms.ComboBoxStyle.DropDownList == this.DropDownStyle && this.AllowNull) {
                        this.Text = String.Empty;
                    }

                    // If it's a delete or backspace event from the keyboard that didn't result in "emptying it out", then we have to reset "NO CHANGES
                    // all is restored". Except when it was "just nothingness" with no change that we would explicitly test and catch by sneaking in here
                    // (any action resets the save state)
                    if (this.Text.Length > 0 || (SavedValue != this.Text)) {
                        _bDeleteKeyPress = true;
                    }
                    break;
                case Keys.Escape:
                    if (PopupContainer != null && PopupContainer.IsShowing()) {
                        this.RestoreSavedValue();
                        PopupContainer.HidePopup(PopupCloseType.Canceled);
                        return true;
                    }
                    break;
                case Keys.Alt | Keys.Back | Keys.Space:
                    if (PopupContainer.IsShowing()) {
                        PopupContainer.HidePopup(PopupCloseType.Done);
                    }
                    else {
                        ShowPopup();
                    }
                    return true;
                default:
                    if (ProcessKeyEncapViolator != null) {
                        object[] args = { key };
                        return (bool)ProcessKeyEncapViolator.Invoke(this, args);
                    }
                    break;
            }
            return false;
        }

        private Color DefaultEnabledColor {
            get { return _enabledDefaultColor; }
            set { _enabledDefaultColor = value; }
        }

        private Color DefaultDisabledColor {
            get { return _disabledDefaultColor; }
            set { _disabledDefaultColor = value; }
        }

 
        /// <summary>
        /// Applies only outside design mode, in DropDownList style, with UseColors on. Enabled text
        /// that matches no list item turns the control pink while the popup keeps the enabled
        /// default. Otherwise the stored default for the enabled state is used.
        /// </summary>
        private void SetBackColor() {
            // Combobox controls have an issue in design mode that should be looked at...
            if (!this.DesignMode && this.DropDownStyle == ComboBoxStyle.DropDownList && this.UseColors) {
                _bChangingBackColor = true;
                if (this.Enabled) {
                    if (this.ListControl != null && this.ListControl.SelectedIndex == -1 && this.TextBox.Text.Length > 0) {
                        this.BackColor = Color.LightPink;
                        this.PopupControl.BackColor = DefaultEnabledColor;
                    } else {
                        this.BackColor = DefaultEnabledColor;
                    }
                }
                else {
                    this.BackColor = DefaultDisabledColor;
                }
                _bChangingBackColor = false;
            }
        }
        #region Copy/Cut/Paste
        /// <summary>
        /// Copies the text first. The list selection and text are then cleared only while AllowNull
        /// holds and the control is editable, enabled and visible.
        /// </summary>
        public void Cut() {
            if (this.IsCutEnabled()) {
                Copy();

                if (this.AllowNull) {
                    if (!this.ReadOnly && this.Enabled && this.Visible) {
                        this.ListControl.SelectedIndex = -1;
                        this.Text = String.Empty;
                    }
                }
            }
        }


        // Note : This is usable as public in clabelexts because they do not allow the actual cutting of text out of the 
        // text box part, but syncfusion of course does (hence the extra protection on our own functions like this one).
        internal void Copy() {
            // Puts only the text box's text on the clipboard, as Unicode text, and only while the
            // control is visible.
            if (this.IsCopyEnabled()) {
                IDataObject foClipboardObject = new DataObject();
                foClipboardObject.SetData(DataFormats.UnicodeText, this.TextBox.Text);

                Clipboard.SetDataObject(foClipboardObject);
            }
        }

        public event PasteHandler Pasting;

        /// <summary>
        /// Unicode text is preferred over plain text, and the value is trimmed before Pasting
        /// handlers see it. Handlers can replace Text or set Handled to stop the paste. A result
        /// that trims to empty is applied only when AllowNull is true.
        /// </summary>
        public void Paste() {
            // The syncfusion implementation can be very unsafe :}
            if (this.IsPasteEnabled()) {
                IDataObject foClipboardObject = Clipboard.GetDataObject();
                string sPasteValue = null;

                if (foClipboardObject.GetDataPresent(DataFormats.UnicodeText)) {
                    sPasteValue = foClipboardObject.GetData(DataFormats.UnicodeText) as string;
                } else if (foClipboardObject.GetDataPresent(DataFormats.Text)) {
                    sPasteValue = foClipboardObject.GetData(DataFormats.Text) as string;
                }

                PasteEventArgs eePasted = new PasteEventArgs(sPasteValue.Trim()); // Don't paste whitespace.

                if (this.Pasting != null) {
                    this.Pasting(this, eePasted);
                }


                if (!eePasted.Handled) {
                    if (eePasted.Text.Length > 0) {
                        this.Text = eePasted.Text;
                    } else {
                        if (this.AllowNull) {
                            this.Text = eePasted.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Built once and reused. Its items' enabled states are refreshed each time it pops up, not
        /// here.
        /// </summary>
        private ContextMenu DropDownListContextMenu {
            get {
                if (_dropListContextMenu == null) {
                    _dropListContextMenu = new ContextMenu();
                    _dropListContextMenu.MenuItems.Add(new MenuItem("Cut", new System.EventHandler(OnCut)));
                    _dropListContextMenu.MenuItems.Add(new MenuItem("Copy", new System.EventHandler(OnCopy)));
                    _dropListContextMenu.MenuItems.Add(new MenuItem("Paste", new System.EventHandler(OnPaste)));
                    _dropListContextMenu.Popup += new EventHandler(DropListContextMenu_Popup);
                }

                return _dropListContextMenu;
            }
        }

        private void OnCopy(object sender, EventArgs e) {
            this.Copy();
        }

        private void OnCut(object sender, EventArgs e) {
            this.Cut();
        }

        private void OnPaste(object sender, EventArgs e) {
            this.Paste();
        }

        public bool IsCutEnabled() {
            // Requires AllowNull, so a DropDownList that forbids blanking never offers Cut.
            return this.Enabled && !this.ReadOnly && this.AllowNull && this.Visible;
        }

        internal bool IsCopyEnabled() {
            return this.Visible;
        }

        public bool IsPasteEnabled() {
            bool bIsPasteEnabled = false;
            // Paste is offered only when the control is enabled, editable and visible, and the
            // clipboard holds Unicode or plain text.
            if (this.Enabled && !this.ReadOnly && this.Visible) {
                IDataObject foClipboardObject = Clipboard.GetDataObject();
                if (foClipboardObject != null) {
                    if (foClipboardObject.GetDataPresent(DataFormats.UnicodeText) ||
                        foClipboardObject.GetDataPresent(DataFormats.Text)) {
                        bIsPasteEnabled = true;
                    }
                }
            }
            return bIsPasteEnabled;
        }

        /// <summary>
        /// Focuses the control, then enables each item by its menu text, so these labels must match
        /// the captions used when the menu is built.
        /// </summary>
        private void DropListContextMenu_Popup(object sender, EventArgs e) {
            this.Focus();

            foreach (MenuItem mnuitem in _dropListContextMenu.MenuItems) {
                switch (mnuitem.Text) {
                    case "Cut":
                        mnuitem.Enabled = this.IsCutEnabled();
                        break;
                    case "Copy":
                        mnuitem.Enabled = this.IsCopyEnabled();
                        break;
                    case "Paste":
                        mnuitem.Enabled = this.IsPasteEnabled();
                        break;
                }
            }
        }

        #endregion

        private void PopupControl_BindingContextChanged(object sender, EventArgs e) {
            this.RestoreSavedValue();
        }

        private void TextBox_TextChanged(object sender, EventArgs e) {
            // Example: with TextBox.MaxLength 5, text "abcdefg" becomes "abcde". The resulting
            // second TextChanged finds the text within the limit and stops.
            if (this.TextBox.MaxLength != 0 && this.Text.Length > this.TextBox.MaxLength) {
                this.Text = this.Text.Substring(0, this.TextBox.MaxLength);
            }
        }
    }

    /// <summary>
    /// FindHandled and FindIndex default to false and -1. A subscriber sets both, and may rewrite
    /// Prefix to report the full matched text. Select, Start and IgnoreCase only report the
    /// caller's arguments.
    /// </summary>
    public sealed class FindItemEventArgs : EventArgs {
        private bool _findHandled;
        private int _findIndex = -1;
        private string _prefix = "";
        private bool _select;
        private int _start = -1;
        private bool _ignoreCase;

        public FindItemEventArgs(string prefix, bool select, int start, bool ignoreCase) {
            _prefix = prefix;
            _select = select;
            _start = start;
            _ignoreCase = ignoreCase;
        }

        public bool FindHandled {
            get { return _findHandled; }
            set { _findHandled = value; }
        }

        public int FindIndex {
            get { return _findIndex; }
            set { _findIndex = value; }
        }

        public string Prefix {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public bool Select {
            get { return _select; }
        }

        public int Start {
            get { return _start; }
        }

        public bool IgnoreCase {
            get { return _ignoreCase; }
        }
    }

    /// <summary>
    /// Pasting handlers can rewrite Text or set Handled. Paste then applies Text only when Handled
    /// is still false.
    /// </summary>
    public class PasteEventArgs : EventArgs {
        private string _text;
        private bool _bHandled;
        public PasteEventArgs(string text) {
            _text = text;
        }
        public string Text {
            get { return _text; }
            set { _text = value; }
        }
        public bool Handled {
            get { return _bHandled; }
            set { _bHandled = value; }
        }
    }
}
