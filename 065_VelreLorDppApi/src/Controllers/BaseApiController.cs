/*
 * Gives API controllers shared plumbing: it finds the company database name for the request,
 * validates that name and incoming DTOs, caps page sizes, and runs work inside a transaction.
 * Derived controllers pick a constructor by the services they need. Each constructor stores its
 * non-null arguments and then creates a fresh response handler, so ResponseHandler is ready for
 * every action. The database name comes from the X-DatabaseName header, or from the databaseName
 * query parameter when that header is absent.
 */
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Company;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.DppApi.NamedFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace VelreLor.DppApi.Controllers
{
    public abstract partial class BaseApiController : ApiController
    {
        #region Fields

        /// <summary>
        /// Each of these is set only by a constructor that takes it, and that constructor throws
        /// ArgumentNullException when given null; the parameterless constructor leaves all three
        /// null.
        /// </summary>
        private readonly ICompanyService _companyService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly INamedFileRequestProcessor _namedFileRequestProcessor;
        #endregion Fields

        #region .ctor

        protected BaseApiController()
        {
            InitMembers();
        }

        protected BaseApiController(ICompanyService companyService
            )
        {
            _companyService = companyService ?? throw new ArgumentNullException(nameof(companyService));
            InitMembers();
        }

        protected BaseApiController(ICompanyService companyService
            , IPervasiveTransactionFactory pervasiveTransactionFactory)
        {
            _companyService = companyService ?? throw new ArgumentNullException(nameof(companyService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            InitMembers();
        }

        protected BaseApiController(ICompanyService companyService
            , IPervasiveTransactionFactory pervasiveTransactionFactory
            , INamedFileRequestProcessor namedFileRequestProcessor)
        {
            _companyService = companyService ?? throw new ArgumentNullException(nameof(companyService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _namedFileRequestProcessor = namedFileRequestProcessor ?? throw new ArgumentNullException(nameof(namedFileRequestProcessor));
            InitMembers();
        }

        protected BaseApiController(ICompanyService companyService
            , INamedFileRequestProcessor namedFileRequestProcessor)
        {
            _companyService = companyService ?? throw new ArgumentNullException(nameof(companyService));
            _namedFileRequestProcessor = namedFileRequestProcessor ?? throw new ArgumentNullException(nameof(namedFileRequestProcessor));
            InitMembers();
        }

        #endregion .ctor

        #region Properties

        public string DatabaseName
        {
            get
            {
                string dbName = string.Empty;
                //Check for the DB name in the header
                IEnumerable<string> valuesDbNameHeader;
                // TryGetValues leaves the out value null when the header is missing, which selects
                // the query fallback; a present header wins even when the query also carries the
                // name.
                Request.Headers.TryGetValues("X-DatabaseName", out valuesDbNameHeader);
                if (valuesDbNameHeader == null)
                {
                    // Keys are compared case-sensitively and the loop never stops early, so
                    // ?databaseName=A&databaseName=B yields B; with neither source the empty
                    // string is returned.
                    foreach (var param in Request.GetQueryNameValuePairs())
                    {
                        if (param.Key == "databaseName")
                        {
                            dbName = param.Value;
                        }
                    }
                }
                else
                {
                    dbName = valuesDbNameHeader.FirstOrDefault();
                }
                return dbName;
            }
        }

        /// <summary>
        /// Enforce a maximum page size using the MaxPageSize setting
        /// </summary>
        protected int MaxPageSize => int.Parse(System.Configuration.ConfigurationManager.AppSettings["MaxPageSize"] ?? "10000");

        protected ResponseHandling.ResponseHandler ResponseHandler { get; private set; }

        #endregion Properties

        /// <summary>
        /// Virtual so derived controllers can add checks; a missing, empty or whitespace-only name
        /// throws ArgumentNullException.
        /// </summary>
        protected virtual void ValidateContext()
        {
            // Validate request database name.
            if (string.IsNullOrWhiteSpace(DatabaseName))
            {
                throw new ArgumentNullException(nameof(DatabaseName), Strings.RequestDatabaseNameRequired);
            }
        }

        protected void ExecuteInPervasiveTransaction(Action action)
        {
            // Wraps the action in a function that returns true and hands it to the Func<bool>
            // overload, so both forms share one transaction path.
            ExecuteInPervasiveTransaction(() =>
            {
                action();
                return true;
            });
        }

        protected static void ValidateDTO(object dto)
        {
            if (dto == null)
                throw new ArgumentNullException(nameof(dto));

            var results = new List<ValidationResult>();

            // Passing true checks every property attribute, not only [Required]; all failures are
            // gathered and thrown together in one DtoValidationException.
            if (!Validator.TryValidateObject(dto, new ValidationContext(dto), results, true))
            {
                throw new DtoValidationException(ApiErrorResponseTitles.InvalidDto, (int)VelreLor.AccountingCore.Constants.Enums.ErrorInConstant.InconsistentParameters, results);
            }
        }

        protected void ValidateNamedFileHeaderAndConfigureNamedFiles(params string[] requiredTypes)
        {
            // Needs a constructor that supplied the named-file processor, which receives the
            // request headers together with the required types.
            _namedFileRequestProcessor.Populate(Request.Headers, requiredTypes);
        }

        /// <summary>
        /// A null take stays null and values at or below the limit pass through; with no
        /// MaxPageSize setting the limit is 10000, so take 25000 becomes 10000.
        /// </summary>
        protected void RestrictTake(ref int? take)
        {
            int max = MaxPageSize;
            if (take.HasValue && take.Value > max)
            {
                take = max;
            }

        }

        /// <summary>
        /// For two or more characters only the first is upper-cased with the invariant culture
        /// ("abc" gives "Abc"); a single character or empty string goes through ToUpper whole.
        /// </summary>
        private string FirstLetterToUpperCase(string str)
        {

            if (str == null)
                return null;

            if (str.Length > 1)
                return char.ToUpper(str[0], CultureInfo.InvariantCulture) + str.Substring(1);

            return str.ToUpper(CultureInfo.InvariantCulture);
        }

        private void InitMembers()
        {
            // Every constructor ends here, so each controller instance gets its own handler.
            ResponseHandler = new ResponseHandling.ResponseHandler();
        }
    }
}
