namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The percent complete of a job, extra, cost code or category, and for a cost code its production units in place.
    /// </summary>
    public class JCPercentAndProductionDTO
    {
        public double PercentComplete { get; set; }

        public string ProductionUnitDescription { get; set; }

        public double ProductionUnitsInPlace { get; set; }
    }
}
