namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// This holds only Tax_Group. It is a separate type from TXMMasterTaxGroupKey, the type that
    /// PrimaryKey uses.
    /// </summary>
    public class TXMMasterTaxGroupGeneralKey
    {
        //Primary Key and Foreign Key Properties
        public string Tax_Group { get; set; }
    }
}
