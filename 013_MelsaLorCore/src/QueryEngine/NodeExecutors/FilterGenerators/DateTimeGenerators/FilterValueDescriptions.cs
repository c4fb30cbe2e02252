namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators.DateTimeGenerators
{
    /// <summary>
    /// The relative calendar periods a date filter can select.
    /// </summary>
    public enum FilterValueDescriptions
    {
        Current_Calendar_Quarter,
        Current_Calendar_And_Next_Quarter,
        Current_And_Previous_Calendar_Quarter,
        Next_Calendar_Quarter,
        Previous_Calendar_Quarter,
        Current_Calendar_And_Next_3_Quarters
    }
}
