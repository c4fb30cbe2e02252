// Stands in for the AOF framework's Sage.Business.AOF.ComponentFactory: creates a registered component (its type name is in the "Component" table of MetaData.xml beside the program).
using System;
using System.Data;
using System.IO;

namespace Sage.Business.AOF
{
    public static class ComponentFactory
    {
        public static object CreateEntityExtension(Guid componentId)
        {
            try
            {
                DataSet metaData = new DataSet();
                metaData.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MetaData.xml"));
                foreach (DataRow row in metaData.Tables["Component"].Rows)
                {
                    if (new Guid(row["ComponentId"].ToString()) == componentId)
                        return SageEntityService.CreateComponentFromName(row["TypeName"].ToString());
                }
                throw new ArgumentException("No component " + componentId, "componentId");
            }
            catch (Exception ex)
            {
                throw new Sage.Activation.TypeFactoryException("The component " + componentId + " could not be created.", ex);
            }
        }
    }
}
