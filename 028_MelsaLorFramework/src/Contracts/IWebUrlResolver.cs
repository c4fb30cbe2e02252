/*
 * Builds a URL from a base URL and an action; the id, parameters and area are optional and default
 * to null.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Contracts
{
    public interface IWebUrlResolver
    {
        string ResolveUrl(string baseUrl, WebUrlActionLink action, Guid? id = null, Dictionary<string, object> parameters = null, WebApiArea? actionArea = null);
    }
}
