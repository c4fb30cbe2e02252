/*
 * Maps a GLPrefixList's three string properties to and from field names built from a prefix type
 * plus the suffixes PRFX, DESC and SECID. The constructor derives those names once. GetFields,
 * GetField and SetField then match incoming field names against them, and quietly ignore objects
 * that are not GLPrefixList.
 */
using System;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class GLPrefixListDataMapper : GLDataMapperBase
    {
        /// <summary>
        /// Holds the three field names derived in the constructor; every lookup in this class
        /// compares against these.
        /// </summary>
        private readonly GLPrefixListData Data;

        private struct GLPrefixListData
        {
            internal string PrimaryKey;
            internal string Description;
            internal string SecurityID;
        }

        /// <summary>
        /// Only the PRFX name is passed to the base class. For example, prefix type "AB" yields
        /// "ABPRFX", "ABDESC" and "ABSECID".
        /// </summary>
        public GLPrefixListDataMapper(string glPrefixType) : base(new List<string> { glPrefixType + "PRFX" })
        {
            Data = new GLPrefixListData
            {
                PrimaryKey = glPrefixType + "PRFX",
                Description = glPrefixType + "DESC",
                SecurityID = glPrefixType + "SECID"
            };
        }

        /// <summary>
        /// Built on the first GetFields call and reused afterwards, so every caller receives the
        /// same list instance.
        /// </summary>
        private List<string> _fields = null;

        public override IEnumerable<string> GetFields()
        {
            if (_fields == null)
            {
                _fields = new List<string>
                {
                    Data.PrimaryKey,
                    Data.Description,
                    Data.SecurityID
                };
            }

            return _fields;
        }

        public override object GetField(object dataObject, string fieldName)
        {
            var glPrefixListObject = dataObject as GLPrefixList;
            object result = null;

            // A non-GLPrefixList object, or a field name matching none of the three, yields null.
            if (glPrefixListObject != null)
            {
                // string.Equals here is an ordinal, case-sensitive match, so "abprfx" does not
                // match "ABPRFX".
                if (fieldName.Equals(Data.PrimaryKey))
                {
                    result = glPrefixListObject.PrimaryKey;
                }
                else if (fieldName.Equals(Data.Description))
                {
                    result = glPrefixListObject.Description;
                }
                else if (fieldName.Equals(Data.SecurityID))
                {
                    result = glPrefixListObject.SecurityID;
                }
            }

            return result;
        }

        public override void SetField(object dataObject, string fieldName, object value)
        {
            var glPrefixListObject = dataObject as GLPrefixList;

            if (glPrefixListObject != null)
            {
                // A value that is not a string becomes null through "as", so the matched property
                // is cleared rather than an exception being thrown.
                var s = value as string;
                if (fieldName.Equals(Data.PrimaryKey))
                {
                    glPrefixListObject.PrimaryKey = s;
                }
                else if (fieldName.Equals(Data.Description))
                {
                    glPrefixListObject.Description = s;
                }
                else if (fieldName.Equals(Data.SecurityID))
                {
                    glPrefixListObject.SecurityID = s;
                }
            }
        }
    }
}
