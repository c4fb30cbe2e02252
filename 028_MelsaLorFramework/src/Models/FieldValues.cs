/*
 * Pairs a field name with a list of its values.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
	public class FieldValues
	{
		#region Properties

		public string FieldName { get; set; }
		public List<object> Values { get; set; }

		#endregion
	}
}
