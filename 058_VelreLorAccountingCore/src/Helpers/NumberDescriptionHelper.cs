using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace VelreLor.AccountingCore.Helpers
{
    /// <summary>
    /// Static helper class for retrieving the description for a given number, or Id, and vice versa.
    /// </summary>
    public static class NumberDescriptionHelper
    {
        /// <summary>
        /// Gets the description value for a given number.
        /// </summary>
        public static string GetValue(this IReadOnlyCollection<Tuple<short, string>> tuples, short number)
        {
            // A null collection or an unknown number gives null; if a number appears twice, the
            // first entry wins.
            return tuples?.FirstOrDefault(t => t.Item1 == number)?.Item2;
        }

        /// <summary>
        /// Gets the number value for a given description.
        /// </summary>
        public static short? GetValue(this IReadOnlyCollection<Tuple<short, string>> tuples, string description)
        {
            // Matching is exact and case-sensitive, and an unmatched description gives null rather
            // than zero.
            return tuples?.FirstOrDefault(t => t.Item2 == description)?.Item1;
        }

        /// <summary>
        /// Gets the description value for a given number.
        /// </summary>
        public static string GetValue(
            this IReadOnlyCollection<Tuple<short, Func<ICustomDescriptionService, string>>> tuples,
            short number,
            ICustomDescriptionService customDescriptionService)
        {
            // The description is built by calling the entry's function, so the entries that read
            // from the service need a non-null service, while fixed-text entries ignore it.
            return tuples?.FirstOrDefault(t => t.Item1 == number)?.Item2(customDescriptionService);
        }

        /// <summary>
        /// Gets the number value for a given description.
        /// </summary>
        public static short? GetValue(
            this IReadOnlyCollection<Tuple<short, Func<ICustomDescriptionService, string>>> tuples,
            string description,
            ICustomDescriptionService customDescriptionService)
        {
            // Each entry's function runs in order until one matches, so a null service fails as
            // soon as a service-backed entry is reached before the match.
            return tuples?.FirstOrDefault(t => t.Item2(customDescriptionService) == description)?.Item1;
        }

        /// <summary>
        /// Gets the tuples for the Change Request status.
        /// </summary>
        public static IReadOnlyCollection<Tuple<short, Func<ICustomDescriptionService, string>>> ChangeRequestStatus { get; } =
        new List<Tuple<short, Func<ICustomDescriptionService, string>>>
        {
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                1,
                _ => "Not issued"),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                2,
                c => c.GetCustomDescription("[536F]")),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                3,
                c => c.GetCustomDescription("[537F]")),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                4,
                c => c.GetCustomDescription("[538F]")),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                5,
                _ => "Apprvd./Not released"),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                6,
                _ => "Approved/Released"),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                7,
                _ => "Approved"),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                8,
                _ => "Denied"),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                9,
                _ => "Voided"),
        };

        /// <summary>
        /// Gets the tuples for the Change Request pricing method.
        /// </summary>
        public static IReadOnlyCollection<Tuple<short, Func<ICustomDescriptionService, string>>> ChangeRequestPricingMethod { get; } =
        new List<Tuple<short, Func<ICustomDescriptionService, string>>>
        {
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                1,
                c => c.GetCustomDescription("[673F]")),
            new Tuple<short, Func<ICustomDescriptionService, string>>(
                2,
                c => c.GetCustomDescription("[672F]")),
        };

        /// <summary>
        /// Gets the tuples for the Change Request item type.
        /// </summary>
        public static IReadOnlyCollection<Tuple<short, string>> ChangeRequestItemType { get; } =
        new List<Tuple<short, string>>
        {
            new Tuple<short, string>(
                1,
                "Amount"),
            new Tuple<short, string>(
                2,
                "Subtotal"),
        };

        /// <summary>
        /// Gets the tuples for the Change Request add on type.
        /// </summary>
        public static IReadOnlyCollection<Tuple<short, string>> ChangeRequestAddOnType { get; } =
        new List<Tuple<short, string>>
        {
            new Tuple<short, string>(
                1,
                "Percentage"),
            new Tuple<short, string>(
                2,
                "Amount"),
            new Tuple<short, string>(
                3,
                "Subtotal"),
        };

        /// <summary>
        /// Gets the tuples for the Commitment change order status.
        /// </summary>
        public static IReadOnlyCollection<Tuple<short, string>> CommitmentCoStatus { get; } =
        new List<Tuple<short, string>>
        {
            new Tuple<short, string>(
                1,
                "Not Issued"),
            new Tuple<short, string>(
                2,
                "Pending"),
            new Tuple<short, string>(
                3,
                "Approved"),
            new Tuple<short, string>(
                4,
                "Denied"),
            new Tuple<short, string>(
                5,
                "Voided"),
        };
    }
}
