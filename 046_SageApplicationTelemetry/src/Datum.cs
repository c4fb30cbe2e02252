/*
 * Defines one telemetry message: a table name, a State or Event kind, a scope, a UTC timestamp,
 * the customer and machine ids, and a column-to-value dictionary. The KnownType list names the
 * non-primitive value types that data-contract serialization must accept inside the object-typed
 * Values. Both constructors share Initialize, which stamps the time and ids and derives ScopeValue
 * from the scope.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceModel;

namespace Sage.ApplicationTelemetry
{
	/// <summary>
	/// Datum is an atomic data message.
	/// </summary>
	[DataContract, KnownType(typeof(Sage.SQL.Server.Authentication)), KnownType(typeof(Sage.SQL.Server.Collation)), KnownType(typeof(Sage.SQL.Server.Language)), KnownType(typeof(Sage.SQL.Server.Protocol)), KnownType(typeof(Sage.SQL.Server.SystemDatabase)), KnownType(typeof(Exception)), KnownType(typeof(Version)), KnownType(typeof(Sage.SQL.Server.Version)), KnownType(typeof(Sage.SQL.Database.Version)), KnownType(typeof(string[])), KnownType(typeof(ushort[]))]
	public class Datum
	{
		/// <summary>
		/// Possible values are State (for State data) and Event (for Event data).
		/// </summary>
		public enum DatumType { State, Event };
		/// <summary>
		/// The numbers are set explicitly, so their serialized values stay fixed if members are
		/// reordered. Custom matches no case in Initialize, which leaves ScopeValue null.
		/// </summary>
		public enum ScopeType { Customer = 1, Machine = 2, Application = 3, User = 4, Custom = 5 };

		public Datum(ScopeType scope, DatumType action, string table, Dictionary<string, object> values)
		{
			Initialize(scope, action, table);
			// The caller's dictionary is stored by reference and replaces the empty one, which a
			// readonly field allows inside a constructor.
			Values = values;
		}

		public Datum(ScopeType scope, DatumType action, string table, string column, object value) 
		{
			Initialize(scope, action, table);
			// The single column goes into the field's own new dictionary.
			Values.Add(column, value);
		}
		
		void Initialize(ScopeType scope, DatumType action, string table) 
		{
			Scope = scope;
			Type = action;
			Table = table;

			// On the background paths the Datum is built inside the task, so Moment records when
			// the task ran rather than when the call was made.
			Moment = DateTime.UtcNow;
			CustomerId = CustomerInformation.Id;
			MachineId = MachineInformation.Id;
			
			// ScopeTable holds the enum member name, for example "Machine".
			ScopeTable = Scope.ToString();
			switch (Scope)
			{
				case ScopeType.Customer: { ScopeValue = CustomerId; break; }
				case ScopeType.Application: { ScopeValue = ApplicationInformation.Id; break; }
				case ScopeType.Machine: { ScopeValue = MachineId; break; }
				case ScopeType.User: { ScopeValue = UserInformation.Id; break; }
				default: break;
			}
		}

		[DataMember]
		public DateTime Moment { get; set; }

		[DataMember]
		public string CustomerId { get; set; }

		[DataMember]
		public string MachineId { get; set; }

		[DataMember]
		public ScopeType Scope { get; set; }

		[DataMember]
		public string ScopeTable { get; set; }
		
		[DataMember]
		public string ScopeValue { get; set; }

		[DataMember]
		public DatumType Type { get; protected set; }

		[DataMember]
		public string Table { get; protected set; }

		[DataMember]
		public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
	}
}
