using System;
using System.Collections.Generic;
using System.IO;
using Sage.MINOVIO.WebServices.Framework;
using Slxerp = Sage.MINOVIO.WebServices.Framework;
using Sage.MINOVIO.WebServices.Resources;
using System.Xml;

namespace Sage.MINOVIO.WebServices.DataObjects
{
	/// <summary>
	/// Shared base for the target wrappers. Subclasses supply the entity name and messages, and
	/// this class edits the target XML: the root element holds the record's attributes, and Address
	/// children are keyed by Type.
	/// </summary>
	public abstract class SageStoDataWrapper
	{
		#region Fields

		/// <summary>
		/// Set by callers; this class itself never reads it.
		/// </summary>
		public bool IgnoreInactiveEntities = false;

		// Enums for logging
		public static string CHANGES_FOREIGNID = "ForeignID";
		public static string CHANGES_LOCALID = "LocalID";

		/// <summary>
		/// Eight zero fields, as a token for retrieving from the start.
		/// </summary>
		public static string FIRSTTOKEN = "0,0,0,0,0,0,0,0";

		private string _userName;
		private string _password;
		private string _companyName;

		// These two elements should be retrieved with OOB MetaData
		public static string CHANGE_PRIMARYKEY = "ID";
		// This is mapped to data in the WIO files and were are adding the Type attribute here.
		public const string CHANGE_ADDRESSES = "addresses";
		public const string CHANGE_ADDRESS = "address";

		public const string CHANGE_EMAILS = "emails";
		public const string CHANGE_EMAIL = "email";
		public const string CHANGE_EMAIL_TYPE = "type";
		public const string CHANGE_EMAIL_EMAILADDRESS = "EmailAddress";

		public const string CHANGE_PHONES = "phones";
		public const string CHANGE_PHONE = "phone";
		public const string CHANGE_PHONE_TYPE = "type";
		public const string CHANGE_PHONE_COUNTRYCODE = "countrycode";
		public const string CHANGE_PHONE_AREACODE = "areacode";
		public const string CHANGE_PHONE_NUMBER = "number";

		private XmlDocument _metaDataDoc;

		#endregion

		#region Properties

		protected abstract string LibraryInformation { get; }
		protected abstract string GetTargetsMessage { get; }
		protected abstract string GetTargetsMessageByDate { get; }
		protected abstract string GetDateParameter( string date );
		protected abstract string TargetEntityType { get; }
		protected abstract string GetTargetMessage { get; }
		protected abstract string CreateTargetMessage { get; }
		protected abstract string DeleteTargetMessage { get; }
		protected abstract string UpdateTargetMessage { get; }

		#endregion

		#region Abstract Methods

		/// <summary>
		/// Handles the deletion of phone numbers.
		/// Override this message for business process specific code.
		/// </summary>
		/// <param name="targetXml">The targetXML to work with.</param>
		/// <param name="phoneType">The phone type to be deleted.</param>
		/// <returns>ERPTransactionResult</returns>
		protected abstract ERPTransactionResult ProcessDeletePhone( ref string targetXml, string phoneType );
		
		/// <summary>
		/// Handles the create or update of phone numbers.
		/// Inheriting classes should override this message for business process specific code.
		/// </summary>
		/// <param name="targetXml">The targetXML to work with.</param>
		/// <param name="phoneChange">The phone information to work with.</param>
		/// <param name="phoneType">The phone type to be created or updated.</param>
		/// <returns>ERPTransactionResult</returns>
		protected abstract ERPTransactionResult ProcessCreateOrUpdatePhone( ref string targetXml, DataChange phoneChange, string phoneType );

		/// <summary>
		/// This method validates and updates the STO target.
		/// </summary>
		/// <param name="targetXml">The targetXML to work with.</param>
		[CLSCompliant( false )]
		protected abstract Sage.MINOVIO.WebServices.Framework.ERPData ProcessStoTarget( string targetXml );

		/// <summary>
		/// This method validates and updates the data in the target's address.
		/// </summary>
		/// <param name="targetXml">The targetXML to work with.</param>
		/// <param name="primaryKey">The target primarykey for reference.</param>
		/// <param name="token">The token.</param>
		/// <returns>addresses ERPData</returns>
		[CLSCompliant( false )]
		protected abstract Sage.MINOVIO.WebServices.Framework.ERPData ProcessStoAddress( string targetXml, string primaryKey, string token );

