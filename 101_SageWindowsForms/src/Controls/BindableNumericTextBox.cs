using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Sage.Windows.Forms.Controls
{
	/// <summary>
	/// Text box that accepts numeric input.
	/// </summary>
	public class BindableNumericTextBox: TextBox
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// The separators and sign come from the culture current at construction, and later culture
		/// changes are not seen.
		/// </summary>
		public BindableNumericTextBox()
		{
			//
			// Required for Win Form Designer support
			//

            System.Globalization.NumberFormatInfo nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            decimalSeparator = nfi.NumberDecimalSeparator;
            groupSeparator   = nfi.NumberGroupSeparator;
            negativeSign     = nfi.NegativeSign;

            // The colour in effect at construction becomes the colour restored for non-negative
            // text.
            PositiveColor = this.ForeColor;

            InitializeComponent();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

        #region Properties
        private bool allowSpace;
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }

        private bool allowNegative;
        public bool AllowNegative
        {
            get { return allowNegative; }
            set { allowNegative = value; }
        }

        private bool allowGroupSeparator;
        public bool AllowGroupSeparator
        {
            get { return allowGroupSeparator; }
            set { allowGroupSeparator = value; }
        }

        private bool allowDecimalSeparator;
        public bool AllowDecimal
        {
            get { return allowDecimalSeparator; }
            set { allowDecimalSeparator = value; }
        }

        private Color _negativeColor = Color.Red;
        public Color NegativeColor
        {
            get { return _negativeColor; }
            set { _negativeColor = value; }
        }

        private Color _positiveColor;
        public Color PositiveColor
        {
            get { return _positiveColor; }
            set { _positiveColor = value; }
        }

        /// <summary>
        /// The setter hides TextBox.Text, so it recolours only when called through this type. A
        /// sign anywhere in the text selects NegativeColor.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;

                if (base.Text.IndexOf(negativeSign) < 0)
                {
                    ForeColor = PositiveColor;
                }
                else
                {
                    ForeColor = NegativeColor;
                }
            }
        }
        #endregion

        /// <summary>
        /// Recolouring after each key release covers edits that bypass the new Text setter, such as
        /// typing.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (Text.IndexOf(negativeSign) < 0)
            {
                ForeColor = PositiveColor;
            }
            else
            {
                ForeColor = NegativeColor;
            }
        }
        
        #region Private Members

        private string decimalSeparator;
        private string groupSeparator;
        private string negativeSign;
        
        #endregion

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
       

            // Cultures using a no-break space as group separator get it mapped to an ordinary
            // space, so the space key matches.
            if (groupSeparator == '\u00A0'.ToString()) // Nonbreaking space of European
                groupSeparator = " "; // Normal space


            string keyString = e.KeyChar.ToString();

            // when you type a Number, we must accept it
            if (Char.IsDigit(e.KeyChar))
                return; // result is FALSE; user must penetrate this character


            // when you type the two kind of separators, decimal and thousands
            if (allowDecimalSeparator && keyString.Equals(decimalSeparator))
                return; // result is FALSE; user must penetrate this character

            if (allowGroupSeparator && keyString.Equals(groupSeparator))
                return; // result is FALSE; user must penetrate this character

            // when you type a negative symbol
            if (allowNegative && keyString.Equals(negativeSign))
            {
                if (Text.IndexOf(negativeSign) < 0)
                {
                    // does not exists a negative symbol into textbox
                    // put it into the textbox
                    int tmpSelStart = SelectionStart;
                    Text = negativeSign + Text;

                    SelectionStart = tmpSelStart + 1;
                }
                else
                {
                    // exists a negative symbol into textbox
                    // remove it from the textbox
                    int tmpSelStart = SelectionStart;
                    Text = Text.Replace(negativeSign, "");

                    if (tmpSelStart > 0)
                        SelectionStart = tmpSelStart - 1;
                }

                // Marked handled so the typed sign is not inserted a second time.
                e.Handled = true; // result is TRUE; nothing happens, just in case..
                return;
            }

            // recognize a backspace
            if (e.KeyChar == 8)
                return; // result is FALSE; user must penetrate this character

            // when you type a space

            // if you want to allow a space string, you must enable this
            if (allowSpace && e.KeyChar == ' ') // special space
            {
                return; // result is FALSE; user must penetrate this character
            }


            // Every other character, including other control characters, is suppressed.
            e.Handled = true; // result is TRUE; nothing happens
        }
	}
}
