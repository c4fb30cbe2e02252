namespace VelreLor.DppApi.DTO.MetaData
{
    using VelreLor.AccountingCore;
    using System;

    /// <summary>
    /// Used to identify an accepted value list in Sage 300 that pertains to a property of a class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CustomListValuesAttribute : Attribute
    {
        /// <summary>
        /// Creates an instance of CustomListValuesAttribute with the provided list
        /// in Sage 300 and the module it pertains to.
        /// </summary>
        /// <param name="application">
        /// Accepts any of the following:
        ///     Accounting
        ///     Application
        ///     AR
        ///     Installation
        ///     JCTI
        ///     OM
        ///     PJ
        /// </param>
        /// <param name="className">
        /// The name of the list containing the accepted values.
        /// </param>
        public CustomListValuesAttribute(string application, string className)
        {
            // A null argument is stored as an empty string, so readers never see null.
            Application = application ?? string.Empty;
            ClassName = className ?? string.Empty;
        }

        /// <summary>
        /// The Sage 300 module that the property pertains to.
        /// </summary>
        public string Application { get; }


        /// <summary>
        /// The list containing the accepted values.
        /// </summary>
        public string ClassName { get;  }
    }
}
