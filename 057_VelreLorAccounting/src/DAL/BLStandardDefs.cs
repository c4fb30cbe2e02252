/*
 * Holds one record number constant for invoice formats.
 */
namespace VelreLor.Accounting.DAL;

public class BLStandardDefs
{
    public const int InvoiceFormatsRecordNum = 8;
}
