/*
 * Lets a task look up its XML configuration node by task ID.
 */
#region Using Directives
using System.Xml;
#endregion


namespace Sage.HubService
{
    public interface IHubTaskServices
    {
        XmlNode GetTaskConfiguration(string taskID);
    }
}
