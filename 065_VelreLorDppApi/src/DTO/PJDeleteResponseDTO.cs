/*
 * Delete result whose Index is marked ValueRequired, so zero fails validation.
 */
using VelreLor.DppApi.DTO.Validators;

namespace VelreLor.DppApi.DTO
{
    public class PJDeleteResponseDTO
    {
        [ValueRequired]
        public long Index { get; set; }
    }
}
