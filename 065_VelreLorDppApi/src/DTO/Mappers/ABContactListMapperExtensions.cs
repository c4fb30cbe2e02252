/*
 * Turns address book group members into job contact DTOs, keeping only members whose Type is 1 or
 * 2 and labelling them "Company" or "Person".
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.FieldReports;
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.DppApi.DTO.Lookup;

namespace VelreLor.DppApi.DTO.Mappers
{
   public static class ABContactListMapperExtensions
    {
       public static IEnumerable<JobContactDTO> ToJobContacts(this IEnumerable<ABGroupMember> groupMembers)

       {
           if (groupMembers == null)
           {
               // A null input gives an empty sequence rather than null, so callers can enumerate
               // the result without a null check.
               return Enumerable.Empty<JobContactDTO>();
           }

           // types 1 (company) and 2 (Person) are the only ones allowed
           return from contact in groupMembers
                  where contact.Type == 1 || contact.Type == 2
                  select new JobContactDTO
                  {
                      // Since the where clause admits only 1 and 2, any Type other than 1 here
                      // must be 2, which becomes "Person".
                      ContactId = contact.Contact_ID,
                      ContactName = contact.Contact_Name,
                      Type = contact.Type == 1 ? "Company" : "Person"

                  };
       }
    }
}
