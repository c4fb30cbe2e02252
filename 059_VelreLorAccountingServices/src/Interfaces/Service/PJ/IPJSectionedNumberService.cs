/*
 * Contract for string operations on sectioned numbers: raising the first or last section, and
 * producing sort keys.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJSectionedNumberService
    {
        string IncrementLast(string input);

        string IncrementFirst(string input);

        string SortKey(string temp);
        string UncompressedSortKey(string input);

    }
}
