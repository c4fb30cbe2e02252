namespace Sage.Logging
{
    /// <summary>
    /// This class contains only static members.  Used to store the GUID representing
    /// each of the style sheets used to format details in different applications
    /// throughout the product.  This will ensure consistency.
    /// </summary>
    public static class LogDetailsStyleSheet
    {
        /// <summary>
        /// Returned as a bare GUID string without braces, for use as a DetailsStyleSheetId value.
        /// </summary>
        public static string AuditSetup
        {
            get { return "43D06FBD-B661-45CB-8015-58393A6DC23C"; }
        }
    }
}
