/*
 * Save result returning Index and DateTimeStamp, both marked ValueRequired; Relationships is an
 * untyped object.
 */
using VelreLor.DppApi.DTO.Validators;
using System;

namespace VelreLor.DppApi.DTO
{
    public class PJSaveResponseDTO
    {
        [ValueRequired]
        public DateTime DateTimeStamp { get; set; }

        [ValueRequired]
        public long Index { get; set; }

        public object Relationships { get; set; }
    }
}
