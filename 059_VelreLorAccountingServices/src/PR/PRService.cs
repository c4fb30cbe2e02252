using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.PR
{
    /// <summary>
    /// PR Service
    /// </summary>
    /// <seealso cref="VelreLor.AccountingServices.Interfaces.Service.PR.IPRService" />
    public class PRService : IPRService
    {
        /// <summary>
        /// The PayRoll state tax list repository
        /// </summary>
        private IPRXStateTaxGroupRepository _prTaxStateListRepository;

        /// <summary>
        /// The PayRoll workers compensation group list repository
        /// </summary>
        private IPRSCostCodeWCRepository _prWorkersCompGroupListRepository;

        /// <summary>
        /// The PayRoll Local tax Group repository
        /// </summary>
        private IPRXLocalTaxGroupRepository _prLocalTaxGroupRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="PRService"/> class.
        /// </summary>
        /// <param name="container">Unity Container</param>
        /// <exception cref="System.ArgumentNullException">container</exception>
        public PRService(IUnityContainer container)
        {
            // The container is checked here because every repository below is resolved from it; a
            // null container would otherwise fail on the first Resolve call.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // All three repositories are resolved once at construction, so later registrations in
            // the container do not reach this instance.
            this._prLocalTaxGroupRepository = container.Resolve<IPRXLocalTaxGroupRepository>();
            this._prTaxStateListRepository = container.Resolve<IPRXStateTaxGroupRepository>();
            this._prWorkersCompGroupListRepository = container.Resolve<IPRSCostCodeWCRepository>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRService"/> class.
        /// </summary>
        /// <param name="prLocalTaxGroupListRepository">The PayRoll local tax group repository.</param>
        /// <param name="prTaxStateListRepository">The PayRoll state tax list repository.</param>
        /// <param name="prWorkersCompGroupListRepository">The PayRoll workers compensation group list repository.</param>
        protected PRService(
            IPRXLocalTaxGroupRepository prLocalTaxGroupListRepository,
            IPRXStateTaxGroupRepository prTaxStateListRepository,
            IPRSCostCodeWCRepository prWorkersCompGroupListRepository)
        {
            // The protected constructor rejects any null repository up front, so the Get methods
            // can call their repositories without null checks.
            ValidateParameter.IsNotNull(prLocalTaxGroupListRepository, nameof(prLocalTaxGroupListRepository));
            ValidateParameter.IsNotNull(prTaxStateListRepository, nameof(prTaxStateListRepository));
            ValidateParameter.IsNotNull(prWorkersCompGroupListRepository, nameof(prWorkersCompGroupListRepository));

            this._prLocalTaxGroupRepository = prLocalTaxGroupListRepository;
            this._prTaxStateListRepository = prTaxStateListRepository;
            this._prWorkersCompGroupListRepository = prWorkersCompGroupListRepository;
        }

        /// <summary>
        /// Gets all PR Tax State List asynchronous.
        /// </summary>
        /// <returns>
        /// List of PR Tax StateList
        /// </returns>
        public async Task<IEnumerable<PRXStateTaxGroup>> GetAllPRTaxStateListAsync()
        {
            // Task.Run moves the synchronous repository call onto a thread-pool thread; the query
            // itself stays blocking there.
            return await Task.Run(() => this._prTaxStateListRepository.GetAll());
        }

        /// <summary>
        /// Gets all PR Workers comp group list asynchronous.
        /// </summary>
        /// <returns>List of PR Workers comp group list</returns>
        public async Task<IEnumerable<PRSCostCodeWC>> GetAllPRWorkersCompGroupListAsync()
        {
            // Groups are collapsed case-insensitively, so "wc1" and "WC1" give one entry; the
            // first row met in each group is kept and the rest are dropped.
            return await Task.Run(() => this._prWorkersCompGroupListRepository
                                    .GetAll().GroupBy(f => f.Group, StringComparer.InvariantCultureIgnoreCase).Select(d =>
                                    {
                                        var group = d.First();
                                        // The kept entity's Group is upper-cased in place, so the
                                        // entity handed back differs from the row the repository
                                        // returned, e.g. "wc1" comes out as "WC1".
                                        group.Group = group.Group.ToUpperInvariant();
                                        return group;
                                    }));
        }

        /// <summary>
        /// Gets all PR Local tax Group asynchronous.
        /// </summary>
        /// <returns>
        /// List of PR Local Tax group
        /// </returns>
        public async Task<IEnumerable<PRXLocalTaxGroup>> GetAllPRLocalTaxGroupListAsync()
        {
            // This returns every local tax group as the repository gives it, with no grouping or
            // case handling.
            return await Task.Run(() => this._prLocalTaxGroupRepository.GetAll());
        }
    }
}
