// Stands in for the AOF framework's Sage.Business.AOF.ComponentFactory: creates a registered component (its type name is in the "Component" table of the AOF metadata beside the program).
using System;
using System.Data;

namespace Sage.Business.AOF
{
    public static class ComponentFactory
    {
        public static object CreateEntityExtension(Guid componentId)
        {
            try
            {
                foreach (DataRow row in SageEntityService.MetaData.Tables["Component"].Rows)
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
