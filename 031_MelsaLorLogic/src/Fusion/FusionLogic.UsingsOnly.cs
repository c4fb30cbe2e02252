using System.Net.Http;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core.Factories;
using MelsaLor.CacheProvider;
using MelsaLor.Core;
using MelsaLor.Framework.Models;
using Newtonsoft.Json;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace MelsaLor.Logic.Fusion
{
    public partial class FusionLogic : BusinessLogicBase, IFusionLogic
    {
    }
}
