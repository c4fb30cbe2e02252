/*
 * Validates a tag search and returns the repository's list of tags.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL.Common;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists tags through the tag repository once the request is validated.
    /// </summary>
    public class TagSQLService : ITagSQLService
    {
        private readonly ITagSQLRepository _repository;
        private readonly ITagSQLServiceValidator _validator;

        public TagSQLService(ITagSQLRepository repository, ITagSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public Tag.EnhancedList GetList(TagSearchDTO dto)
        {
            // The result of ValidateGetList is not checked, so the read is stopped only if this
            // call throws.
            _validator.ValidateGetList(dto);
            return _repository.GetList(dto);
        }
    }
}
