/*
 * Holds a command parameter's name and value and the other DbParameter settings as plain stored
 * properties; no type is inferred from the value.
 */
using System.Data;
using System.Data.Common;

namespace Sage.Data.Common
{
	/// <summary>
	/// A named parameter of a CRE data provider command.
	/// </summary>
	public class tsDbDataParameter : DbParameter
	{
		public tsDbDataParameter(string parameterName, object value)
		{
			ParameterName = parameterName;
			Value = value;
		}

		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override object Value { get; set; }

		public override void ResetDbType()
		{
			// Resetting sets Object and does not derive a type from Value.
			DbType = DbType.Object;
		}
	}
}
