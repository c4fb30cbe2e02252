using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Sage.Windows.Forms.Controls
{
    /// <summary>
    /// default class used for data-binding a text box to a field
    /// that must not be blank
    /// </summary>
    /// <remarks>
    /// This class can be overriden if needed.
    /// </remarks>
    public class BindingNumber<T>
    {
        #region Properties
        /// <summary>
        /// Until set, MinValue and MaxValue hold default(T). For numeric T the allowed range is
        /// then 0 to 0.
        /// </summary>
        private T minValue;
        /// <summary>
        /// Gets a minimun number allowed in the text box.
        /// </summary>
        public T MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        private T maxValue;
        /// <summary>
        /// Gets a maximum number allowed in the textbox.
        /// </summary>
        public T MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        #endregion

        /// <summary>
        /// Blank out null-like field for presentation purposes.
        /// </summary>
        public void GenericFormat(Object sender, ConvertEventArgs e)
        {
            // Applies only when converting to display text.
            if (e.DesiredType != typeof(System.String)) return;

            //Display zero as blank
            int i = 0; 
            // Null, DBNull and any value whose text is "0" display blank. Int 0 and double 0.0
            // blank out, but decimal 0.00m ("0.00") does not.
            if(e.Value == null || 
                e.Value == System.DBNull.Value ||
                e.Value.ToString() == i.ToString())
            {
                e.Value = String.Empty;
            }
            else if(typeof(T) == typeof(System.Double))
            {
                // "n" uses the current culture's separators and two decimals, so 1234.5 shows as
                // "1,234.50" in en-US. The cast requires e.Value to be a boxed double.
                e.Value = ((System.Double)e.Value).ToString("n");
            }
            else
            {
                e.Value = ((T)e.Value).ToString();
            }
        }

        /// <summary>
        /// Blank out null-like field for data binding purposes.
        /// </summary>
        public void GenericParse(Object sender, ConvertEventArgs e)
        {
            // Applies only when converting back to the field's type T.
            if (e.DesiredType != typeof(T)) return;

            if (String.IsNullOrEmpty(e.Value.ToString()))
            {
                // Blank text becomes 0 for double and DBNull for other types. A blanked double
                // zero therefore round-trips to 0.
                if (typeof(T) == typeof(System.Double))
                    e.Value = (System.Double)(0);
                else
                    e.Value = System.DBNull.Value;
            }
            else
            {
                // Parsed with the current culture, matching the culture used by Format.
                e.Value = (T)System.Convert.ChangeType(e.Value.ToString(), typeof(T));
            }
        }

        /// <summary>
        /// Validates that a numeric string is between the specified
        /// minimum and maximum values.
        /// </summary>
        public void GenericMinMaxValidating(Object sender, CancelEventArgs e)
        {
            // Empty text passes. Text that fails to convert, or falls outside the inclusive
            // bounds, cancels validation. With Min 1 and Max 10, "10" passes while "11" and "abc"
            // cancel.
            String positiveInteger = String.Empty;
            TextBox textBox = sender as TextBox;
            if(textBox != null)
            {
                positiveInteger = textBox.Text;
                if(String.IsNullOrEmpty(positiveInteger) == false)
                {
                    try
                    {
                        T v = (T)System.Convert.ChangeType(positiveInteger.ToString(), typeof(T));

                        int nMinCompare = System.Collections.Generic.Comparer<T>.Default.Compare(v, this.minValue);
                        int nMaxCompare = System.Collections.Generic.Comparer<T>.Default.Compare(v, this.maxValue);

                        if(nMinCompare < 0 || nMaxCompare > 0)
                        {
                            e.Cancel = true;
                        }
                    }
                    catch (System.Exception)
                    {
                        e.Cancel = true;
                    }
                }

                // Selecting the whole text lets the user retype it after a rejection.
                if(e.Cancel)
                {
                    textBox.SelectionStart = 0;
                    textBox.SelectionLength = positiveInteger.Length;
                }
            }
        }

        /// <summary>
        /// Validates that a numeric string is a valid numeric value.    
        /// </summary>
        public void GenericValidating( Object sender, CancelEventArgs e )
        {
            // Checks convertibility to T only; no range is applied.
            String positiveInteger = String.Empty;
            TextBox textBox = sender as TextBox;
            if(textBox != null)
            {
                positiveInteger = textBox.Text;
                if(String.IsNullOrEmpty(positiveInteger) == false)
                {
                    try
                    {
                        T v = (T)System.Convert.ChangeType(positiveInteger.ToString(), typeof(T));
                    }
                    catch(System.Exception)
                    {
                        e.Cancel = true;

                        textBox.SelectionStart = 0;
                        textBox.SelectionLength = positiveInteger.Length;
                    }
                }
            }
        }
    }
}
