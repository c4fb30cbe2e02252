namespace VelreLor.Accounting.Domain
{
    using System;
    using System.Linq;

    /// <summary>
    /// Lookup combo box for listing vendors
    /// </summary>
    public interface IVendorComboItem
    {
        /// <summary>
        /// This attribute asks sorts on this column to use the sectioned comparer instead of plain
        /// string ordering.
        /// </summary>
        [UseSectionedComparerForSort]
        string Vendor { get; set; }

        string Name { get; set; }

        short Type { get; set; }

        bool Inactive { get; set; }

        /// <summary>
        /// Read only, so implementations derive it from the other members rather than storing it.
        /// </summary>
        string VendorDisplayMember { get; }
    }
}
