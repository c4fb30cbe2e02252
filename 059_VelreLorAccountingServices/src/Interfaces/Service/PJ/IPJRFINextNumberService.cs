/*
 * Contract giving a job's next RFI number and a sort key for a number string.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJRFINextNumberService
    {
        PJRFINextNumber GetNextNumber(double jobIndex);


        string GetSortKey(string number);
    }
}
