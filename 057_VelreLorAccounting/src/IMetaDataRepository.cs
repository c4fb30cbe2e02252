/*
 * Builds a dictionary from field names or from a no-report-field flag, and returns list data as a
 * DataSet.
 */
using VelreLor.Accounting.Domain;
using System.Data;


namespace VelreLor.Accounting
{
    public interface IMetaDataRepository
    {
        void GenerateDictionary(string[] fields);
        void GenerateDictionary(bool bIncludeNoReportFields);
        DataSet GetListData(string fieldName);
    }
}
