using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Constants
{
    public static class PervasiveCustomFieldTypes
    {
        public const String X_ALPHA = "X_ALPHA";
        public const String X_NUMERIC = "X_NUMERIC";
        public const String X_CHECKBOX = "X_CHECKBOX";
        public const String X_DATE = "X_DATE";
        public const String X_TIME = "X_TIME";
        public const String X_PHONE = "X_PHONE";
        public const String X_SOCSEC = "X_SOCSEC";
        public const String X_COMBO = "X_COMBO";

        /// <summary>
        /// Members count from 0, so X_ALPHA is 0 and X_SOCSEC is 6. X_COMBO is pinned at 9, which
        /// leaves 7 and 8 unnamed.
        /// </summary>
        public enum Type
        {
            X_ALPHA,
            X_NUMERIC,
            X_CHECKBOX,
            X_DATE,
            X_TIME,
            X_PHONE,
            X_SOCSEC,
            X_COMBO = 9,
            ComboBox = X_COMBO
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for any Type value with no entry, such as
        /// (Type)7.
        /// </summary>
        public static IDictionary<Type, String> TypeToString = new Dictionary<Type, string> {
            { Type.X_ALPHA, X_ALPHA },
            { Type.X_NUMERIC, X_NUMERIC },
            { Type.X_CHECKBOX, X_CHECKBOX },
            { Type.X_DATE, X_DATE },
            { Type.X_TIME, X_TIME },
            { Type.X_PHONE, X_PHONE },
            { Type.X_SOCSEC, X_SOCSEC },
            { Type.X_COMBO, X_COMBO }
        };
    }
}
