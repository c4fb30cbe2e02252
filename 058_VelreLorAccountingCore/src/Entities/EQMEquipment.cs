/*
 * Holds one equipment record keyed by its Equipment code alone, with a description and operator
 * stamp. Every property reads and writes a single private struct, and each setter raises
 * OnPropertyChanged with its own name after storing the value.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// EQMEquipment
	/// </summary>
	public class EQMEquipment : EntityBase<EQMEquipmentKey>
	{
		private EQMEquipmentData _data;

		/// <inheritdoc />
		public override EQMEquipmentKey PrimaryKey
		{
			// A new key object is built on each read, so edits to it reach this entity only when
			// assigned back through the setter.
			get { return new EQMEquipmentKey { Equipment = Equipment }; }
			set
			{
				// Setting through the Equipment property raises its own change notice before the
				// PrimaryKey one; a null key throws NullReferenceException.
				Equipment = value.Equipment;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// Equipment
		/// </summary>
		public string Equipment
		{
			get { return _data.Equipment; }
			set
			{
				_data.Equipment = value;
				OnPropertyChanged(nameof(Equipment));
			}
		}
		/// <summary>
		/// Description
		/// </summary>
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
		/// Operator_Stamp
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged(nameof(Operator_Stamp));
			}
		}

		#region EntityBase Overrides.

		/// <inheritdoc />
		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}
		/// <inheritdoc />
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged(nameof(Row_ID));
			}
		}
		/// <inheritdoc />
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged(nameof(Row_Version));
			}
		}

		#endregion

		#region Data Struct

		private struct EQMEquipmentData
		{
			internal string Equipment;
			internal string Description;
			internal string Operator_Stamp;
			/// <summary>
			/// Reads as DateTime.MinValue until set, since struct fields start at their default
			/// values.
			/// </summary>
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		#endregion
	}
}
