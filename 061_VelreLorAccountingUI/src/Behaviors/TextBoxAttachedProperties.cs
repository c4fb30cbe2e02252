/*
 * Registers an attached bool property, default false, whose change callback adds or removes a
 * TextBoxSelectAllOnFocusBehavior in the target's behavior collection. Setting it true on a
 * TextBox attaches one behavior instance, and setting it false removes it; on any other element
 * the value is stored but no behavior is attached.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace VelreLor.AccountingUI.Behaviors
{
    /// <summary>
    /// Textbox Attacched Property
    /// </summary>
    public static class TextBoxAttachedProperties
    {
        /// <summary>
        /// AttachProperty for SelectAllOnFocus
        /// </summary>
        public static readonly DependencyProperty SelectAllOnFocusProperty =
            DependencyProperty.RegisterAttached("SelectAllOnFocus", typeof(bool), typeof(TextBoxAttachedProperties), new UIPropertyMetadata(false, new PropertyChangedCallback(OnPropertySelectAllOnFocusChanged)));

        /// <summary>
        /// Get Select All On Focus 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool GetSelectAllOnFocus(DependencyObject obj)
        {
            // The cast cannot fail because the property is registered as bool, and objects never
            // set read the metadata default of false.
            return (bool)obj.GetValue(SelectAllOnFocusProperty);
        }

        /// <summary>
        /// Set Select AllOn Focus 
        /// </summary>
        /// <param name="obj">Property object</param>
        /// <param name="value">value</param>
        public static void SetSelectAllOnFocus(DependencyObject obj, bool value)
        {
            obj.SetValue(SelectAllOnFocusProperty, value);
        }

        private static void OnPropertySelectAllOnFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBox textBox = d as TextBox;

            if (textBox != null)
            {
                // Reads the value back through the getter, which yields the same value as
                // e.NewValue at this point.
                bool newValue = GetSelectAllOnFocus(d);

                BehaviorCollection behaviors = Interaction.GetBehaviors(d);
                // SingleOrDefault throws if more than one such behavior is present; this callback
                // only adds one when none is found.
                Behavior existing = behaviors.SingleOrDefault(x => x is TextBoxSelectAllOnFocusBehavior);

                // Only two of the four cases act: remove when one exists and the flag turns off,
                // add when none exists and it turns on, so repeated sets of the same value change
                // nothing.
                if (existing != null && !newValue)
                {
                    behaviors.Remove(existing);
                }
                else if (existing == null && newValue)
                {
                    existing = new TextBoxSelectAllOnFocusBehavior();
                    behaviors.Add(existing);
                }
            }
        }
    }
}
