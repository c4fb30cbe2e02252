/*
 * Exposes a DataFolder, RLS calls on an untyped ArrayList, and group access; GetAatrixGroup
 * returns IPRAatrixGroup, but the change methods need a concrete PRAatrixGroup.
 */
using System;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE.Transactional;
using System.Collections;

namespace VelreLor.Accounting
{
    [CLSCompliant(false)]
    public interface IPRSystemRepository
    {
        DataFolder GetDataFolder();
        void EnableRLS(ArrayList listOfFileAndAuthNumbers);
        void DisableRLS(ArrayList listOfFileAndAuthNumbers);
        IPRAatrixGroup GetAatrixGroup(string groupId);

        void Initialize(PRAatrixGroup scdv);
        void Remove(PRAatrixGroup scdv);
        int Update(PRAatrixGroup scdv);
        void Add(PRAatrixGroup scdv);
    }
}
