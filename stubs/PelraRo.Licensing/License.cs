// Stand-in for PelraRo.Licensing.Interfaces.License of the licensing client library.
using System;

namespace PelraRo.Licensing.Interfaces
{
    /// <summary>
    /// A licence of a product's application. A negative use count means the licence is not counted
    /// (unlimited use); a licence made without an expiration date does not expire.
    /// </summary>
    public class License
    {
        public License(Product product, string licenseId, int useCount)
            : this(product, licenseId, DateTime.MaxValue, useCount)
        {
        }

        public License(Product product, string licenseId, DateTime expirationDate, int useCount)
        {
            Product = product ?? throw new ArgumentNullException(nameof(product));
            LicenseId = licenseId ?? throw new ArgumentNullException(nameof(licenseId));
            ExpirationDate = expirationDate;
            UseCount = useCount;
        }

        public Product Product { get; }

        public string LicenseId { get; }

        public DateTime ExpirationDate { get; }

        public int UseCount { get; }

        public bool IsUseCountedLicense => UseCount >= 0;

        public bool IsExpiringLicense => ExpirationDate != DateTime.MaxValue;

        /// <summary>
        /// Two licences are the same when they are of the same product and application.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is License other && other.LicenseId == LicenseId && other.Product.ProductId == Product.ProductId;
        }

        public override int GetHashCode()
        {
            return LicenseId.GetHashCode() ^ (Product.ProductId ?? string.Empty).GetHashCode();
        }
    }
}
