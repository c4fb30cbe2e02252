/*
 * Generates deposit IDs made of "SPS" and a seven-digit zero-padded counter that starts at 1 and
 * wraps to 0 after 9999999.
 */
namespace VelreLor.AcctgInfrastructure.Services
{
    class ARDepositIDGenerator
    {
        private string _depositIDPrefix = "SPS";
        private int _depositIDIncrement;
        private int _maxIncrement = 9999999;

        public string GenerateNextID()
        {
            _depositIDIncrement++;

            if (_depositIDIncrement > _maxIncrement)
            {
                _depositIDIncrement = 0;
            }

            // A counter of 42 gives "SPS0000042".
            return _depositIDPrefix + _depositIDIncrement.ToString("D7");
        }
    }
}
