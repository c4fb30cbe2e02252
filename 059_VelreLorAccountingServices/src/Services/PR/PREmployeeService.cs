using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace VelreLor.AccountingServices.Services.PR
{
    public class PREmployeeService : IPREmployeeService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PREmployeeService(IUnityContainer container)
        {
            // This constructor does not check the container for null, so a null container ends in
            // a failed Resolve call instead of an ArgumentNullException.
            _prmEmployeeRepository = container.Resolve<IPRMEmployeeRepository>();
        }

        protected PREmployeeService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            ValidateParameter.IsNotNull(prmEmployeeRepository, "prmEmployeeRepository");
            _prmEmployeeRepository = prmEmployeeRepository;
        }

        public void Add(PRMEmployee entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            _prmEmployeeRepository.Add(entity);
        }

        public bool Exists(string employeeId)
        {
            // Relies on Get, so a null id throws ArgumentNullException instead of returning false.
            return (Get(employeeId) != null);
        }

        public PRMEmployee Get(string key)
        {
            if (key == null) throw new ArgumentNullException("key");
            return _prmEmployeeRepository.Get(key);
        }

        public IEnumerable<PRMEmployee> GetList()
        {
            return _prmEmployeeRepository.GetAll();
        }

        public IEnumerable<PRMEmployee> GetListExcludingTerminatedEmployees()
        {
            IEnumerable<PRMEmployee> AllPRMEmployee = _prmEmployeeRepository.GetAll();

            List<PRMEmployee> ExcludingTerminatedEmployees = new List<PRMEmployee>();
            
            foreach(PRMEmployee p in AllPRMEmployee)
            {
                // A rehired employee stays in the list even if a termination date is still set; an
                // employee is left out only when there is a termination date and no rehire date.
                if ((p.Termination_Date == null) || (p.Rehire_Date != null))
                {
                    ExcludingTerminatedEmployees.Add(p);
                }
            }

            return ExcludingTerminatedEmployees;
        }

        public void Remove(string key)
        {
            if (key == null) throw new ArgumentNullException("key");
            _prmEmployeeRepository.Remove(key);
        }

        public void Update(PRMEmployee entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            _prmEmployeeRepository.Update(entity);
        }
    }
}
