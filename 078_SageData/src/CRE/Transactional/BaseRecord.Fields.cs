namespace Sage.Data.CRE.Transactional
{
	// Field values of a record or header as .NET objects: the raw engine value through the field's definition.
	public abstract partial class BaseRecord
	{
		protected abstract unsafe void PutRawField(int fieldNumber, x_value_def* valueDef);

		public unsafe object GetField(int fieldNum)
		{
			SimpleFieldDefinition def = GetFieldDefinition(fieldNum);
			x_value_def value = default(x_value_def);
			GetRawField(fieldNum, &value);
			try
			{
				return Converter.ValueToObject(def, &value);
			}
			finally
			{
				Converter.FreeMem(def, &value);
			}
		}

		public unsafe void PutField(int fieldNum, object val)
		{
			SimpleFieldDefinition def = GetFieldDefinition(fieldNum);
			x_value_def value = default(x_value_def);
			Converter.ObjectToValue(def, val, &value);
			PutRawField(fieldNum, &value);
		}
	}
}
