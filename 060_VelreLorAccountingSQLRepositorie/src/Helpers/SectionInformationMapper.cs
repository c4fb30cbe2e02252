/*
 * Maps field sections to SectionInformation objects property by property, either one at a time or
 * across a sequence.
 */
using System.Collections.Generic;
using Sage.BISQL.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Helpers
{
    public static class SectionInformationMapper
    {
        public static SectionInformation ToSectionInformation(this FieldSection section)
        {
            // A null section maps to null, so the list mapper yields a null entry instead of
            // throwing.
            if (section == null)
            {
                return null;
            }

            return new SectionInformation()
            {
                Capitals = section.Capitals,
                Description = section.Description,
                FieldCode = section.FieldCode,
                FieldType = section.FieldType,
                Length = section.Length,
                Punctuation = section.Punctuation,
                RightJustify = section.RightJustify,
                Section = section.Section,
            };
        }

        /// <summary>
        /// The mapping is deferred: nothing runs until the result is enumerated, and a null
        /// sections argument throws NullReferenceException only at that point, not when this method
        /// is called.
        /// </summary>
        public static IEnumerable<SectionInformation> ToSectionInformationList(this IEnumerable<FieldSection> sections)
        {
            foreach (var c in sections)
            {
                yield return c.ToSectionInformation();
            }
        }
    }
}
