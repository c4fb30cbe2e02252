using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// A field mapping entry of a map that holds one coordinate of its points.
    /// </summary>
    public class FusionMapCoordinatesOption
    {
        public FusionMapCoordinatesOptionType Type { get; set; }
        public ReportField AssociatedField { get; set; }
    }
}