		/// <summary>
		/// Handles the create, update, or delete of an Address.
		/// Inheriting classes should override this message for business process specific code.
		/// </summary>
		/// <param name="targetXml">The targetXML to work with.</param>
		/// <param name="oChange">The address information to work with.</param>
		/// <returns>ERPTransactionResult</returns>
		protected abstract ERPTransactionResult ProcessAddress( ref string targetXml, DataChange oChange );
		
		#endregion

		#region Public Abstract Methods

		/// <summary>
		/// Creates a mas90 target or throws an exception.
		/// </summary>
		/// <param name="detailsToCreate">Target details in oData XML format.</param>
		/// <param name="crudParams">Crud parameters</param>
		/// <returns></returns>
		public abstract ERPTransactionResult Create( DataChange detailsToCreate, CrudParameters crudParams );

		/// <summary>
		/// Updates a mas90 customer or throws an exception.
		/// </summary>
		/// <param name="detailsToUpdate">Target details in oData XML format.</param>
		/// <param name="crudParams">Crud parameters</param>
		/// <returns></returns>
		public abstract ERPTransactionResult Update( DataChange detailsToUpdate, CrudParameters crudParams );

		/// <summary>
		/// Deletes a mas90 target or throws an exception.
		/// </summary>
		/// <param name="detailsToDelete">Target details in oData XML format.</param>
		/// <returns></returns>
		public abstract ERPTransactionResult Delete( DataChange detailsToDelete );

		/// <summary>
		/// Returns a list of a ERP target entities based on token.
		/// Set token to string.Empty to retrieve all active targets.
		/// </summary>
		/// <param name="lastIdentity"></param>
		/// <returns></returns>
		protected abstract Sage.MINOVIO.WebServices.Framework.ERPDataList GetCreatedAndUpdated( string lastIdentity );

		#endregion

		#region Public Properties

