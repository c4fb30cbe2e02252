/*
 * A text box with hint text, a hint brush and a HasText flag, plus an icon border and a button
 * taken from its template. A left mouse press on the icon border and a click on the button both
 * raise the same bubbling IconClick routed event. HasText follows the text on each change. The
 * default style is keyed to this type, and the template parts are hooked up each time the template
 * is applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace VelreLor.AccountingUI.CustomControls
{
    public class HintTextBoxWithIcon : TextBox
    {
        #region HintText

        public static readonly DependencyProperty HintTextProperty =
            DependencyProperty.Register("HintText", typeof(String), typeof(HintTextBoxWithIcon));

        public String HintText
        {
            get { return (String)GetValue(HintTextProperty); }
            set { SetValue(HintTextProperty, value); }
        }

        #endregion

        #region HintTextColor

        public static readonly DependencyProperty HintTextColorProperty =
            DependencyProperty.Register("HintTextColor", typeof(Brush), typeof(HintTextBoxWithIcon));

        public Brush HintTextColor
        {
            get { return (Brush)GetValue(HintTextColorProperty); }
            set { SetValue(HintTextColorProperty, value); }
        }

        #endregion

        #region HasText

        public static readonly DependencyProperty HasTextProperty =
            DependencyProperty.Register("HasText", typeof(Boolean), typeof(HintTextBoxWithIcon), new PropertyMetadata());

        public Boolean HasText
        {
            get { return (Boolean)GetValue(HasTextProperty); }
            set { SetValue(HasTextProperty, value); }
        }

        #endregion

        #region ButtonStyle

        /// <summary>
        /// The default is one empty Style object in the property metadata, shared by every instance
        /// that does not set ButtonStyle.
        /// </summary>
        public static readonly DependencyProperty ButtonStyleProperty =
            DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(HintTextBoxWithIcon), new UIPropertyMetadata(new Style()));

        public Style ButtonStyle
        {
            get { return (Style)GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }

        #endregion

        static HintTextBoxWithIcon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HintTextBoxWithIcon), new FrameworkPropertyMetadata(typeof(HintTextBoxWithIcon)));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            HasText = Text.Length == 0 ? false : true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Both template parts are optional: if the template has no element with that name, or
            // it is of another type, the cast yields null and that source of IconClick is not
            // wired.
            Border partIconBorder = GetTemplateChild("PART_IconBorder") as Border;
            if (partIconBorder != null)
            {
                partIconBorder.MouseLeftButtonDown += IconBorder_MouseLeftButtonDown;
            }

            Button partButton = GetTemplateChild("PART_Button") as Button;
            if (partButton != null)
            {
                partButton.Click += bt_Click;
            }
        }

        private void bt_Click(object sender, RoutedEventArgs e)
        {
            RaiseIconClickEvent();
        }

        private void IconBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseIconClickEvent();
        }

        /// <summary>
        /// Both the button and the icon border end up here, so an IconClick handler cannot tell
        /// which one was used.
        /// </summary>
        private void RaiseIconClickEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(IconClickEvent);
            RaiseEvent(newEventArgs);
        }

        #region Events

        /// <summary>
        /// Bubble routing lets a parent element catch IconClick from any of these boxes inside it.
        /// </summary>
        public static readonly RoutedEvent IconClickEvent =
            EventManager.RegisterRoutedEvent("IconClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(HintTextBoxWithIcon));

        public event RoutedEventHandler IconClick
        {
            add { AddHandler(IconClickEvent, value); }
            remove { RemoveHandler(IconClickEvent, value); }
        }

        #endregion
    }
}
