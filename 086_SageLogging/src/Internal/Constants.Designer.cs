namespace Sage.Logging.Internal
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Constants
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Constants()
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
                    resourceMan = new System.Resources.ResourceManager("Sage.Logging.Internal.Constants", typeof(Constants).Assembly);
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

        internal static string AuditRowChange
        {
            get { return ResourceManager.GetString("AuditRowChange", resourceCulture); }
        }

        internal static string ChangedColumns
        {
            get { return ResourceManager.GetString("ChangedColumns", resourceCulture); }
        }

        internal static string ChangeType
        {
            get { return ResourceManager.GetString("ChangeType", resourceCulture); }
        }

        internal static string Column
        {
            get { return ResourceManager.GetString("Column", resourceCulture); }
        }

        internal static string ekb
        {
            get { return ResourceManager.GetString("ekb", resourceCulture); }
        }

        internal static string File
        {
            get { return ResourceManager.GetString("File", resourceCulture); }
        }

        internal static string FileExtensionDetails
        {
            get { return ResourceManager.GetString("FileExtensionDetails", resourceCulture); }
        }

        internal static string FileExtensionStyleSheet
        {
            get { return ResourceManager.GetString("FileExtensionStyleSheet", resourceCulture); }
        }

        internal static string Key
        {
            get { return ResourceManager.GetString("Key", resourceCulture); }
        }

        internal static string Keys
        {
            get { return ResourceManager.GetString("Keys", resourceCulture); }
        }

        internal static string Log_UI_Grid_NoBuilder
        {
            get { return ResourceManager.GetString("Log_UI_Grid_NoBuilder", resourceCulture); }
        }

        internal static string LogEntityName
        {
            get { return ResourceManager.GetString("LogEntityName", resourceCulture); }
        }

        internal static string MethodXmlXslHelperTransformStringWithFileToFile
        {
            get { return ResourceManager.GetString("MethodXmlXslHelperTransformStringWithFileToFile", resourceCulture); }
        }

        internal static string MethodXmlXslHelperTransformStringWithFileToString
        {
            get { return ResourceManager.GetString("MethodXmlXslHelperTransformStringWithFileToString", resourceCulture); }
        }

        internal static string MethodXmlXslHelperTransformToFile
        {
            get { return ResourceManager.GetString("MethodXmlXslHelperTransformToFile", resourceCulture); }
        }

        internal static string Name
        {
            get { return ResourceManager.GetString("Name", resourceCulture); }
        }

        internal static string NewValue
        {
            get { return ResourceManager.GetString("NewValue", resourceCulture); }
        }

        internal static string OldValue
        {
            get { return ResourceManager.GetString("OldValue", resourceCulture); }
        }

        internal static string ParamOutputFileName
        {
            get { return ResourceManager.GetString("ParamOutputFileName", resourceCulture); }
        }

        internal static string ParamXmlData
        {
            get { return ResourceManager.GetString("ParamXmlData", resourceCulture); }
        }

        internal static string ParamXslStyleSheet
        {
            get { return ResourceManager.GetString("ParamXslStyleSheet", resourceCulture); }
        }

        internal static string QueryFormat2
        {
            get { return ResourceManager.GetString("QueryFormat2", resourceCulture); }
        }

        internal static string Reason
        {
            get { return ResourceManager.GetString("Reason", resourceCulture); }
        }

        internal static string Row
        {
            get { return ResourceManager.GetString("Row", resourceCulture); }
        }

        internal static string Summary
        {
            get { return ResourceManager.GetString("Summary", resourceCulture); }
        }

        internal static string Table
        {
            get { return ResourceManager.GetString("Table", resourceCulture); }
        }

        internal static string Value
        {
            get { return ResourceManager.GetString("Value", resourceCulture); }
        }
    }
}
