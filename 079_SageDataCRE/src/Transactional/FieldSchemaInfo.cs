/*
 * Pairs a field name with its .NET type; the constructor sets both fields.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
        internal struct FieldSchemaInfo
		{
			public FieldSchemaInfo(string name, Type type)
			{
				FieldName = name;
				FieldType = type;
			}
			public string FieldName;
			public Type   FieldType;
		}
}
