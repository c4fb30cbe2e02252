using System;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.LicenseAdmin.Core;
using VelreLor.Mobile.WebAPI.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Models.Common;
using Sage.PersistentStorage;
using System.Web.Http;
using System.Web.Http.Description;
using Sage.ALLAREL.dbo;
namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    /// <summary>
    /// Contains action methods related to the database table list
    /// </summary>
    [RoutePrefix("api/tablelist")]
    [SageLicense("MP")]
    public class TableListController : BaseApiController
    {
        /// <summary>
        /// Calls the API to retrieve the full list of tables
        /// </summary>
        /// <returns>The HTTP response containing the table names by index</returns>
        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("getfulltablelist")]
        [SagePermission()]
        [ResponseType(typeof(Dictionary<int, String>))]
        [APIGroup(APIGroupEnum.Common)]
        public IHttpActionResult RetrieveTableList()
        {
            // Keys are the enum's underlying integers, so the list is only complete and correct if
            // TableEnumeration values run contiguously from zero with no gaps or explicit
            // numbering.
            Dictionary<int, String> tableList = new Dictionary<int, string>();
            // The name count is read again on every pass; with N names the loop casts 0..N-1, so
            // an enum whose values start at 1 would yield one numeric name and miss the last
            // member.
            for (var i = 0; i < Enum.GetNames(typeof(TableEnumeration)).Length; i++)
            {
                // A cast of an undefined value still succeeds and ToString returns its digits, so
                // gaps in the enum show up as numeric names rather than failing.
                tableList.Add(i, ((TableEnumeration)i).ToString());
            }
            return Ok<Dictionary<int, String>>(tableList);
        }


    }
}
