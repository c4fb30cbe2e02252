namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The observations of the previous field report offered to prefill the report FRID.
    /// </summary>
    /// <typeparam name="TList">The list of prefill rows.</typeparam>
    public class PJFRObservationPrefillListDTO<TList>
    {
        public double FRID { get; set; }
        public TList PrefillList { get; set; }
    }
}
