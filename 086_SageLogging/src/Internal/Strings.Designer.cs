namespace Sage.Logging.Internal
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc. (Strings.resx).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Strings
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Strings()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Sage.Logging.Internal.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CreatedOnColumnCaption
        {
            get { return ResourceManager.GetString("CreatedOnColumnCaption", resourceCulture); }
        }

        internal static string CreateLogEntryErrorFormat
        {
            get { return ResourceManager.GetString("CreateLogEntryErrorFormat", resourceCulture); }
        }

        internal static string CreateLogEntryStyleSheetErrorFormat
        {
            get { return ResourceManager.GetString("CreateLogEntryStyleSheetErrorFormat", resourceCulture); }
        }

        internal static string CreateNoMessage
        {
            get { return ResourceManager.GetString("CreateNoMessage", resourceCulture); }
        }

        internal static string Logging
        {
            get { return ResourceManager.GetString("Logging", resourceCulture); }
        }

        internal static string LogTypeInvalidFormat
        {
            get { return ResourceManager.GetString("LogTypeInvalidFormat", resourceCulture); }
        }

        internal static string LogTypeUnknownFormat
        {
            get { return ResourceManager.GetString("LogTypeUnknownFormat", resourceCulture); }
        }

        internal static string UpdateEnabledStateError
        {
            get { return ResourceManager.GetString("UpdateEnabledStateError", resourceCulture); }
        }
    }
}
