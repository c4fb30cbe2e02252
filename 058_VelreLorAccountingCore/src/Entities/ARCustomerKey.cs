namespace VelreLor.AccountingCore.Entities
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Single-member lookup key for a customer.
    /// </summary>
    public class ARCustomerKey
    {
        /// <summary>
        /// Gets or sets the Customer.
        /// </summary>
        /// <value>
        /// The Customer.
        /// </value>
        public string Customer { get; set; }
    }
}
