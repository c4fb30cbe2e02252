namespace MelsaLor.Framework.Constants
{
    public enum DatabaseMappingErrorType
    {
        /// <summary>
        /// None is zero, so default(DatabaseMappingErrorType) means no error.
        /// </summary>
        None = 0,
        Required = 1,
        Duplicate = 2,
        MultipleMapping = 3,
        DatabaseMappingType = 4,
        InvalidFromServer = 5,
        InvalidFromDatabase = 6,
        InvalidFromObject = 7,
        InvalidToServer = 8,
        InvalidToDatabase = 9,
        InvalidTenants = 10,
    }
}
