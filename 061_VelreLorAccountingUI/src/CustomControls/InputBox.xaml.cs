using System;
using System.Windows;

namespace VelreLor.AccountingUI.CustomControls
{
    /// <summary>
    /// Popup Dialog with field for user to enter a string.
    /// </summary>
    public partial class InputBox : Window
    {
        private Func<string, Tuple<bool, string, string>> validator;

        /// <summary>
        /// Popup Dialog with field for user to enter a string.
        /// </summary>
        /// <param name="title">Title bar for dialog. May be null.</param>
        /// <param name="defaultValue">Value to have in the text field. May be null.</param>
        /// <param name="maxLength">Maximum number of characters to allow in the text field. If set to 0 then I don't place any limit on the number of characters</param>
        /// <param name="validator">Delegate to a method used to validate the input field. Takes a string in, and returns a tuple containing a 'success' boolean 
        /// where failure results in an error box being displayed, an error messages and a corresponding messages box title</param>
        public InputBox(string title, string defaultValue, int maxLength, Func<string, Tuple<bool, string, string>> validator) : this(title, defaultValue, maxLength)
        { 
            // Only this overload demands a validator; the three-argument constructor leaves it
            // null, and OK then accepts anything.
            if (validator == null)
                throw new ArgumentNullException("validator");

            this.validator = validator;
        }

        /// <summary>
        /// Popup Dialog with field for user to enter a string.
        /// </summary>
        /// <param name="title">Title bar for dialog. May be null.</param>
        /// <param name="defaultValue">Value to have in the text field. May be null.</param>
        /// <param name="maxLength">Maximum number of characters to allow in the text field. It being zero means unlimited.</param>
        public InputBox(string title, string defaultValue, int maxLength) 
        {
            // maxLength == 0 means there is no limit
            if (maxLength < 0 || maxLength > Int16.MaxValue)
                throw new ArgumentOutOfRangeException("maxLength");

            InitializeComponent();

            if (!string.IsNullOrEmpty(title))
                Title = title;

            // This is set after InitializeComponent because txtValue does not exist before it; a
            // default longer than MaxLength is still kept, since MaxLength only limits typing.
            txtValue.MaxLength = maxLength;
            txtValue.Text = defaultValue ?? string.Empty;
        }

        /// <summary>
        /// The value entered by the user (with leading and trailing whitespace trimmed) upon closing the dialog.
        /// If the user clicks Cancel or closes with other means besides clicking OK, this value has no meaning.
        /// </summary>
        public string Value
        {
            get { return txtValue.Text.Trim(); }
        }

        /// <summary>
        /// Text for the prompt label.
        /// </summary>
        public string Label
        {
            get { return lblValue.Text; }
            set { lblValue.Text = value; }
        }

        private void OnOKClick(object sender, RoutedEventArgs e)
        {
            if (validator != null)
            {
                // The validator gets the trimmed text, so "  ab " is checked as "ab".
                Tuple<bool, string, string> result = validator(this.Value);

                // On failure the dialog stays open with the text selected, so the user can retype
                // it straight away.
                if (!result.Item1)
                {
                    MessageBox.Show(result.Item2, result.Item3, MessageBoxButton.OK, MessageBoxImage.Error);
                    txtValue.SelectAll();
                    txtValue.Focus();

                    return;
                }
            }

            // Setting DialogResult already closes a modal dialog, so Close() matters only when the
            // window was shown modelessly.
            DialogResult = true;
            Close();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            txtValue.Focus();
        }
    }
}
