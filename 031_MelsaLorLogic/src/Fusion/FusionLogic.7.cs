using System.Net.Http;
using MelsaLor.Framework.Models.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core.Factories;
using MelsaLor.CacheProvider;
using MelsaLor.Framework.Models.Queries;
using MelsaLor.SystemRepository.Factories;
using MelsaLor.Core;
using MelsaLor.Framework.Models;
using Newtonsoft.Json;
using MelsaLor.Framework;
using MelsaLor.Framework.Models.Fusion;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using MelsaLor.Framework.Models.Reports;
using Newtonsoft.Json.Converters;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
    }
}
