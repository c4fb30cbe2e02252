/*
 * Return type of the receipt models' Validate methods; it has no members.
 */
namespace VelreLor.AccountingCore.Models
{
    public class ARValidationStatus
    {
    }
}