		protected string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}
		protected string CompanyName
		{
			get
			{
				return _companyName;
			}

			set
			{
				// Parse out and double escape the backslashes 
				_companyName = value;
				// Only values that do not already contain doubled separators go through the
				// escaping step.
				if( !_companyName.Contains( @"\\" ) && !_companyName.Contains( @"//" ) )
				{
					_companyName.Replace( @"\", @"\\" );
					_companyName.Replace( @"/", @"\\" );
				}
			}
		}
		protected string Password
		{
			get { return _password; }
			set { _password = value; }
		} 

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <param name="companyName"></param>
		public SageStoDataWrapper( string userName, string password, string companyName )
		{
			UserName = userName;
			Password = password;
			CompanyName = companyName;

			_metaDataDoc = new System.Xml.XmlDocument();
			// The metadata is parsed once per instance and reused for every length and description
			// lookup.
			_metaDataDoc.LoadXml( MetaData.CompanyAndPersonMetaData );
		} 

		#endregion

		#region Methods

		/// <summary>
		/// Processes an array of DataChanges against the targetXml.  Returns ERPTransactionResult that indicate the results created, updated, or deleted.
		/// </summary>
		/// <param name="targetXml">The targetXml to work with.</param>
		/// <param name="changes">Array of DataChanges.</param>
		/// <returns></returns>
		protected ERPTransactionResult[] ProcessMainPhones( ref string targetXml, List<DataChange> changes )
		{
			if( string.IsNullOrEmpty( targetXml ) )
				throw new ArgumentNullException( "targetXml", "Cannot process a Null or Empty targetXml" );

			if( changes == null )
				throw new ArgumentNullException( "changes" );

			List<ERPTransactionResult> retVal = new List<ERPTransactionResult>();

			foreach( DataChange change in changes )
			{
				// The first change whose entity is not "phones" ends the whole loop, so later
				// changes in the list are not processed.
				if( change.Entity.ToLower() != CHANGE_PHONES )
					break; // Get out of the loop - no address at all.

				if( change.ChangeList.Count < 1 || change.ChangeList[CHANGE_PHONE] == null )
					throw new Exception( "There were no phones specified in the phones node. There is nothing to update." );

				foreach( DataChange phoneChange in change.ChangeList[CHANGE_PHONE] as List<DataChange> )
				{
					// A non-phone entry or an entry with no type stops the remaining phones in
					// this group.
					if( phoneChange.Entity.ToLower() != CHANGE_PHONE )
						break;

					// Extract the phone Type
					object phoneType = Utilities.GetNamedValue( CHANGE_PHONE_TYPE, phoneChange.ChangeList );
					if( phoneType == null )
						break; // This shouldn't happen, but if it does, we won't have enough information to update a phone number and we'll want to get out of the loop.

					string phoneTypeStr = phoneType.ToString();
					ERPTransactionResult phoneResult = null;

					switch( phoneChange.ChangeType )
					{
						case ERPTransactionActionEnum.Add:
						case ERPTransactionActionEnum.Change:
							// Add and Change share one path. Other change types leave phoneResult
							// null and produce no result entry.
							phoneResult = ProcessCreateOrUpdatePhone( ref targetXml, phoneChange, phoneTypeStr );
							break;
						case ERPTransactionActionEnum.Delete:
							phoneResult = ProcessDeletePhone( ref targetXml, phoneTypeStr );
							break;
					}

					if( phoneResult != null )
					{
						phoneResult.Action = phoneChange.ChangeType;
						// The key is read after the phone was applied, giving "<ID>-<phone type>",
						// e.g. "1001-Work".
						phoneResult.ERPID = string.Format( "{0}-{1}", ExtractAttributeValueFromTargetXml( targetXml, CHANGE_PRIMARYKEY ), phoneTypeStr );
						phoneResult.Name = phoneChange.Entity;
						phoneResult.Status = ERPTransactionStatusEnum.Success;
						phoneResult.ForeignID = phoneChange.ForeignID;
						retVal.Add( phoneResult );
					}
				}
			}

			return retVal.ToArray();
		}

		/// <summary>
		/// Processes an array of DataChanges against a targetXml.  Returns ERPTransactionResults indications of work created, updated, or deleted.
		/// </summary>
		/// <remarks>This call only addresses the Email Address because our target tables in MAS90 do not reserve classification of emails.</remarks>
		/// <param name="targetXml">The targetXml to work with.</param>
		/// <param name="changes">Array of DataChanges.</param>
		/// <returns></returns>
		protected ERPTransactionResult[] ProcessEmails( ref string targetXml, List<DataChange> changes )
		{
			// changes is dereferenced here, so a null list throws before the try block.
			Logger.Debug( string.Format( "Sage.STO.WebServices.DataObjects.SageStoDataWrapper.ProcessEmails({0}, {1})", targetXml, changes.ToString() ) );

			try
			{
				object emailType;
				List<ERPTransactionResult> retVal = new List<ERPTransactionResult>();
				foreach( DataChange change in changes )
				{
					if( change.Entity.ToLower() != CHANGE_EMAILS )
					{
						Logger.Warn( string.Format( Strings.UnexpectedEntityType, change.Entity.ToLower(), CHANGE_EMAILS ) );
						continue;
					}

					foreach( DataChange emailChange in ( change.ChangeList[CHANGE_EMAIL] as List<DataChange> ) )
					{
						// An Unknown change type stops processing of the remaining e-mails in this
						// group.
						if( emailChange.ChangeType == ERPTransactionActionEnum.Unknown )
						{
							Logger.Warn( string.Format( Strings.UnexpectedChangeType, emailChange.ChangeType ) );
							break;
						}

						// Only business e-mails are applied. An e-mail with no type entry is
						// treated as business and applied.
						if( emailChange.ChangeList.TryGetValue( CHANGE_EMAIL_TYPE, out emailType ) )
							if( emailChange.ChangeList[CHANGE_EMAIL_TYPE].ToString().ToLower() != Strings.EmailTypeBusiness.ToLower() )
							{
								Logger.Warn( string.Format( Strings.IgnoringEmailType, emailChange.ChangeList[CHANGE_EMAIL_TYPE] ) );
								continue;
							}

						switch( emailChange.ChangeType )
						{
							case ERPTransactionActionEnum.Add:
							case ERPTransactionActionEnum.Change:
								try
								{
									SetAttributeValueToTargetXml( ref targetXml, CHANGE_EMAIL_EMAILADDRESS, Utilities.GetNamedValue( CHANGE_EMAIL_EMAILADDRESS, emailChange.ChangeList ).ToString() );
								}
								catch( Exception ex )
								{
									Logger.Error( CHANGE_EMAIL_EMAILADDRESS );
									throw ex;
								}
								
								break;
							case ERPTransactionActionEnum.Delete:
								// Delete blanks the address attribute rather than removing it, so
								// the root keeps the attribute for later updates.
								SetAttributeValueToTargetXml( ref targetXml, CHANGE_EMAIL_EMAILADDRESS, string.Empty );
								break;
						}

						var result = new ERPTransactionResult();
						result.Action = emailChange.ChangeType;
						result.ForeignID = emailChange.ForeignID;
						result.ERPID = ExtractAttributeValueFromTargetXml( targetXml, CHANGE_PRIMARYKEY );
						result.Message = emailChange.Entity;
						result.Name = emailChange.Entity;
						result.Status = ERPTransactionStatusEnum.Success; // Assume
						retVal.Add( result );
						// Only the first applied e-mail change in each "emails" entity produces a
						// result; the loop exits here.
						break;
					}
				}

				var arrRetVal = retVal.ToArray();
				Logger.Debug( string.Format( "Completed: Sage.STO.WebServices.DataObjects.SageStoDataWrapper.ProcessEmails({0}, {1})", targetXml, changes.ToString() ) );
				return arrRetVal;
			}
			catch( Exception ex )
			{
				string errs = string.Format( "Error processesing emails: {0}.", ex.Message );
				Logger.Error( errs, ex );
				// Every failure is rewrapped with a message prefix and the original as the inner
				// exception.
				throw new Exception( errs, ex );
			}
		}

		/// <summary>
		/// Appends the ERPData for STO-entered addresses to the changes.
		/// </summary>
		/// <param name="targetXml"></param>
		/// <param name="changes"></param>
		/// <param name="token"></param>
		protected void ProcessStoAddresses( string targetXml, ERPData changes, string token )
		{
			if( changes == null )
				throw new ArgumentNullException( "changes" );

			if( string.IsNullOrEmpty( targetXml ) )
				throw new ArgumentNullException( "targetXml", "Cannot process a Null or Empty targetXml" );

			List<ERPData> addresses = null;
			if( changes.DataList.ContainsKey( CHANGE_ADDRESSES ) )
			{
				addresses = changes.DataList[CHANGE_ADDRESSES] as List<ERPData>;
				// The existing address list is taken out and re-added after the STO addresses are
				// appended, so the key holds both. It is added back only when the combined list is
				// non-empty.
				changes.DataList.Remove( CHANGE_ADDRESSES );
			}
			else
				addresses = new List<ERPData>();

			XmlDocument doc = new XmlDocument();
			doc.LoadXml( targetXml );

			var addressNode = doc.SelectSingleNode( string.Format( "/{0}/Address", TargetEntityType ) );
			// Walks forward from the first Address child and stops at the first sibling with
			// another name, so Address elements after a different element are not collected.
			while( addressNode != null && addressNode.Name == @"Address" )
			{
				// The primary key is read from the full target XML, because the address fragment
				// alone does not carry it.
				ERPData addressType = ProcessStoAddress( addressNode.OuterXml, ExtractAttributeValueFromTargetXml( targetXml, CHANGE_PRIMARYKEY ), token );
				addresses.Add( addressType );
				addressNode = addressNode.NextSibling;
			}

			if( addresses.Count > 0 )
				changes.DataList.Add( CHANGE_ADDRESSES, addresses );
		}

		/// <summary>
		/// Processes data in the DataChange's ChangeList.  If the field to process exists, it is added to the processed list and a true is returned.  If not false is returned.
		/// </summary>
		/// <param name="detailsToCreate">The details to create.</param>
		/// <param name="processed">The list of processed fields.</param>
		/// <param name="FieldToProcess">The field to check for and add to the processed list if found.</param>
		/// <returns></returns>
		protected bool ProcessData( DataChange detailsToCreate, List<string> processed, string FieldToProcess )
		{
			// Adds the field to processed only when the change contains it, so callers can later
			// find fields that were not handled.
			bool retVal = false;

			if( detailsToCreate.ChangeList.ContainsKey( FieldToProcess ) )
			{
				processed.Add( FieldToProcess );
				retVal = true; ;
			}

			return retVal;
		}

		/// <summary>
		/// Extracts attributes form the top root element of an STO Xml Document.
		/// </summary>
		/// <param name="targetXml">The target xml string containing the attribute.</param>
		/// <param name="attributeName">The name of the attribute</param>
		/// <returns></returns>
		protected string ExtractAttributeValueFromTargetXml( string targetXml, string attributeName )
		{
			// The target entity is the root and contains the targetName and entityPrimaryKeyName used for logging and token generation.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml( targetXml );
			string retVal;
			// A missing attribute returns an empty string and is only logged at debug level, so
			// callers get "" as the ERPID part rather than an exception.
			XmlAttribute attribute = doc.DocumentElement.Attributes[attributeName];
			if( attribute == null )
			{
				retVal = String.Empty;
				Logger.Debug( string.Format( @"Unable to extract attribute ""{0}"" from targetXml: {1}", attributeName, targetXml ) );
			}
			else
				retVal = attribute.Value;

			return retVal;
		}

		/// <summary>
		/// Sets the value of the target's Xml attribute and max field length.
		/// </summary>
		/// <param name="targetXml">The target Xml ref string containing the name attribute</param>
		/// <param name="attributeName">This is the name of the attribute whose value will be set.</param>
		/// <param name="value">The value for the attribuet</param>
		protected void SetAttributeValueToTargetXml( ref string targetXml, string attributeName, string value )
		{
			// The target entity is the root and contains the targetName and entityPrimaryKeyName used for logging and token generation.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml( targetXml );

			// Truncation happens before the write, so the stored attribute never exceeds its
			// metadata MaxLength.
			value = TruncateAndLogIfNecessary( targetXml, attributeName, value );
			// The attribute must already exist on the root element; this sets an existing
			// attribute and does not add one.
			doc.DocumentElement.Attributes[attributeName].Value = value;
			// The caller's string is replaced with the reserialized document, so later calls see
			// this change.
			targetXml = doc.OuterXml;
		}

		protected string TruncateAndLogIfNecessary( string targetXml, string attributeName, string value )
		{
			int maxFieldLength = 0;
			// The length check runs only when metadata supplied a limit, so maxFieldLength 0 is
			// never applied by default. A null value throws here.
			if( GetMaxFieldLength( attributeName, ref maxFieldLength ) && value.Length > maxFieldLength )
			{
				// Remove(max) keeps the first max characters, e.g. a 45-character value with
				// MaxLength 30 keeps characters 0 to 29.
				var truncatedValue = value.Remove( maxFieldLength );
				LogTruncation( value, truncatedValue, targetXml, attributeName, "" );
				value = truncatedValue;
			}
			return value;
		}

		protected string TruncateAndLogAddressFieldIfNecessary( string targetXml, string attributeName, string value, string addressType )
		{
			// The address type is placed inside a quoted XPath predicate, so a type containing an
			// apostrophe breaks the query.
			var attributeXPath = string.Format( "Address[Type='{0}']/{1}", addressType, attributeName );
			int maxFieldLength = 0;
			if( GetMaxFieldLength( attributeXPath, ref maxFieldLength ) && value.Length > maxFieldLength )
			{
				var truncatedValue = value.Remove( maxFieldLength );
				LogTruncation( value, truncatedValue, targetXml, attributeXPath, addressType + " " );
				value = truncatedValue;
			}
			return value;
		}

		/// <summary>
		/// Same limit rule as TruncateAndLogIfNecessary, but nothing is logged.
		/// </summary>
		protected string TruncateIfNecessary( string attributeName, string value )
		{
			int maxFieldLength = 0;
			if( GetMaxFieldLength( attributeName, ref maxFieldLength ) && value.Length > maxFieldLength )
				value = value.Remove( maxFieldLength );

			return value;
		}

		private bool GetMaxFieldLength( string attributeXPath, ref int maxLength )
		{
			bool retVal = false;
			maxLength = 0;

			// Limits come from /MetaData/<TargetEntityType>/<field>/@MaxLength. If there is no
			// entry, this returns false and the value is kept at full length. A non-numeric
			// MaxLength makes Convert.ToInt32 throw.
			var node = _metaDataDoc.DocumentElement.SelectSingleNode( string.Format( @"/MetaData/{0}/{1}/@MaxLength", TargetEntityType, attributeXPath ) );
			if( node != null )
			{
				maxLength = Convert.ToInt32( node.Value );
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Logs the Truncation. Prepends the description with the fieldPrefix if contains a non-empty string.
		/// </summary>
		/// <param name="origValue"></param>
		/// <param name="resultValue"></param>
		/// <param name="targetXml"></param>
		/// <param name="attributeXPath"></param>
		/// <param name="fieldPrefix"></param>
		protected void LogTruncation( string origValue, string resultValue, string targetXml, string attributeXPath, string fieldPrefix = "" )
		{
			//<MetaData>
			//  <CompanyAndPerson>
			//    <Address name="Address">
			//      <StoEnum Value="Address1" Description="Address 1"/>
			//    </Address>
			//  </CompanyAndPerson>
			//</MetaData>

			var attributeDescription = "";
			XmlDocument doc = new XmlDocument();
			doc.LoadXml( targetXml );
			var targetNameNode = doc.DocumentElement.SelectSingleNode( string.Format( @"/{0}/@Name", TargetEntityType ) );

			var xpathQuery = string.Format( @"/MetaData/{0}/{1}/@Description", TargetEntityType, attributeXPath );
			var node = _metaDataDoc.DocumentElement.SelectSingleNode( xpathQuery );
			if( node != null )
			{
				attributeDescription = node.Value;
				// The prefix, e.g. "ShipTo ", tells apart the same field in different address
				// types in the log.
				if( !string.IsNullOrEmpty( fieldPrefix ) )
					attributeDescription = fieldPrefix + attributeDescription;
			}

			// The truncation warning is written only when the root has a Name attribute. Without a
			// metadata Description the field text is left empty.
			if( targetNameNode != null )
			{
				// An empty truncated value is replaced by a placeholder so the log line does not
				// show a blank.
				if( string.IsNullOrEmpty( resultValue ) )
					resultValue = Strings.TruncationLogEmptyResult;

				// 'Truncated %1$s to %2$s in Sage STO %@ type - TargetName = "%@", Original Value = "%@", Truncated value = "%@"
				Logger.Warn( string.Format( Strings.TruncationLog, attributeDescription.ToLower(), TargetEntityType.ToLower(), targetNameNode.Value, origValue, resultValue ) );
			}
		}

		/// <summary>
		/// Returns a target Xml with the singular TargetEntityType element and the attributeName/value.
		/// </summary>
		/// <param name="attributeName"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		protected string CreateTargetXmlAttributeValue( string attributeName, string value )
		{
			StringWriter xmlSW = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter( xmlSW );

			// No WriteStartDocument call is made, so the result is a single element with no XML
			// declaration, e.g. <Company ID="1001" />.
			writer.WriteStartElement( TargetEntityType );
			writer.WriteAttributeString( attributeName, value );
			writer.Flush();
			// Closing ends the open element before the buffer is read.
			writer.Close();

			return xmlSW.ToString();
		}

		/// <summary>
		/// Blanks Address (Xml attribute = Address1) from the changes, updates the target Xml with the transaction and returns an ERPTransactionResult with CHANGE_ADDRESSES as the name and the change type as the action.
		/// </summary>
		/// <param name="targetXml">The targetXml to work with.</param>
		/// <param name="oAddressChange">The DataChange that contains the addresses as defined in the phones definition from MetaData.</param>
		/// <returns>ERPTransactionResult</returns>
		protected ERPTransactionResult DeleteAddress( ref string targetXml, DataChange oAddressChange )
		{
			Logger.Debug( string.Format( "Sage.STO.WebServices.DataObjects.SageStoDataWrapper.DeleteAddress({0})", oAddressChange ) );
			if( string.IsNullOrEmpty( targetXml ) )
				throw new ArgumentNullException( "targetXml", "Cannot Delete a Null or Empty targetXml" );

			if( oAddressChange == null )
				throw new ArgumentNullException( "oAddressChange" );

			ERPTransactionResult retVal = new ERPTransactionResult();

			// Localid contains a changeId and type:
			// ChangeId = <changeId>-address
			// ChangeId = <changeId>-phone
			var addressType = oAddressChange.ChangeList[CHANGES_LOCALID].ToString();
			int pos = 0;
			// Strips the leading GUID and its separator from LocalID to leave the address type.
			// Guid.Empty.ToString() is 36 characters, so 37 are removed: "<36-char guid>-ShipTo"
			// becomes "ShipTo". A LocalID shorter than 37 characters makes Remove throw.
			addressType = addressType.Remove( pos, Guid.Empty.ToString().Length + 1 );

			XmlDocument doc = new XmlDocument();
			doc.LoadXml( targetXml );
			// Reuses the Address child whose Type matches. If there is none, a new Address element
			// is appended, so a delete of an unknown type still leaves an emptied address in the
			// XML.
			var addressNode = doc.SelectSingleNode( string.Format( "/{0}/Address[@Type='{1}']", TargetEntityType, addressType ) );
			if( addressNode == null )
				addressNode = doc.DocumentElement.AppendChild( doc.CreateElement( @"Address" ) );

			var typeAttribute = doc.CreateAttribute( "Type" );
			typeAttribute.Value = addressType;
			// Append on an attribute collection replaces any attribute with the same name, so an
			// existing node keeps a single Type and each field below is overwritten rather than
			// duplicated.
			addressNode.Attributes.Append( typeAttribute );

			// Assign Default address attribute values using what was passed in
			var address1Attribute = doc.CreateAttribute( @"Address1" );
			address1Attribute.Value = String.Empty;
			addressNode.Attributes.Append( address1Attribute );
			var address2Attribute = doc.CreateAttribute( @"Address2" );
			address2Attribute.Value = String.Empty;
			addressNode.Attributes.Append( address2Attribute );
			var address3Attribute = doc.CreateAttribute( @"Address3" );
			address3Attribute.Value = String.Empty;
			addressNode.Attributes.Append( address3Attribute );
			var address4Attribute = doc.CreateAttribute( @"Address4" );
			address4Attribute.Value = String.Empty;
			addressNode.Attributes.Append( address4Attribute );
			var cityAttribute = doc.CreateAttribute( @"City" );
			cityAttribute.Value = String.Empty;
			addressNode.Attributes.Append( cityAttribute );
			var stateAttribute = doc.CreateAttribute( @"State" );
			stateAttribute.Value = String.Empty;
			addressNode.Attributes.Append( stateAttribute );
			var postalcodeAttribute = doc.CreateAttribute( @"PostalCode" );
			postalcodeAttribute.Value = String.Empty;
			addressNode.Attributes.Append( postalcodeAttribute );
			var countryAttribute = doc.CreateAttribute( @"Country" );
			countryAttribute.Value = String.Empty;
			addressNode.Attributes.Append( countryAttribute );

			targetXml = doc.OuterXml;

			retVal.Action = oAddressChange.ChangeType;
			retVal.ERPID = ExtractAttributeValueFromTargetXml( targetXml, CHANGE_PRIMARYKEY );
			retVal.Message = "Address deleted.";
			retVal.Name = oAddressChange.Entity;
			retVal.Status = ERPTransactionStatusEnum.Success;
			retVal.ForeignID = oAddressChange.ForeignID;
			Logger.Debug( string.Format( "Completed: Sage.STO.WebServices.DataObjects.SageStoDataWrapper.DeleteAddress({0})", oAddressChange ) );

			return retVal;
		}

		/// <summary>
		/// Processes address fields and returns an ERPTransactionResult with CHANGE_ADDRESSES as the name and the change type as the action.
		/// </summary>
		/// <param name="targetXml">The targetXml to work with.</param>
		/// <param name="oAddressChange">The addresses as defined in the phones definition from MetaData.</param>
		/// <param name="addressType">The type of address.  Since we don't have types that is \<guid\>-ShipTo or \<guid\>-BillTo for this pattern.</param>
		/// <returns>ERPTransactionResult</returns>
		protected ERPTransactionResult ProcessAddressFields( ref string targetXml, DataChange oAddressChange, string addressType )
		{
			ERPTransactionResult retVal = new ERPTransactionResult();

			object address;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml( targetXml );

			// Same lookup-or-append rule as DeleteAddress: one Address element per Type, created
			// on first use.
			var addressNode = doc.SelectSingleNode( string.Format( "/{0}/Address[@Type='{1}']", TargetEntityType, addressType ) );
			if( addressNode == null )
				addressNode = doc.DocumentElement.AppendChild( doc.CreateElement( @"Address" ) );

			var typeAttribute = doc.CreateAttribute( "Type" );
			typeAttribute.Value = addressType;
			addressNode.Attributes.Append( typeAttribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESS1, oAddressChange.ChangeList );
			var address1Attribute = doc.CreateAttribute( @"Address1" );
			address1Attribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			// Truncation is checked against the metadata path Address[Type='<type>']/Address1, so
			// limits can differ per address type. The unmodified targetXml is passed only so the
			// log can show the target's Name.
			address1Attribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "Address1", address1Attribute.Value, addressType );
			addressNode.Attributes.Append( address1Attribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESS2, oAddressChange.ChangeList );
			var address2Attribute = doc.CreateAttribute( @"Address2" );
			address2Attribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			address2Attribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "Address2", address2Attribute.Value, addressType );
			addressNode.Attributes.Append( address2Attribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESS3, oAddressChange.ChangeList );
			var address3Attribute = doc.CreateAttribute( @"Address3" );
			address3Attribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			address3Attribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "Address3", address3Attribute.Value, addressType );
			addressNode.Attributes.Append( address3Attribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESS4, oAddressChange.ChangeList );
			var address4Attribute = doc.CreateAttribute( @"Address4" );
			address4Attribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			address4Attribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "Address4", address4Attribute.Value, addressType );
			addressNode.Attributes.Append( address4Attribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESSCITY, oAddressChange.ChangeList );
			var cityAttribute = doc.CreateAttribute( @"City" );
			cityAttribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			cityAttribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "City", cityAttribute.Value, addressType );
			addressNode.Attributes.Append( cityAttribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESSSTATE, oAddressChange.ChangeList );
			var stateAttribute = doc.CreateAttribute( @"State" );
			stateAttribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			stateAttribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "State", stateAttribute.Value, addressType );
			addressNode.Attributes.Append( stateAttribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESSPOSTCODE, oAddressChange.ChangeList );
			var postalcodeAttribute = doc.CreateAttribute( @"PostalCode" );
			// A field missing from the change is written as an empty string, so an update always
			// sets all eight address attributes, not just the ones sent.
			postalcodeAttribute.Value = ( address != null ) ? address.ToString() : string.Empty; ;
			postalcodeAttribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "PostalCode", postalcodeAttribute.Value, addressType );
			addressNode.Attributes.Append( postalcodeAttribute );

			address = Utilities.GetNamedValue( Address.CHANGE_ADDRESSCOUNTRY, oAddressChange.ChangeList );
			var countryAttribute = doc.CreateAttribute( @"Country" );
			countryAttribute.Value = ( address != null ) ? address.ToString() : string.Empty;
			countryAttribute.Value = TruncateAndLogAddressFieldIfNecessary( targetXml, "Country", countryAttribute.Value, addressType );
			addressNode.Attributes.Append( countryAttribute );

			targetXml = doc.OuterXml;

			retVal.Action = oAddressChange.ChangeType;
			// ERPID combines the primary key and address type, e.g. ID "1001" and type "ShipTo"
			// give "1001-ShipTo".
			retVal.ERPID = string.Format( "{0}-{1}", ExtractAttributeValueFromTargetXml( targetXml, CHANGE_PRIMARYKEY ), addressType );
			retVal.Message = "Address processed.";
			retVal.Name = oAddressChange.Entity;
			retVal.Status = ERPTransactionStatusEnum.Success;
			retVal.ForeignID = oAddressChange.ForeignID;

			return retVal;
		}

		/// <summary>
		/// Processes an array of DataChanges against a targetXml.  Returns ERPTransactionResults indications of work created, updated, or deleted.
		/// </summary>
		/// <param name="targetXml">The targetXml to work with.</param>
		/// <param name="changes">Array of DataChanges.</param>
		/// <returns></returns>
		protected ERPTransactionResult[] ProcessAddresses( ref string targetXml, List<DataChange> changes )
		{
			if( string.IsNullOrEmpty( targetXml ) )
				throw new ArgumentNullException( "targetXml", "Cannot process a Null or Empty targetXml" );

			if( changes == null )
				throw new ArgumentNullException( "changes" );

			// Exactly one change is accepted; an empty list or more than one throws.
			if( changes.Count != 1 )
				throw new ArgumentOutOfRangeException( "changes", "The list of data changes must have one and only one change." );

			List<DataChange> addressChanges = new List<DataChange>();
			List<ERPTransactionResult> retVal = new List<ERPTransactionResult>();
			ERPTransactionResult result = null;
			DataChange change = changes[0];

			// A non-"addresses" entity returns null, not an empty array, so callers must check for
			// null.
			if( change.Entity.ToLower() != CHANGE_ADDRESSES )
				return null;

			foreach( DataChange addressChange in change.ChangeList[CHANGE_ADDRESS] as List<DataChange> )
			{
				result = ProcessAddress( ref targetXml, addressChange );
				// Null results from ProcessAddress are dropped, so the array may be shorter than
				// the address list.
				if( result != null )
					retVal.Add( result );
			}

			return retVal.ToArray();
		}
		#endregion

		#region Default Public Methods

		/// <summary>
		/// Returns the created and updated targets since the given token.
		/// </summary>
		/// <param name="lastToken"></param>
		/// <returns></returns>
		public virtual Slxerp.ERPDataList GetChanges( string lastToken )
		{
			Logger.Debug( string.Format( "Sage.STO.WebServices.DataObjects.SageStoDataWrapper.GetChanges({0})", lastToken ) );

			try
			{
				Slxerp.ERPDataList retVal = new Slxerp.ERPDataList( TargetEntityType );

				Slxerp.ERPDataList changedAndAdded = GetCreatedAndUpdated( lastToken );

				retVal.DataList.AddRange( changedAndAdded.DataList );
				// The list is sorted after the merge, so order depends on the element type's
				// comparison, not on retrieval order.
				retVal.DataList.Sort();
				// AtEnd is copied so callers can tell whether more changes remain after this
				// batch.
				retVal.AtEnd = changedAndAdded.AtEnd;

				Logger.Debug( "Sage.STO.WebServices.DataObjects.SageStoDataWrapper.GetChanges complete." );
				return retVal;
			}
			catch( Exception ex )
			{
				Logger.Error( string.Format( Strings.GetChangesError, ex.Message ), ex );
				// The error is logged here and then rethrown to the caller.
				throw ex;
			}
		} 
		#endregion
	}
}
