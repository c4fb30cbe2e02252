namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Copies the mapped fields of an entity into a setup model.
    /// </summary>
    public interface IModelMapper<TModel, TEntity>
    {
        void SetModelFields(TModel model, TEntity entity);
    }
}
