/*
 * Serves employee data to a setup screen as PREmployeeModel objects mapped from repository
 * entities. It also provides an id-to-name lookup and custom field labels that are read and
 * written through the repository. Each instance builds its own PREmployeeMapper.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.PR.Mapper;
using VelreLor.AccountingServices.PR.Model;

namespace VelreLor.AccountingServices.Services.PR
{
    public class PREmployeeSetupService : IPREmployeeSetupService
    {
        private readonly IPRMEmployeeRepository _repo;
        private readonly IModelMapper<PREmployeeModel, PRMEmployee> _mapper = new PREmployeeMapper();
        
        public PREmployeeSetupService(IPRMEmployeeRepository employeeRepo)
        {
            _repo = employeeRepo;
        }

        /// <summary>
        /// Asks the repository for just the Employee and Employee_Name columns. ToDictionary throws
        /// if two rows share an Employee value or if one has a null Employee.
        /// </summary>
        public IDictionary<string, string> GetAllList()
        {
            return _repo
                .GetAll(new[] { "Employee", "Employee_Name" })
                .ToDictionary(x => x.Employee, x => x.Employee_Name);
        }

        public IEnumerable<PREmployeeModel> GetAll()
        {
            var entities = _repo.GetAll();
            var models = new List<PREmployeeModel>();
            foreach(var entity in entities)
            {
                models.Add(EntityToModel(entity));
            }
            return models;
        }

        public PREmployeeModel Get(string key)
        {
            var entity = _repo.Get(key);
            return EntityToModel(entity);
        }

        /// <summary>
        /// Ignores the key and always starts at index 0; GetCustomDescription likewise returns its
        /// input unchanged.
        /// </summary>
        public int GetInitialIndexValue(string key)
        {
            return 0;
        }

        public string GetCustomDescription(string source)
        {
            return source;
        }

        public string GetCustomLabel(string field)
        {
            return _repo.GetLabel(field);
        }

        public void SetCustomLabel(string field, string value)
        {
            _repo.SetLabel(field, value);
        }

        private PREmployeeModel EntityToModel(PRMEmployee entity, CustomFields customFields = null)
        {
            var model = new PREmployeeModel();
            _mapper.SetModelFields(model, entity);
            // Cleared after mapping so that a freshly loaded model starts out marked unchanged.
            model.IsDirty = false;
            return model;
        }
    }
}
