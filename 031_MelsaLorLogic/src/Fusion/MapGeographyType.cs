namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// The geographic kind a map part stores (ReportConstants.GEOGRAPHIC_TYPE) as a number; its name
    /// is one of the geography codes the postal code search looks in.
    /// </summary>
    public enum MapGeographyType
    {
        PointCode = 0,
        ShapeCode = 1
    }
}
