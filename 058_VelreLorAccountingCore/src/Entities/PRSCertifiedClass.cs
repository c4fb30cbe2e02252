using System;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// This entity exists to set the configuration for Certified Classes
	/// </summary>
	public class PRSCertifiedClass : EntityBase<PRSCertifiedClassKey>
	{
		/// <summary>
		/// Backing fields for the properties below; default values are null strings and
		/// DateTime.MinValue.
		/// </summary>
		private struct PRSCertifiedClassData
		{
			internal string Certified_Class;
			internal string Description;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		private PRSCertifiedClassData _data;

		/// <summary>
		/// Primary Key of the entity
		/// </summary>
		public override PRSCertifiedClassKey PrimaryKey
		{
			// Returns a fresh key each read; edits to it do not reach the entity.
			get { return new PRSCertifiedClassKey { Certified_Class = Certified_Class }; }
			set
			{
				// A null value throws NullReferenceException; the Certified_Class notice is raised
				// before the PrimaryKey notice.
				this.Certified_Class = value.Certified_Class;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// Certified Class
		///Mapped to 'Certified_Class'
		/// </summary>
		public string Certified_Class
		{
			get { return _data.Certified_Class; }
			set
			{
				_data.Certified_Class = value;
				OnPropertyChanged("Certified_Class");
			}
		}

		/// <summary>
		/// Description
		///Mapped to 'Description'
		/// </summary>
		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// Operator Stamp
		///Mapped to 'Operator_Stamp'
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Date/Time Create
		///Mapped to 'CRE_DateTimeStamp'
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Row ID
		///Mapped to 'CRE_RowID'
		/// </summary>
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Row Version
		///Mapped to 'Row_Version'
		/// </summary>
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}

	}
}
