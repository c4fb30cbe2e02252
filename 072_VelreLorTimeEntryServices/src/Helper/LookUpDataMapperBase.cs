using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// This base class allows for the conversion between a model and a dto
    /// </summary>
    /// <typeparam name="TEntity">Model to convert</typeparam>
    /// <typeparam name="TResponse">DTO response to convert to</typeparam>
    public abstract class LookUpDataMapperBase<TEntity, TResponse>
    {
        /// <summary>
        /// Converts a model to a dto
        /// </summary>
        /// <param name="eqEquipment">model to convert</param>
        /// <returns>converted dto</returns>
        protected abstract TResponse Map(TEntity eqEquipment);

        /// <summary>
        /// Converts a list of model to a list of dto
        /// </summary>
        /// <param name="entities">list of models to convert</param>
        /// <returns>list of converted dtos</returns>
        public IList<TResponse> MapToList(IEnumerable<TEntity> entities)
        {
            // A null list yields null rather than an empty list, unlike NamedFilesLookupDataMapper
            // which throws.
            if (entities == null)
            {
                return null;
            }

            var list = new List<TResponse>();
            foreach (var entity in entities)
            {
                // Items are mapped in order, and one failing item throws away the whole result.
                var dto = Map(entity);
                list.Add(dto);
            }
            return list;
        }
    }
}
