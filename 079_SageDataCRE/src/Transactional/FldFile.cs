/*
 * Declares an empty type that has just a default constructor.
 */
namespace Sage.Data.CRE.Transactional
{
   class FldFile
   {
      public FldFile()
      {
      }
   }
}
