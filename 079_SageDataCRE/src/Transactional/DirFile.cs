/*
 * Declares an empty type whose only member is a default constructor.
 */
namespace Sage.Data.CRE.Transactional
{
   class DirFile
   {
      public DirFile()
      {
      }
   }
}
