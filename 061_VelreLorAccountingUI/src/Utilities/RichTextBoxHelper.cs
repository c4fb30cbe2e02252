/*
 * Adds a DocumentRtf attached property to RichTextBox so RTF text can be bound to it. Setting the
 * property parses the string into a new FlowDocument and replaces the box's document. Edits in the
 * box are not written back to the property.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace VelreLor.AccountingUI.Utilities
{
    public class RichTextBoxHelper : DependencyObject
    {
        public static readonly DependencyProperty DocumentRtfProperty = DependencyProperty.RegisterAttached(
            "DocumentRtf", typeof(string), typeof(RichTextBoxHelper),
            new FrameworkPropertyMetadata(OnDocumentRtfPropertyChanged));

        public static string GetDocumentRtf(DependencyObject obj)
        {
            // A null target gives an empty string instead of throwing.
            return (obj == null) ? string.Empty : (string)obj.GetValue(DocumentRtfProperty);
        }

        public static void SetDocumentRtf(DependencyObject obj, string value)
        {
            if (obj != null) obj.SetValue(DocumentRtfProperty, value);
        }

        /// <summary>
        /// Runs on every value change. Any target that is not a RichTextBox is ignored.
        /// </summary>
        private static void OnDocumentRtfPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var rtb = o as RichTextBox;
            if (rtb == null)
                return;

            var rtfString = GetDocumentRtf(rtb);
            var document = new FlowDocument();
            // A null or empty string skips loading, so the box gets a blank document.
            if(!string.IsNullOrEmpty(rtfString))
            { 
                var range = new TextRange(document.ContentStart, document.ContentEnd);
                // The string is encoded as UTF-8 bytes so TextRange.Load can read it as an RTF
                // stream.
                using (var rtfMemoryStream = new MemoryStream(Encoding.UTF8.GetBytes(rtfString)))
                    range.Load(rtfMemoryStream, DataFormats.Rtf);
            }
            rtb.Document = document;
        }
    }
}
