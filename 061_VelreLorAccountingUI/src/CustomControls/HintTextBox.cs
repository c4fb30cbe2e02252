/*
 * A text box that carries a hint string, a hint brush and a HasText flag as dependency properties,
 * so a style or template can bind to them and show the hint only while the box is empty. HasText
 * is recomputed after every text change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelreLor.AccountingUI.CustomControls
{
    public class HintTextBox : TextBox
    {
        #region HintText

        public static readonly DependencyProperty HintTextProperty =
            DependencyProperty.Register("HintText", typeof(String), typeof(HintTextBox));

        public String HintText
        {
            get { return (String)GetValue(HintTextProperty); }
            set { SetValue(HintTextProperty, value); }
        }

        #endregion

        #region HintTextColor

        public static readonly DependencyProperty HintTextColorProperty =
            DependencyProperty.Register("HintTextColor", typeof(Brush), typeof(HintTextBox));

        public Brush HintTextColor
        {
            get { return (Brush)GetValue(HintTextColorProperty); }
            set { SetValue(HintTextColorProperty, value); }
        }

        #endregion

        #region HasText

        public static readonly DependencyProperty HasTextProperty =
            DependencyProperty.Register("HasText", typeof(Boolean), typeof(HintTextBox), new PropertyMetadata());

        public Boolean HasText
        {
            get { return (Boolean)GetValue(HasTextProperty); }
            set { SetValue(HasTextProperty, value); }
        }

        #endregion

        /// <summary>
        /// Overriding the default style key makes the control use a style keyed to HintTextBox
        /// rather than the plain TextBox style, so the hint visuals must come from that style.
        /// </summary>
        static HintTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HintTextBox), new FrameworkPropertyMetadata(typeof(HintTextBox)));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Any non-empty text, even whitespace alone, sets HasText to true.
            HasText = Text.Length == 0 ? false : true;
        }
    }
}
