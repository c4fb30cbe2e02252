/*
 * Selects all text in a TextBox when it gains focus, including focus gained by a mouse click.
 * Attaching subscribes to GotFocus and PreviewMouseLeftButtonDown, and detaching unsubscribes
 * both.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace VelreLor.AccountingUI.Behaviors
{
    /// <summary>
    /// Text Box Select All On Focus Behavior
    /// </summary>
    public class TextBoxSelectAllOnFocusBehavior : Behavior<TextBox>
    {
        /// <summary>
        /// Override onAttached
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.GotFocus += OnGotFocus;
            AssociatedObject.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
        }

        /// <summary>
        /// Override onDetaching
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.GotFocus -= OnGotFocus;
            AssociatedObject.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
        }

        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            // On a click into an unfocused box, Focus raises GotFocus, which selects all; marking
            // the event handled then keeps the normal mouse-down handling from placing the caret
            // and undoing that selection. Clicks in an already focused box pass through, so the
            // caret can still be placed.
            if (textBox != null && !textBox.IsKeyboardFocusWithin)
            {
                textBox.Focus();
                e.Handled = true;
            }
        }
    }
}
