/*
 * Declares the handler signature for events carrying PasteEventArgs.
 */
namespace Sage.Windows.Forms.SyncfusionExtensions
{
    public delegate void PasteHandler(object sender, PasteEventArgs e);
}
