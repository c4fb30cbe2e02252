// Call-site holders of ExportHelper.DynamicClosures.cs's dynamic binders: plain static fields the hidden code fills on first use.
namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// Each field stays null until assigned; a CallSite&lt;Func&lt;CallSite, object,
        /// ...&gt;&gt; is invoked through its Target with the site itself as the first argument,
        /// then the dynamic receiver and any extra arguments.
        /// </summary>
        private static class AliasSites
        {
            /// <summary>
            /// The bool delegate type means the site's result arrives as a bool that can be used
            /// directly in a condition.
            /// </summary>
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>> IsFieldSet;
            /// <summary>
            /// A site with a string parameter takes the receiver plus one text argument; its result
            /// stays an untyped object.
            /// </summary>
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string, object>> ReadFieldName;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> ReadFieldValue;
        }

        /// <summary>
        /// Same three delegate shapes as AliasSites: a bool test, a read with a string argument,
        /// and a plain read of the receiver.
        /// </summary>
        private static class ColumnNameSites
        {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>> IsText;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string, object>> ReadNamedText;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> ReadText;
        }

        /// <summary>
        /// Four delegate shapes: a bool test, two reads of the receiver alone, and one read with a
        /// string argument.
        /// </summary>
        private static class DictionarySites
        {
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>> HasKey;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> ReadKey;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string, object>> ReadNamedValue;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> ReadValue;
        }

        private static class DynamicOperators
        {
            /// <summary>
            /// ConcatValues is the only site that takes two object operands; its result is untyped,
            /// so callers must convert it themselves.
            /// </summary>
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object, object>> ConcatValues;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> ConvertToNumber;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>> IsNullOrDefault;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, bool>> IsZeroValue;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> ReadFirstItem;
            /// <summary>
            /// ReadIndexedSlot and ReadSlot share one delegate shape, the receiver plus an int
            /// argument, and both return object.
            /// </summary>
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, int, object>> ReadIndexedSlot;
            public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, int, object>> ReadSlot;
        }
    }
}
