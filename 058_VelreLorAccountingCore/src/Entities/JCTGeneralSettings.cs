using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Single-row settings record, so its key is a fixed value.
	/// </summary>
	public class JCTGeneralSettings : EntityBase<System.Int16>
	{
		private struct JCTGeneralSettingsData
		{
			internal System.UInt32 LastRun;
		}

		private JCTGeneralSettingsData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override System.Int16 PrimaryKey
		{
			// The getter always returns 0 and no setter is given, so every instance reports the
			// same key.
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// LAST_RUN The last Run value added to the Transaction file.
		/// </summary>
		public System.UInt32 LastRun
		{
			get
			{
				return _data.LastRun;
			}
			// The value is stored as given; nothing here increments it or checks it against the
			// Run numbers of existing transactions.
			set
			{
				_data.LastRun = value;
				OnPropertyChanged("LastRun");
			}
		}
	}
}
