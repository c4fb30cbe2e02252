/*
 * Converts GL prefix types between three forms. The first is the raw int codes in GLPrefixType.
 * The second is GLPrefixTypeEnum, whose members take those same values. The third is a section
 * code computed for a data buffer. PrefixTypeToEnum turns a stored int back into the enum and
 * falls back to Default for anything unknown. PrefixTypeEnumToSectionCode goes the other way and
 * throws for Default or unknown values. GLRecordNumber and GLPrefixFieldPrefix hold fixed record
 * numbers and field-name prefixes.
 */
using System;

namespace VelreLor.AcctgInfrastructure.Constants
{
    public static class GLMasterConstants
    {
        /// <summary>
        /// Converts a GLPrefixTypeEnum into a data buffer acceptable section code
        /// </summary>
        /// <param name="glPrefixTypeEnum">GLPrefixTypeEnum to convert</param>
        /// <returns>16 Bit data buffer section code</returns>
        public static int PrefixTypeEnumToSectionCode(GLPrefixTypeEnum glPrefixTypeEnum)
        {
            // The section code is the type's int value plus an offset that varies by case: A
            // 0+1=1, B 1+1=2, C 2+1=3, AB 3+6=9, BC 4+7=11, ABC 5+5=10. The result is neither
            // contiguous nor ordered, so ABC yields a smaller code than BC.
            switch (glPrefixTypeEnum)
            {
                case GLPrefixTypeEnum.Default:
                    // Default (-1) has no section code and is rejected the same way as an
                    // out-of-range value cast into the enum.
                    throw new ArgumentOutOfRangeException("glPrefixTypeEnum", glPrefixTypeEnum, null);
                case GLPrefixTypeEnum.A:
                    return GLMasterConstants.GLPrefixType.A + 1;
                case GLPrefixTypeEnum.B:
                    return GLMasterConstants.GLPrefixType.B + 1;
                case GLPrefixTypeEnum.C:
                    return GLMasterConstants.GLPrefixType.C + 1;
                case GLPrefixTypeEnum.AB:
                    return GLMasterConstants.GLPrefixType.AB + 6;
                case GLPrefixTypeEnum.BC:
                    return GLMasterConstants.GLPrefixType.BC + 7;
                case GLPrefixTypeEnum.ABC:
                    return GLMasterConstants.GLPrefixType.ABC + 5;
                default:
                    throw new ArgumentOutOfRangeException("glPrefixTypeEnum", glPrefixTypeEnum, null);
            }
        }

        /// <summary>
        /// Converts a data buffer value for prefix type into a GLPrefixTypeEnum
        /// </summary>
        public static GLPrefixTypeEnum PrefixTypeToEnum(int glPrefixType)
        {
            // Any int outside -1 to 5 returns Default rather than throwing, so an unexpected
            // stored value looks the same as Undefined.
            switch (glPrefixType)
            {
                case GLPrefixType.Undefined:
                    return GLPrefixTypeEnum.Default;
                case GLPrefixType.A:
                    return GLPrefixTypeEnum.A;
                case GLPrefixType.B:
                    return GLPrefixTypeEnum.B;
                case GLPrefixType.C:
                    return GLPrefixTypeEnum.C;
                case GLPrefixType.AB:
                    return GLPrefixTypeEnum.AB;
                case GLPrefixType.BC:
                    return GLPrefixTypeEnum.BC;
                case GLPrefixType.ABC:
                    return GLPrefixTypeEnum.ABC;
                default:
                    return GLPrefixTypeEnum.Default;
            }
        }

        /// <summary>
        /// GL_FISCAL_CONTROLS through GL_LEDGER_SETTINGS reuse 1 to 4, the same values as ACCOUNT
        /// through PREFIX_B, so a bare number does not say which constant was meant.
        /// </summary>
        public struct GLRecordNumber
        {
            public const int GL_FISCAL_CONTROLS = 1;
            public const int GL_DERIVED_FIELDS = 2;
            public const int GL_ACCOUNT_FORMAT = 3;
            public const int GL_LEDGER_SETTINGS = 4;

            public const int ACCOUNT = 1;
            public const int JOURNAL = 2;
            public const int PREFIX_A = 3;
            public const int PREFIX_B = 4;
            public const int PREFIX_C = 5;
            public const int BASE_ACCOUNT = 6;
            public const int PARTNER = 7;
            public const int BUDGET = 8;

            public const int CUSTOM_ACCOUNT = 9;
            public const int CUSTOM_PREFIX_A = 10;
            public const int CUSTOM_PREFIX_B = 11;
            public const int CUSTOM_PREFIX_C = 12;
            public const int CUSTOM_BASE_ACCOUNT = 13;

            public const int BUDGET_TASK = 14;
            public const int ACCOUNT_ACTIVITY_HISTORY = 15;
        }

        #region Constants for db field prefixes

        /// <summary>
        /// Only A, AB and ABC have field prefixes here; B, C and BC have none.
        /// </summary>
        public struct GLPrefixFieldPrefix
        {
            public const string A = "PA";
            public const string AB = "PB";

            public const string ABC = "PC";
        }

        /// <summary>
        /// These values must stay in step with GLPrefixTypeEnum, whose members are defined from
        /// them, and with the offsets in PrefixTypeEnumToSectionCode.
        /// </summary>
        public struct GLPrefixType
        {
            public const int Undefined = -1;
            public const int A = 0;
            public const int B = 1;
            public const int C = 2;
            public const int AB = 3;
            public const int BC = 4;
            public const int ABC = 5;
        }

        /// <summary>
        /// Enum for prefix types
        /// </summary>
        public enum GLPrefixTypeEnum
        {
            /// <summary>
            /// Undefined prefix type
            /// </summary>
            Default = GLPrefixType.Undefined,

            /// <summary>
            /// Prefix A
            /// </summary>
            A = GLPrefixType.A,

            /// <summary>
            /// Prefix B
            /// </summary>
            B = GLPrefixType.B,

            /// <summary>
            /// Prefix C
            /// </summary>
            C = GLPrefixType.C,

            /// <summary>
            /// Prefix AB
            /// </summary>
            AB = GLPrefixType.AB,

            /// <summary>
            /// Prefix BC
            /// </summary>
            BC = GLPrefixType.BC,

            /// <summary>
            /// Prefix ABC
            /// </summary>
            ABC = GLPrefixType.ABC,
        }

        #endregion
    }
}
