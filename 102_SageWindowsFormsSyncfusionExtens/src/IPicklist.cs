using Sage.AOF;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    public delegate void FindItemEventHandler(object sender, FindItemEventArgs e);
    
    public static class PicklistConstants
    {
        /// <summary>
        /// The values are bit flags, so 0x03 asks for both. Without [Flags], a combined value
        /// prints as a bare number.
        /// </summary>
        public enum Options
        {
            SingleSelectionMode = 0x01,
            ShowQuantityAndUOM = 0x02
        };
    } 

    /// <summary>
    /// This interface can be used to standardize the way Picklists are displayed.
    /// </summary>
    public interface IPicklist
    {
        bool GetItems(PicklistConstants.Options options);
        bool GetItems();
        TaskSession TaskSession { get; set; }

    }
}
