/*
 * An OperationResult with no members of its own, giving the same success, messages and data shape
 * under a separate type.
 */
namespace MelsaLor.Framework.Models
{
   public class TokenStatusResult : OperationResult
    {
    }   
}
