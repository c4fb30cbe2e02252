using System.Collections.Generic;

namespace VelreLor.DppApi.DTO.Lookup
{
    /// <summary>
    /// The contacts found for the job identified by PjJobIndex.
    /// </summary>
    public class JobContactListDTO
    {
        /// <summary>
        /// Record number of job.
        /// </summary>
        public long PjJobIndex { get; set; }

        /// <summary>
        /// Represents resulting job from user input.
        /// </summary>
        public IEnumerable<JobContactDTO> JobContacts { get; set; }
    }
}
