/*
 * Declares the checks for field report operations. Existence can be checked by key, by key with
 * the stored record handed back, or by a double frid. It also covers get, list, add, update, save,
 * remove, concurrency and parent context matching. Every check returns void, so none can report a
 * failure through a return value.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRFieldReportFullServiceValidator
    {
        PJFRFieldReportParentContext ConvertFullFieldReportEntityToParent(PJFRFieldReport pjFRFieldReport);
        void FieldReportExists(PJFRFieldReportKey key);
        /// <summary>
        /// Like the key-only overload, but also yields a PJFRFieldReport through dbEntity, the type
        /// ValidateUpdateForDPP takes as its second argument.
        /// </summary>
        void FieldReportExists(PJFRFieldReportKey key, out PJFRFieldReport dbEntity);
        void FieldReportExists(double frid);
        void ValidateAdd(PJFRFieldReportSave entity);
        void ValidateConcurrency(PJFRFieldReportParentContext entityFieldReportParentContext);
        void ValidateFieldReportParentContext(PJFRFieldReportParentContext fieldReportParentContext, PJFRFieldReportParentContext dbFieldParentContext);
        void ValidateFieldReportParentContextExistsAndMatchesDB(PJFRFieldReportParentContext fieldReportParentContext);
        void ValidateGet(PJFRFieldReportKey key);
        void ValidateRemove(PJFRFieldReportFull entity);
        void ValidateSave(PJFRFieldReportSave entity);
        void ValidateUpdate(PJFRFieldReportSave entity);
        void ValidateUpdateForDPP(PJFRFieldReportSave entity, PJFRFieldReport dbEntity);
        void ValidateGetList(int? take, int skip);
    }
}
