namespace MelsaLor.Framework.Enums
{
    /// <summary>
    /// How a report part drills down: 0 disabled, 1 drill down in the grid, 2 drill down through fusion.
    /// </summary>
    public enum DrilldownType
    {
        None = 0,
        Grid = 1,
        Fusion = 2
    }
}
