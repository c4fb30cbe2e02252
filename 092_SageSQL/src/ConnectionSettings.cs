/*
 * Holds SQL client connection options as a plain settable object and converts them to and from
 * XML. An instance can start from fixed defaults, be read off a SqlConnectionStringBuilder, or be
 * copied from another instance. Serialize and Deserialize move it through XmlSerializer, and
 * Deserialize falls back to defaults on any error, so reading stored text never throws.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Sage.SQL
{
	public class ConnectionSettings
	{
		#region Constructors
		/// <summary>
		/// Defaults are the ClientDefault language, 8000-byte packets, the latest type system, no
		/// failover partner and a 15-second connect timeout; the other options keep their type
		/// defaults.
		/// </summary>
		public ConnectionSettings( )
		{
			this.CurrentLanguage = "ClientDefault";
			this.PacketSize = 8000;
			this.TypeSystemVersion = "Latest";
			this.FailoverPartner = string.Empty;
			this.ConnectTimeout = 15;
		} // ConnectionSettings

		/// <summary>
		/// Copies option values off the builder; credentials and the initial catalog are not part
		/// of this object.
		/// </summary>
		public ConnectionSettings( SqlConnectionStringBuilder csb )
		{
			this.AsynchronousProcessing = csb.AsynchronousProcessing;
			this.ConnectTimeout = csb.ConnectTimeout;
			this.CurrentLanguage = csb.CurrentLanguage;
			this.DataSource = csb.DataSource;
			this.Encrypt = csb.Encrypt;
			this.FailoverPartner = csb.FailoverPartner;
			this.LoadBalanceTimeout = csb.LoadBalanceTimeout;
			this.MultiSubnetFailover = csb.MultiSubnetFailover;
			this.NetworkLibrary = csb.NetworkLibrary;
			this.PacketSize = csb.PacketSize;
			this.Replication = csb.Replication;
			this.TrustServerCertificate = csb.TrustServerCertificate;
			this.TypeSystemVersion = csb.TypeSystemVersion;
		} // ConnectionSettings

		public ConnectionSettings( ConnectionSettings other )
		{
			this.AsynchronousProcessing = other.AsynchronousProcessing;
			this.ConnectTimeout = other.ConnectTimeout;
			this.CurrentLanguage = other.CurrentLanguage;
			this.DataSource = other.DataSource;
			this.Encrypt = other.Encrypt;
			this.FailoverPartner = other.FailoverPartner;
			this.LoadBalanceTimeout = other.LoadBalanceTimeout;
			this.MultiSubnetFailover = other.MultiSubnetFailover;
			this.NetworkLibrary = other.NetworkLibrary;
			this.PacketSize = other.PacketSize;
			this.Replication = other.Replication;
			this.TrustServerCertificate = other.TrustServerCertificate;
			this.TypeSystemVersion = other.TypeSystemVersion;
		} // ConnectionSettings
		#endregion

		public bool AsynchronousProcessing { get; set; }
		public int ConnectTimeout { get; set; }
		public string CurrentLanguage { get; set; }
		public string Protocol { get; set; }
		public string DataSource { get; set; }
		public bool Encrypt { get; set; }
		public string FailoverPartner { get; set; }
		public int LoadBalanceTimeout { get; set; }
		public bool MultiSubnetFailover { get; set; }
		public string NetworkLibrary { get; set; }
		public int PacketSize { get; set; }
		public bool Replication { get; set; }
		public bool TrustServerCertificate { get; set; }
		public string TypeSystemVersion { get; set; }

		#region Serialization
		/// <summary>
		/// Trace: the writer emits an XML declaration directly followed by the root. Splitting on
		/// "&gt;&lt;" first leaves the root tag indented by four spaces after the declaration, and
		/// the next two replacements pull the root's opening and closing tags back to column zero.
		/// Children end up one per line, indented by four spaces.
		/// </summary>
		public static string Serialize( ConnectionSettings value )
		{
			var serializer = new XmlSerializer( typeof( ConnectionSettings ) );
			using( var sw = new System.IO.StringWriter( ) )
			{
				using( var xw = System.Xml.XmlWriter.Create( sw ) )
				{
					serializer.Serialize( xw, value );
					var result = sw.ToString( );
					result = result.Replace( "<ConnectionSettings xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">", "<ConnectionSettings>" ); // Remove namespace modifiers.
					result = result.Replace( "><", ">\r\n    <" );                                                                                                                                                   // Prettify the formatting.
					result = result.Replace( "\r\n    <ConnectionSettings>", "\r\n<ConnectionSettings>" );
					result = result.Replace( "\r\n    </ConnectionSettings>", "\r\n</ConnectionSettings>" );
					return result;
				} // using
			} // using
		} // Serialize

		/// <summary>
		/// Any failure, including null, empty or malformed text, is swallowed and a
		/// default-constructed instance is returned, so callers cannot tell a bad string from
		/// default settings.
		/// </summary>
		public static ConnectionSettings Deserialize( string xmlSettingsString )
		{
			try
			{
				var serializer = new XmlSerializer( typeof( ConnectionSettings ) );
				using( var sw = new System.IO.StringReader( xmlSettingsString ) )
				{
					return ( ConnectionSettings )serializer.Deserialize( sw );
				} // using
			}
			catch
			{
				return new ConnectionSettings( );
			} // try
		} // Deserialize
		#endregion
	} // ConnectionSettings
} // Sage.SQL
