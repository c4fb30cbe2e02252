/*
 * Provides a Syncfusion multi-column combo box and its drop-down button whose search,
 * auto-complete and pop-up behavior can be taken over by list providers. FindItem hands each
 * search to a HandleFindItem subscriber first, and when that subscriber returns a different prefix
 * it stores the matched item's text, which PerformTextAutoComplete then writes into the TextBox
 * after the base auto-complete runs. The nested drop-down button draws a picklist icon, and in
 * Picklist style ShowPopup builds a picklist component instead of opening the normal list.
 */
using System;
using System.Collections.Generic;
using Sage.AOF;
using Sage.Business.AOF;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    public class ListProviderCombo : MultiColumnComboBox
    {
        /// <summary>
        /// The three _postAutoComplete fields are filled by FindItem and used once by
        /// PerformTextAutoComplete, which clears the selection string so they are not applied
        /// again.
        /// </summary>
        private int _postAutoCompleteInputTextIndex;
        private string _postAutoCompleteText = "";
        private string _postAutoCompleteSelection = "";

        private ListProviderStyle _providerStyle;

        private string _listProviderViewName = "";

        private string _picklistComponentName = "";

        private ListProviderDropDownButton _dropDownButton;

        public ListProviderCombo()
            : base()
        {
        }

        [Browsable(true)]
        [Description("Passed to the ListProvider factory to provide configurability")]
        [Category("List Provider")]
        public string ListProviderViewName
        {
            get { return _listProviderViewName; }
            set { _listProviderViewName = value; }
        }

        /// <summary>
        /// The setter writes through to _dropDownButton, so it needs CreateDropDownButton to have
        /// run first; otherwise the button field is still null.
        /// </summary>
        public ListProviderStyle ProviderStyle
        {
            get { return _providerStyle; }
            set
            {
                _providerStyle = value;
                _dropDownButton.ProviderStyle = value;
            }
        }

        public string PicklistComponentName
        {
            get { return _picklistComponentName; }
            set { _picklistComponentName = value; }
        }

        /// <summary>
        /// Public shortcut to the protected search: no selection, search from the start,
        /// case-sensitive.
        /// </summary>
        public int FindItem(string strSearchText)
        {
            return FindItem(strSearchText, false, -1, false);
        }

        public override int SelectedIndex
        {
            get
            {
                int iIndex = base.SelectedIndex;
                if (iIndex >= 0)
                {
                    // if index is set, but the underlying Items is actually empty
                    // then make the SelectedIndex = -1; This prevents
                    // us from getting crazy indexes on the returned IOAFEntity
                    if (this.Items.Count == 0)
                    {
                        iIndex = -1;
                    }   
                }

                return iIndex;
            }
        }      

        public event FindItemEventHandler HandleFindItem;

        protected override ListControl CreateListControl()
        {
            return new ListProviderGridListBox();
        }

        /// <summary>
        /// A bound list is left unsorted so its items keep the order the data source supplies.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (this.DataSource != null)
            {
                this.Sorted = false;
            }
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// A subscriber that sets FindHandled decides the result on its own. If it does not, the
        /// base search runs from -1 instead of the given start. With no subscriber, the base search
        /// runs with the arguments unchanged.
        /// </summary>
        protected override int FindItem(string prefix, bool select, int start, bool ignoreCase)
        {
            if (HandleFindItem != null)
            {
                FindItemEventArgs args = new FindItemEventArgs(prefix, select, start, ignoreCase);
                HandleFindItem(this, args);
                if (args.FindHandled)
                {
                    // When the subscriber matched an item under a changed prefix, the item text,
                    // the new prefix and that prefix's length are saved for
                    // PerformTextAutoComplete. The base class's non-public search text field is
                    // then set by reflection, if it exists, so its later searches use the new
                    // prefix.
                    if (args.FindIndex >= 0 && args.Prefix != prefix)
                    {
                        _postAutoCompleteText = GetPopupControlItemText(args.FindIndex);
                        _postAutoCompleteSelection = args.Prefix;
                        _postAutoCompleteInputTextIndex = args.Prefix.Length;

                        FieldInfo fi = typeof(ComboDropDown).GetField("m_strTextToSearch", BindingFlags.Instance|BindingFlags.NonPublic);
                        if (fi!= null)
                        {
                            fi.SetValue(this, args.Prefix);
                        }
                    }
                    return args.FindIndex;
                }
            }
            else
            {
                return base.FindItem(prefix, select, start, ignoreCase);
            }
            return base.FindItem(prefix, select, -1, ignoreCase);    
        }

        /// <summary>
        /// The base call sees MaxLength raised by one, and the limit is put back right after it.
        /// </summary>
        protected override void PerformTextAutoComplete(KeyPressEventArgs e)
        {
            if (AutoComplete)
            {
                //
                // do the auto-complete, let the base class set our SelectedIndex which is 
                // what we really want, the underlying Text value might need fixing later.
                //
                // MaxLength 0 means no limit, so it gets no extra character.
                int nExtraLength = (MaxLength != 0) ? 1 : 0;
                MaxLength += nExtraLength;
                base.PerformTextAutoComplete(e);
                MaxLength -= nExtraLength;

                // Only runs when FindItem has just recorded a replacement prefix. For example,
                // with prefix "ab" and item text "abcde", the TextBox shows "abcde" with
                // characters 2 to 4 selected, so the next keystroke replaces the completed tail.
                if (_postAutoCompleteSelection.Length > 0)
                {
                    TextBox.Text = _postAutoCompleteText;
                    TextBox.SelectionStart = Math.Min(_postAutoCompleteSelection.Length, TextBox.Text.Length);
                    TextBox.SelectionLength = Math.Max(0, TextBox.Text.Length -_postAutoCompleteSelection.Length);

                    // The base class's non-public input position is set by reflection to the
                    // prefix length, so typing continues right after the prefix.
                    FieldInfo fi = typeof(ComboDropDown).GetField("inputTextIndex", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fi != null)
                    {
                        fi.SetValue(this, _postAutoCompleteInputTextIndex);
                    }
                    // reset to prevent weird TextBox behavior
                    _postAutoCompleteSelection = "";
                }
            }
        }

        protected override DropDownButton CreateDropDownButton()
        {
            // The combo's Right value is read once here, so the button keeps that position even if
            // the control moves later.
            _dropDownButton = new ListProviderDropDownButton(this, _providerStyle, this.Right);

            return _dropDownButton;
        }

        /// <summary>
        /// In Picklist style the normal list popup is never opened. A component is created from
        /// PicklistComponentName and its GetItems is called instead, and the cast fails if that
        /// component is not an IPicklist.
        /// </summary>
        protected override void ShowPopup()
        {
            if (_providerStyle == ListProviderStyle.Picklist)
            {
                IPicklist list = (IPicklist)SageEntityService.CreateComponentFromName(PicklistComponentName);
                
                list.GetItems();
                return;
            }

            base.ShowPopup();
        }

        #region ListProviderDropDownButton
        /// <summary>
        /// Drop-down button that, in Picklist style, paints an icon over the standard button at a
        /// fixed offset from the combo's right edge.
        /// </summary>
        class ListProviderDropDownButton : DropDownButton
        {
            const int HorizontalOffset = 43;
            const int VerticalOffset = 4;
            private ListProviderStyle _providerStyle;
            private int _right;
            private Image _img;

            public ListProviderDropDownButton(ListProviderCombo c, ListProviderStyle style, int right)
                : base(c)
            {
                _providerStyle = style;
                _right = right;
            }

            public override void OnPaint(Graphics g)
            {
 	            base.OnPaint(g);
                
                if (_providerStyle == ListProviderStyle.Picklist)
                {
                    // draw the picklist image
                    g.DrawImage(PickListImage, new Point(_right + HorizontalOffset, VerticalOffset));
                }
            }

            public ListProviderStyle ProviderStyle 
            {
                set { _providerStyle = value; }
                get { return _providerStyle; }
            }

            /// <summary>
            /// Loaded on first use and cached, and it stays null while the embedded resource cannot
            /// be found.
            /// </summary>
            private Image PickListImage
            {
                get
                {
                    if (_img == null)
                    {
                        //load the resource
                        _img = _LoadImage("Sage.Windows.Forms.SyncfusionExtensions.Resources.Binoculars.ico");
                    }

                    return _img;
                }
            }  

            /// <summary>
            /// Reads an embedded resource from this assembly and returns null when the stream is
            /// missing.
            /// </summary>
            private static Image _LoadImage(string resourceName)
            {
                Image img = null;

                Assembly assembly = Assembly.GetExecutingAssembly();

                if (assembly != null)
                {
                    System.IO.Stream resourceLocation = assembly.GetManifestResourceStream(resourceName);
                    if (resourceLocation != null)
                    {
                        img = Image.FromStream(resourceLocation);
                    }
                }

                return img;
            }
        }
        #endregion
    }
}
