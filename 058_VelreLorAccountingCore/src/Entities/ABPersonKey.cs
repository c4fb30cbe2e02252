namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The Key that uniquely identifies an ABPerson.
    /// </summary>
    public class ABPersonKey
    {

        /// <summary>
        /// Contact_ID starts as null until it is assigned.
        /// </summary>
        public ABPersonKey()
        {
        }
        /// <summary>
        /// The Contact ID primary key of the underlying Person's contact record.
        /// </summary>
        public string Contact_ID { get; set; }

    }

}
