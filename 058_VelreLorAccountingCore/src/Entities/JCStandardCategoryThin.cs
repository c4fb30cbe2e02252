/*
 * Stores a standard category's code and its Accumulate_As value in a private struct _data, and
 * each setter raises OnPropertyChanged. PrimaryKey builds a new key from Category on each read,
 * and setting it raises Category's notification and then PrimaryKey's.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
	public class JCStandardCategoryThinKey
	{
		public string Category { get; set; }
	}

	public class JCStandardCategoryThin : EntityBase<JCStandardCategoryThinKey>
	{
		private JCStandardCategoryThinData _data;

		public override JCStandardCategoryThinKey PrimaryKey
		{
			get => new JCStandardCategoryThinKey
			{
				Category = Category
			};
			set
			{
				Category = value.Category;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		public string Category
		{
			get => _data.Category;
			set
			{
				_data.Category = value;
				OnPropertyChanged(nameof(Category));
			}
		}

		/// <summary>
		/// Accumulate_As is a raw short code, and nothing in this class restricts which values it
		/// accepts.
		/// </summary>
		public short Accumulate_As
		{
			get => _data.Accumulate_As;
			set
			{
				_data.Accumulate_As = value;
				OnPropertyChanged(nameof(Accumulate_As));
			}
		}

		public override DateTime DateTimeStamp
		{
			get => _data.DateTimeStamp;
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}

		private struct JCStandardCategoryThinData
		{
			internal string Category;
			internal short Accumulate_As;
			internal DateTime DateTimeStamp;
		}
	}
}
