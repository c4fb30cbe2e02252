namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// Keys of a map part's properties: FIELD_KEY names the alias of the element the map points on.
    /// </summary>
    public static class FusionChartParameters
    {
        public const string FIELD_KEY = "fieldKey";
    }
}
