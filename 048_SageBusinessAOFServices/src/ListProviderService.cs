using System;
using Sage.Data.MetaData;
using System.Data;
using System.Collections;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Contains helper methods for List Providers.
  /// </summary>
  public static class ListProviderService
  {
    /// <summary>
    /// Determines if an EntityExtension has an IListProviderFactory or an IListProvider
    /// Based on the EntityID and ExtensionCategoryID
    /// </summary>
    /// <param name="session">The current session</param>
    /// <param name="EntityId">The EntityId to check for a ListProvider for.</param>
    /// <returns>bool</returns>
    public static bool HasListProvider(Sage.AOF.ISession session, Guid EntityId)
    {
      bool retVal = false;

      // A null session or empty entity id returns false without querying.
      if (session != null && EntityId != Guid.Empty)
      {
        DataTable listProviders = GetListProvider(session, EntityId);
        retVal = listProviders.Rows.Count > 0;
      }
      return retVal;
    }

    /// <summary>
    /// Create a list provider.
    /// </summary>
    /// <param name="session">Session</param>
    /// <param name="field">The DataField that needs an IListProvider created for it.</param>
    /// <returns>IListProvider</returns>
    public static IListProvider CreateListProvider(Sage.AOF.ISession session, IDataField field)
    {
      return CreateListProvider(session, field, string.Empty);
    }

    /// <summary>
    /// Create a list provider.
    /// </summary>
    /// <param name="session">Session</param>
    /// <param name="field">The DataField that needs an IListProvider created for it.</param>
    /// <param name="viewName">The name of the View containing this primary data field</param>
    /// <returns>IListProvider</returns>
    public static IListProvider CreateListProvider(Sage.AOF.ISession session, IDataField field, string viewName)
    {
      if (session == null)
        return null;

      // An empty entity id has no extensions to look up, so no provider is created; a null field
      // throws here.
      if (field.EntityId == Guid.Empty)
        return null;

      DataTable listProvider = GetListProvider(session, field.EntityId);

      DataRow dr = null;
      // When several extensions match, only the first row is used.
      if (listProvider.Rows.Count >= 1) 
      {
        dr = listProvider.Rows[0];
      }
      
      IListProvider provider = null;
      if (dr != null)
      {
        try
        {
          object oProvider = ComponentFactory.CreateEntityExtension(((Guid)dr["ComponentId"]));

          // The component may be a provider itself or a factory that builds one per view and
          // section; any other type yields null.
          if (oProvider is IListProvider)
          {
            provider = oProvider as IListProvider;
          }
          else if (oProvider is IListProviderFactory)
          {
            IListProviderFactory factory = (oProvider as IListProviderFactory);
            provider = factory.Create(new ListProviderFactoryParams(viewName, field.SectionNumber));
          }
        }
        catch (Sage.Activation.TypeFactoryException)
        {
          throw;
        }
      }

      return provider;
    }

    /// <summary>
    /// Gets the list provider for a list of entityExtension.
    /// </summary>
    /// <param name="session">The current session.</param>
    /// <param name="entityId">The Id of the entity whose view is being loaded.</param>
    ///
    /// <returns>list provider corresponsidng to a list of entityId</returns>
    private static DataTable GetListProvider(Sage.AOF.ISession session, Guid entityId)
    {
      IEntityService svc = EntityServiceFactory.Create(session);

      Hashtable parameters = new Hashtable();
      parameters.Add("@EntityId", entityId);
      // Restricts the query to the list-provider extension category; ListProviderServiceBuilder
      // filters on this same parameter name.
      parameters.Add("@EntityExtensionCategoryId", new Guid("5b79b09f-5e43-49b6-bdfc-40e4639cb1bc"));
      
      DataSet ds = svc.GetEntity("EntityExtension", "ExtensionsByEntityIDCategoryID", parameters);

      // The builder always returns exactly one table, so Tables[0] exists even when no rows match.
      return ds.Tables[0];
    }
  }

  /// <summary>
  /// Parameters passed into the ListProvider factory
  /// 
  /// This implementation supports both the old set of properties inherited from IViewModel
  /// (prior to the AOF split) and the new set of properties passed in from IViewModelServices
  /// 
  /// We retain the legacy request pattern so that previous versions of the 
  /// software ran not break
  /// </summary>
  internal class ListProviderFactoryParams : IListProviderFactoryParams, IListProviderFactoryLegacyParams
  {
    string _viewName;
    int _sectionNumber;

    /// <summary>
    /// Constructor of the ListProviderFactoryParams class
    /// </summary>
    /// <param name="viewName">Name of the view</param>
    /// <param name="sectionNumber">Indicates in which section the view should reside.</param>
    public ListProviderFactoryParams(string viewName, int sectionNumber)
    {
      _viewName = viewName;
      _sectionNumber = sectionNumber;
    }

    /// <summary>
    /// Gets the name of the view
    /// </summary>
    public string ViewName
    {
      get { return _viewName; }
    }

    /// <summary>
    /// Gets an indicator of which section of the view the list provider exists
    /// </summary>
    public int SectionNumber
    {
      get { return _sectionNumber; }
    }
  }

}
