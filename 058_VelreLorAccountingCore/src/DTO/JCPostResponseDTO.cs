//// ReSharper disable All

namespace VelreLor.AccountingCore.DTO
{
    using System.ComponentModel.DataAnnotations;

    using Interfaces;
    using Entities;

    using Constants;

//// ReSharper disable once InconsistentNaming
#pragma warning disable 1591

    public class JCPostResponseDTO                                   
    {
        /// <summary>
        /// The journal path and the error text are read together with this status.
        /// </summary>
        public JCPostStatus PostStatus { get; set; }
        public string JournalPath { get; set; }
        public string PostError { get; set; }
    }

#pragma warning restore 1591
//// ReSharper restore All
}
