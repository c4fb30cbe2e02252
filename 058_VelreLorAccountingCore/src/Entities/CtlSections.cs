using System;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// CtlSections
	/// </summary>
	public class CtlSections : EntityBase<CtlSectionsKey>
	{
		/// <summary>
		/// All field values live in this private struct, so the entity holds a single copy of its
		/// state and each property reads or writes one struct member.
		/// </summary>
		private CtlSectionsData _data;

		/// <inheritdoc />
		public override CtlSectionsKey PrimaryKey
		{
			// A fresh key object is built on every read, so changing a field of the returned key
			// does not change this record; assign a whole key through the setter instead.
			get { return new CtlSectionsKey { Field_Code = Field_Code, Section = Section }; }
			// Setting the key raises a change notice for Field_Code and Section as each is
			// assigned, and then one more for PrimaryKey itself, so listeners see three notices in
			// that order.
			set
			{
				// Field_Code is assigned before Section; a listener reacting to the Field_Code
				// notice still sees the old Section at that moment.
				Field_Code = value.Field_Code;
				Section = value.Section;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}
		/// <summary>
		/// Field_Code : The field code used in the file FLDCODES
		/// </summary>
		[PervasiveIdentifier("FLDCODE")]
		public ushort Field_Code
		{
			get { return _data.Field_Code; }
			set
			{
				// The value is stored before the notice is raised, so any listener that reads
				// Field_Code back gets the new value.
				_data.Field_Code = value;
				OnPropertyChanged(nameof(Field_Code));
			}
		}
		/// <summary>
		/// Section : The internal section number relating to the field to be displayed/printed.
		/// </summary>
		[PervasiveIdentifier("SECTION")]
		public ushort Section
		{
			get { return _data.Section; }
			set
			{
				_data.Section = value;
				OnPropertyChanged(nameof(Section));
			}
		}
		/// <summary>
		/// Description : The section number as you want it displayed/printed.
		/// </summary>
		[PervasiveIdentifier("CNDESC")]
		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged(nameof(Description));
			}
		}
		/// <summary>
		/// Type : Section field type, defaulted from the type of the field on the field code in master control.
		/// </summary>
		[PervasiveIdentifier("CSTYPE")]
		public ushort Type
		{
			get { return _data.Type; }
			set
			{
				_data.Type = value;
				OnPropertyChanged(nameof(Type));
			}
		}
		/// <summary>
		/// Length : Section field length, defaulted from the length of the field on the field code in master control.
		/// </summary>
		[PervasiveIdentifier("CSLEN")]
		public ushort Length
		{
			get { return _data.Length; }
			set
			{
				_data.Length = value;
				OnPropertyChanged(nameof(Length));
			}
		}
		/// <summary>
		/// Punctuation : Section punctuation, defaulted from master control.
		/// </summary>
		[PervasiveIdentifier("CNPUNCT")]
		public string Punctuation
		{
			get { return _data.Punctuation; }
			set
			{
				_data.Punctuation = value;
				OnPropertyChanged(nameof(Punctuation));
			}
		}
		/// <summary>
		/// Decimal : Character separating each 1000 places.
		/// </summary>
		[PervasiveIdentifier("CNTDEC")]
		public string Decimal
		{
			get { return _data.Decimal; }
			set
			{
				_data.Decimal = value;
				OnPropertyChanged(nameof(Decimal));
			}
		}
		/// <summary>
		/// Right_Justify : Right justify character flag.
		/// </summary>
		[PervasiveIdentifier("CNTRJ")]
		public bool Right_Justify
		{
			get { return _data.Right_Justify; }
			set
			{
				_data.Right_Justify = value;
				OnPropertyChanged(nameof(Right_Justify));
			}
		}
		/// <summary>
		/// Capitals : Capitalization flag, used to determine if name fields always print in uppercase.
		/// </summary>
		[PervasiveIdentifier("CNTCAP")]
		public bool Capitals
		{
			get { return _data.Capitals; }
			set
			{
				_data.Capitals = value;
				OnPropertyChanged(nameof(Capitals));
			}
		}

		#region Data Struct

		/// <summary>
		/// Struct members mirror the public properties one for one; a new stored field needs both a
		/// member here and a property that raises its own change notice.
		/// </summary>
		private struct CtlSectionsData
		{
			internal UInt16 Field_Code;
			internal UInt16 Section;
			internal string Description;
			internal UInt16 Type;
			internal UInt16 Length;
			internal string Punctuation;
			internal string Decimal;
			internal bool Right_Justify;
			internal bool Capitals;
		}

		#endregion
	}
}
