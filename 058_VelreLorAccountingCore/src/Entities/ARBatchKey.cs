namespace VelreLor.AccountingCore.Entities
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Composite identifier for an AR batch: origin, batch and source together; this file holds no
    /// entity that uses it.
    /// </summary>
    public class ARBatchKey
    {

        /// <summary>
        /// Gets or sets the ApplicationofOrigin.
        /// </summary>
        /// <value>
        /// The ApplicationofOrigin.
        /// </value>
        public string ApplicationofOrigin { get; set; }

        /// <summary>
        /// Gets or sets the Batch.
        /// </summary>
        /// <value>
        /// The Batch.
        /// </value>
        public string Batch { get; set; }

        /// <summary>
        /// Gets or sets the BatchSource.
        /// </summary>
        /// <value>
        /// The BatchSource.
        /// </value>
        public short BatchSource { get; set; }
    }
}
