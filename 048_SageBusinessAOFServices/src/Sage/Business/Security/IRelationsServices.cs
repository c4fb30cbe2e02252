using System.Data;

namespace Sage.Business.Security
{
    /// <summary>
    /// The associations of one security object (a role, activity or category) with its children,
    /// changed in memory and stored when the object is saved.
    /// </summary>
    public interface IRelationsServices
    {
        bool AssociationExistsById(string childId);
        bool AssociationExistsByName(string childName);
        void AddAssociationById(string childId);
        void AddAssociationByName(string childName);
        void RemoveAssociationById(string childId);
        void RemoveAssociationByName(string childName);
        string ChildNameColumnIdentifier();
        DataTable Associations { get; }
    }
}
