/*
 * Import states with display names from the DataAnnotations Display attribute; Pending and
 * Successful share values 0 and 1 with NotProcessed and Completed, so they compare equal to them.
 */
using System.ComponentModel.DataAnnotations;

namespace MelsaLor.Framework.Constants
{
    public enum ImportStatus
    {
        [Display(Name = "Not Processed")]
        NotProcessed = 0,
        [Display(Name = "Completed")]
        Completed = 1,
        [Display(Name = "Failed")]
        Failed = 2,
        [Display(Name = "Canceled")]
        Canceled = 3,
        [Display(Name = "In Progress")]
        InProgress = 4,
        [Display(Name = "Read")]
        Readed = 5,

        // The same states under the names the import logic uses.
        Pending = NotProcessed,
        Successful = Completed
    }
}
