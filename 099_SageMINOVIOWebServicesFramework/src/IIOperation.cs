using System.Collections.Generic;
using System.Xml;

namespace Sage.MINOVIO.WebServices.Framework
{
	/// <summary>
	/// Implementations supply records and schema for one named record view; the schema and
	/// customisations are merged with XMLHelper.
	/// </summary>
	public interface IDataView
	{
		/// <summary>
		/// This function will fetch and convert the ERP records into an ERPDataList object which
		/// will be converted to a XmlDocument representing the records by the XMLBroker.
		/// </summary>
		/// <returns>ERPDataList representing the records being returned from the fetch.</returns>
		ERPDataList FetchData(List<OrderBy> orderBy, List<FilterBy> filterBy);

		/// <summary>
		/// This function should return an XmlNode that represents the Schema of the records being
		/// returned by the fetch. This can inlude namespace&lt;-&gt; value for the schema.
		/// For example:
		/// <code>
		/// return BuildSchemaXml();
		/// //Note that this is not how the generated code will return the data, rather it is just an example.
		/// XmlNode GenerateSchema(){
		///   XmlDocument schemaDoc = new XmlDocument();
		///   schemaDoc.Load(File.Path.ToSchema());
		///   return schemaDoc.DocumentElement;
		/// }
		///    
		/// </code>
		/// </summary>
		/// <returns> A XmlNode that represents the schema of the records this object is returning .</returns>
		XmlNode GetSchema();

		string Name { get; }

		string ForeignID { get; }

		/// <summary>
		/// This function can be meerged with a generated Schema, to allow for custom fields.
		/// If none present, return null.
		/// Should return the ERP as the root node and include sub-elements for custom fields
		/// <c>
		/// &lt;custom&gt;
		///     &lt;element name='field1' type='xsd:string' minOccurs='0' maxOccurs='1'/&gt;
		///     &lt;element name='field2' type='x:string' default=''/&gt;
		///     &lt;!-- note that you can also allow for other custom implementation in this node if need be. --&gt;
		///     &lt;element name='field3' type='x:string' default='' maxOccurs='unbounded'/&gt;
		///     &lt;element name='field4'&gt;
		///         &lt;element name='subField1'/&gt;
		///         &lt;element name='subField2'/&gt;
		///     &lt;element&gt;
		///     &lt;element name='field5'&gt;
		///     .....
		/// &lt;/custom&gt;
		/// </c>
		/// </summary>
		/// <returns>A xml node element that represents the customisation.</returns>
		XmlNode GetCustomisations();

		string ExternalPrefix { get; }
		
		Dictionary<string, object> ExcludePrefix { get; }

		string Context { get; }
	}

	public interface IInitiateDataView
	{
		/// <summary>
		/// This function will create a instance of a IDataView object requested by the caller.
		/// This should be called within the IDataInitiator CreateDataView method, and does not require calling
		/// externally.
		/// </summary>
		/// <param name="name">The name of the ERP instance requested. The names should map to the names supplied in GetDataViewList.</param>
		/// <returns>An instance of the requested ERP IDataView object</returns>
		IDataView CreateDataView(string name);

		/// <summary>
		/// This function will create a list of ERPs supported by the broker.
		/// </summary>
		List<string> GetDataViewList();
	}
}
