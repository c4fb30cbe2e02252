using System;
using System.Data;
using System.ComponentModel;

namespace Sage.Data.DataSetXML
{
	/// <summary>
	/// Summary description for DataSetParameter.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class DataSetParameter : Component, IDbDataParameter, ICloneable
	{
		private byte _precision;
		private byte _scale;
		private int _size;
		private System.Type _coreType;
		private object _value;
		private string _paramname;
		private System.Data.ParameterDirection _direction = ParameterDirection.Input;
		private string _sourcecolumn;
		private System.Data.DataRowVersion _version = System.Data.DataRowVersion.Current;
		private System.ComponentModel.Container components;

		public DataSetParameter(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DataSetParameter(string parameterName, Type type, int size, string sourceColumn, System.Data.ParameterDirection direction, System.Data.DataRowVersion version)
			{
				this.ParameterName = parameterName;
				this._coreType = type;
				this.Size = size;
				this.SourceColumn = sourceColumn;
				this.Direction = direction;
				this.SourceVersion = version;
			}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DataSetParameter(System.ComponentModel.IContainer container, string parameterName, Type type, int size, string sourceColumn, System.Data.ParameterDirection direction, System.Data.DataRowVersion version)
			{
				if (container != null)
					container.Add(this);
				this.ParameterName = parameterName;
				this._coreType = type;
				this.Size = size;
				this.SourceColumn = sourceColumn;
				this.Direction = direction;
				this.SourceVersion = version;
			}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DataSetParameter(string parameterName, Type type, int size, System.Data.ParameterDirection direction, byte precision, byte scale, string srcColumn, System.Data.DataRowVersion srcVersion, object value)
			{
				this.ParameterName = parameterName;
				this._coreType = type;
				this.Size = size;
				this.Direction = direction;
				this.Precision = precision;
				this.Scale = scale;
				this.SourceColumn = srcColumn;
				this.SourceVersion = srcVersion;
				this.Value = value;
			}

		public DataSetParameter(string parameterName, object value)
		{
			this.ParameterName = parameterName;
			this.Value = value;
		}

		public DataSetParameter()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Gets and sets the core value type of the field.
		/// </summary>
		/// <value>The core field Value type.</value>
		public Type CoreType
		{
			// When no type was given, the type is taken from the first non-null value and kept
			// from then on, even if Value changes later.
			get
			{
				if ((_coreType == null) && (_value != null))
				{
					_coreType = _value.GetType();
				}
				return _coreType;
			}
			set 
			{
				_coreType = value;
			}
		}

		/// <summary>
		/// Returns a value converted to the fields core type.
		/// </summary>
		/// <returns>The Value converted to the Fields CoreType.</returns>
		public object GetConvertedValue()
		{
			// DBNull becomes null, and Convert.ChangeType is skipped for it.
			if (_value == System.DBNull.Value) 
			{ 
				return null; 
			}
			if (CoreType != null) 
			{ 
				// Throws if the value cannot be converted to CoreType, for example a non-numeric
				// string when CoreType is int.
				return Convert.ChangeType(_value, CoreType); 
			}
			return _value;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#region IDbDataField Members

		/// <summary>
		/// Gets or sets the precision for a decimal value.
		/// </summary>
		/// <value>The precision.</value>
		public byte Precision
		{
			get{ return _precision; }
			set{ _precision = value; }
		}

		/// <summary>
		/// Gets or sets the scale (decimal places) for a decimal value.
		/// </summary>
		/// <value>The scale.</value>
		public byte Scale
		{
			get{ return _scale; }
			set{ _scale = value; }
		}

		/// <summary>
		/// Gets or sets the maximum number of characters for a string value.
		/// </summary>
		/// <value>The maximum length of a string field.</value>
		public int Size
		{
			get{ return _size; }
			set{ _size = value; }
		}

		/// <summary>
		/// Gets or sets the data direction for a parameter (only applies to parameters).
		/// </summary>
		/// <value>The parameter direction.</value>
		public System.Data.ParameterDirection Direction
		{
			get{ return _direction; }
			set{ _direction = value; }
		}

		/// <summary>
		/// Gets or sets the database type of the field.
		/// </summary>
		/// <value>The database type derived from the core type.</value>
		public DbType DbType
		{
			get
			{
				// The type's full name is mapped through ToDbType, so a type with no DbType member
				// of the same name throws ApplicationException.
				if (CoreType != null) { return (DataSetParameter.ToDbType(CoreType.ToString())); }
				return System.Data.DbType.Object;
			}
		    // Maps back by name, for example DbType.Int32 to System.Int32. Names such as
		    // AnsiString have no System type, so CoreType becomes null.
		    set { CoreType = ToType(value); }
		}

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}

		#region IDataParameter Members

		/// <summary>
		/// Gets a value indicating whether the parameter accepts null values.
		/// </summary>
		/// <value></value>
		public bool IsNullable
		{
			get{ return false; }
		}

		/// <summary>
		/// Gets or sets the DataRowVersion to use when loading Value.
		/// </summary>
		/// <value></value>
		public System.Data.DataRowVersion SourceVersion
		{
			get { return _version; }
			set { _version = value; }
		}

		/// <summary>
		/// Gets or sets the name of the parameter to map.
		/// </summary>
		/// <value></value>
		public string ParameterName
		{
			get { return _paramname; }
			set { _paramname = value; }
		}

		/// <summary>
		///  Gets or sets the name of the source column mapped to the DataSet and used for loading or returning Value.
		/// </summary>
		/// <value></value>
		public string SourceColumn
		{
			get { return _sourcecolumn; }
			set { _sourcecolumn = value; }
		}

		#endregion

		#endregion
		#region ICloneable Members

		/// <summary>
		/// CoreType and Direction are not copied. The clone therefore infers its type from Value
		/// and uses the Input direction.
		/// </summary>
		public object Clone()
		{
			DataSetParameter newParam = new DataSetParameter();
			newParam.ParameterName = this.ParameterName;
			newParam.Precision = this.Precision;
			newParam.Scale = this.Scale;
			newParam.Size = this.Size;
			newParam.SourceColumn = this.SourceColumn;
			newParam.SourceVersion = this.SourceVersion;
			newParam.Value = this.Value;
			return newParam;
		}

		#endregion
		/// <summary>
		/// Strips a leading "System." and looks up a DbType member with the remaining name.
		/// "System.Int32" gives DbType.Int32, while Char maps to Byte.
		/// </summary>
		public static DbType ToDbType(string type)
		{
			if (type.IndexOf("System.") == 0) { type = type.Substring("System.".Length, type.Length - "System.".Length); }
			Type dbType = typeof(System.Data.DbType);
			try
			{
				if (type.CompareTo("Char") == 0) { type = "Byte"; }
				// Any failed lookup surfaces as an ApplicationException with the stripped type
				// name.
				return (DbType)dbType.GetField(type).GetValue(dbType);
			}
			catch (Exception e)
			{
				throw new ApplicationException(string.Format("Unsupported type: {0}.  Error: {1}", type.ToString(), e.Message));
			}
		}

		private Type ToType(DbType type)
		{
			try
			{
				return Type.GetType("System." + type.ToString());
			}
			catch (Exception e)
			{
				throw new ApplicationException(string.Format("Unsupported database Type: {0}.  Error: {1}", type.ToString(), e.Message));
			}
		}
	}
}
