/*
 * Delete request, where ValueRequired rejects a zero Index or an unset DateTimeStamp.
 */
using VelreLor.DppApi.DTO.Validators;
using System;

namespace VelreLor.DppApi.DTO
{
    public class PJDeleteRequestDTO
    {
        [ValueRequired]
        public DateTime DateTimeStamp { get; set; }

        [ValueRequired]
        public long Index { get; set; }
    }
}
