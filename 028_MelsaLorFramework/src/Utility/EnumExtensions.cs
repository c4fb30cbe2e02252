/*
 * Reads metadata attached to enum members through attributes: uids, negative uids, group data,
 * display text, and text-format and symbol-pattern markers; it also maps a uid back to a member.
 * Each lookup finds the member's field by the value's ToString() name and takes the first
 * attribute of the wanted type. When either is absent, it falls back to an empty or name-based
 * result. A value whose ToString() is not a single member name, such as combined flags or an
 * undefined number, finds no field and so takes the fallback.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using Newtonsoft.Json;
using MelsaLor.Logging;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace MelsaLor.Framework.Utility
{
    public static class EnumExtensions
    {
        public static Guid GetUid(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            var attr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(UidAttribute), false).FirstOrDefault()
                as UidAttribute;
            return attr == null ? Guid.Empty : attr.Uid;
        }

        /// <summary>
        /// The member of T whose UidAttribute holds the given Uid; default(T) when none does.
        /// </summary>
        public static T GetEnumFromUid<T>(this Guid uid) where T : struct, IComparable
        {
            return Enum.GetValues(typeof(T)).Cast<T>().FirstOrDefault(x => x.GetUid() == uid);
        }

        public static Guid GetNegativeUid(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            var attr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(NegativeAttribute), false).FirstOrDefault()
                as NegativeAttribute;
            // Unlike GetUid, this uid is stored as a string and parsed here, so a malformed
            // NegativeUid throws a FormatException.
            return attr == null ? Guid.Empty : Guid.Parse(attr.NegativeUid);
        }

        public static string GetGroupDescription(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            var attr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(GroupAttribute), true).FirstOrDefault()
                as GroupAttribute;
            // Returns an empty string when the member has no GroupAttribute; GetGroupId reads the
            // Uid of the same attribute.
            return attr == null ? string.Empty : attr.Description;
        }

        public static Guid GetGroupId(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            var attr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(GroupAttribute), false).FirstOrDefault()
                as GroupAttribute;
            return attr == null ? Guid.Empty : attr.Uid;
        }

        public static bool IsFieldComparisonAndSpecialValue(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();

            var groupAttr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(GroupAttribute), false).FirstOrDefault() as GroupAttribute;

            var specialValueAttr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(NonCompareWithFieldAttribute), false)
                                             .FirstOrDefault() as NonCompareWithFieldAttribute;

            // True only when the member's group description contains Constant.SpecialValue and its
            // NonCompareWithFieldAttribute compares equal to NonCompareWithFieldAttribute.Ok under
            // ==. A member without a GroupAttribute is always false.
            if (groupAttr != null && groupAttr.Description.Contains(Constant.SpecialValue))
            {
                return specialValueAttr == NonCompareWithFieldAttribute.Ok;
            }
            return false;
        }

        /// <summary>
        /// Yields an empty string when there is no DisplayAttribute, whereas GetDisplayDescription
        /// falls back to the member name.
        /// </summary>
        public static string GetDisplayName(this IComparable enumValue)
        {
            var displayAttr = GetAttribute(enumValue);
            if (displayAttr == null)
            {
                return string.Empty;
            }
            return displayAttr.Name;
        }

        public static bool HasTextFormat(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            // Only the presence of a TextFormatter attribute matters; its contents are not read.
            var attr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(TextFormatter), false).FirstOrDefault()
                as TextFormatter;
            return attr != null;
        }

        /// <summary>
        /// Shared by GetDisplayName and GetDisplayDescription, so both read the same
        /// DisplayAttribute of the member.
        /// </summary>
        private static DisplayAttribute GetAttribute(this IComparable x)
        {
            var memberInfo = x.GetType().GetMember(x.ToString()).FirstOrDefault();
            var displayAttr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(DisplayAttribute), false).FirstOrDefault() as DisplayAttribute;
            return displayAttr;
        }

        public static string GetDisplayDescription(this IComparable enumValue)
        {
            var displayAttr = GetAttribute(enumValue);
            if (displayAttr == null)
            {
                return enumValue.ToString();
            }
            return displayAttr.Description;
        }

        /// <summary>
        /// Searches members in Enum.GetValues order and returns the first whose uid matches, so if
        /// two members share a uid, the one listed first wins. With throwExeption false, an
        /// unmatched uid yields default(T).
        /// </summary>
        public static T GetEnumFromUid<T>(Guid uid, bool throwExeption = true)
            where T : struct, IComparable
        {
            var values = Enum.GetValues(typeof(T));
            foreach (T item in values)
            {
                if (GetUid(item) == uid)
                {
                    return item;
                }
            }

            if (throwExeption)
            {
                // The message is formatted with the uid and the enum type's full name.
                throw new Exception(string.Format(Constants.Constant.GetEnumExceptionMessage,
                                                  uid.ToString(), typeof(T).FullName));
            }
            return default(T);
        }

        /// <summary>
        /// Falls back to the member's ToString() name when no SymbolPatternAttribute is present.
        /// </summary>
        public static string GetDisplaySymbolPattern(this IComparable enumValue)
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString()).FirstOrDefault();
            var attr = memberInfo == null ? null : memberInfo.GetCustomAttributes(typeof(SymbolPatternAttribute), false).FirstOrDefault()
                as SymbolPatternAttribute;

            if (attr == null)
            {
                return enumValue.ToString();
            }

            return attr.DisplayPattern;
        }
    }
}
