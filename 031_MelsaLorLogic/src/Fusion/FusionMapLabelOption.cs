using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// A field mapping entry of a map that holds the label of its points.
    /// </summary>
    public class FusionMapLabelOption
    {
        public ReportField AssociatedField { get; set; }
    }
}
