using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.PJ.DocumentContacts
{
    /// <summary>
    /// Helper for validating the creation of a Document Contact Entry for the supplied document type. The primary reason for this object being
    /// public, rather than internal is to support the Unity injection strategy of the validators factory; ideally once all of the Document validation
    /// is refactored into the appropriate services (namely document contact validation moved into this service) then this can be made internal
    /// and we can use a batch injection to instruct Unity as to how to construct the necessary dependencies for the factory (which will also become internal)
    /// </summary>
    public abstract class DocumentTypeHelperBase : IDocumentTypeHelper
    {
        /// <summary>
        /// The document type is fixed at construction and is stamped on every entry this helper
        /// creates.
        /// </summary>
        protected DocumentTypeHelperBase(PJDocumentType type)
        {
            this.Type = type;
        }

        /// <summary>
        /// Gets the type that this helper is responsible for.
        /// </summary>
        public PJDocumentType Type { get; }

        /// <summary>
        /// Creates document contact entries from the supplied parameters. This method will return null if
        /// no contact indexes are supplied.
        /// </summary>
        /// <param name="index">The index of the communication.</param>
        /// <param name="contactUsage">The document contact usage.</param>
        /// <param name="contactIndexes">Contact indexes.</param>
        /// <param name="pjJobIndex">The job index.</param>
        /// <returns>The created document contact entries, or null if there are no contact indexes.</returns>
        public IEnumerable<PJDocumentContactEntry> CreateDocumentContactEntries(double index, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex)
        {
            // A null or empty collection gives null rather than an empty list, so callers must
            // check for null.
            if (contactIndexes == null || !contactIndexes.Any())
            {
                return null;
            }

            var result = new List<PJDocumentContactEntry>();
            // Sequence starts at 1 and follows the collection's enumeration order, so three
            // contacts get 1, 2, 3.
            var sequence = 1;
            foreach (var contactIndex in contactIndexes)
            {
                // GetParentIndex is called for every entry although the index is the same, so a
                // subclass lookup runs once per contact and can throw a ValidationException part
                // way through.
                var entry =
                    new PJDocumentContactEntry
                    {
                        DocumentIndex = index,
                        ContactId = contactIndex,
                        ContactUsage = contactUsage,
                        DocumentType = Type,
                        PJJobIndex = pjJobIndex,
                        ParentIndex = GetParentIndex(index),
                        Sequence = sequence
                    };
                result.Add(entry);
                sequence++;
            }

            return result;
        }

        /// <summary>
        /// Validates whether the supplied contact usage is valid for the underlying document type.
        /// </summary>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns>True if the combination is valid, otherwise, false.</returns>
        public abstract bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage);

        /// <summary>
        /// Determines whether the quantity and the supplied usage are valid for the underlying document type.
        /// This base implementation allows at most one contact entry for a valid
        /// contactUsage.
        /// </summary>
        /// <param name="count">The number of contact entries.</param>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns>True if the count/usage combination is valid, otherwise, false.</returns>
        public virtual bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            // A usage the type does not accept fails whatever the count.
            if (!IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // A count of zero passes as well, so a usage need not have any contact.
            return count <= 1;
        }

        /// <summary>
        /// Determines whether the index (or index of the parent for a sub type) exists in the underlying document dataset.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>
        ///   <c>true</c> if [contains index] [the specified index]; otherwise, <c>false</c>.
        /// </returns>
        public abstract bool DoesIndexExist(double index);

        /// <summary>
        /// Gets the parent index for the supplied index (which serves as the child index to which the
        /// parent relationship properly applies).
        /// </summary>
        /// <param name="index">The child index.</param>
        /// <returns>The parent index.</returns>
        public abstract double GetParentIndex(double index);

        /// <summary>
        /// Safely gets the parent index from the supplied child index.
        /// </summary>
        /// <param name="childIndex">The child index.</param>
        /// <param name="getParentIndexFunc">The function that is executed in
        ///  order to try and get the parent index.</param>
        /// <returns>The parent index.</returns>
        /// <exception cref="System.ArgumentNullException">getParentIndexFunc</exception>
        /// <exception cref="ValidationException">If the parent index cannot be
        /// retrieved by the function.</exception>
        protected double GetParentIndex(double childIndex, Func<double?> getParentIndexFunc)
        {
            if (getParentIndexFunc == null)
            {
                throw new ArgumentNullException(nameof(getParentIndexFunc));
            }

            // The function returns null when no parent is found; that case is turned into a
            // validation error instead of a default value.
            var parentIndex = getParentIndexFunc.Invoke();

            if (!parentIndex.HasValue)
            {
                throw new ValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.InvalidDocument,
                        childIndex),
                    childIndex.ToString(CultureInfo.CurrentCulture),
                    ValidationMessages.SpecifyValidDocument);
            }

            return parentIndex.Value;
        }
    }
}
