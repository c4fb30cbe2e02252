/*
 * Declares read access to employee setup models, a string dictionary of all items, an initial
 * index per key, descriptions per source, and reading and writing custom labels per field.
 */
using System.Collections.Generic;
using VelreLor.AccountingServices.PR.Model;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    public interface IPREmployeeSetupService
    {
        IDictionary<string, string> GetAllList();

        IEnumerable<PREmployeeModel> GetAll();

        PREmployeeModel Get(string key);

        int GetInitialIndexValue(string key);

        string GetCustomDescription(string source);

        string GetCustomLabel(string field);

        void SetCustomLabel(string field, string value);
    }
}
