namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// The axis a map coordinate field gives: X (latitude) or Y (longitude).
    /// </summary>
    public enum FusionMapCoordinatesOptionType
    {
        X = 0,
        Y = 1
    }
}
