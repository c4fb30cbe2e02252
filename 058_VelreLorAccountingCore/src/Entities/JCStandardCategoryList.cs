using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Short category record with only code and description; PrimaryKey and Category share one
	/// field.
	/// </summary>
	public class JCStandardCategoryList : EntityBase<System.String>
	{
		private struct JCStandardCategoryListData
		{
			internal System.String Category;
			internal System.String Description;
		}

		private JCStandardCategoryListData _data;

		/// <summary>
		/// Primary key information
		/// </summary>
		public override System.String PrimaryKey
		{
			get
			{
				return _data.Category;
			}
			// Setting PrimaryKey changes Category too, but only a PrimaryKey event is raised, not
			// a Category event.
			set
			{
				_data.Category = value;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// CATEGORY The code that identifies the standard category
		/// Max length: 2
		/// Format: ^\s*$
		/// </summary>
		public System.String Category
		{
			get
			{
				return _data.Category;
			}
			// Setting Category changes PrimaryKey too, but only a Category event is raised.
			set
			{
				_data.Category = value;
				OnPropertyChanged("Category");
			}
		}
		/// <summary>
		/// DESCRIPTION The label associated with the standard category
		/// Max length: 30
		/// Format: ^\s*$
		/// </summary>
		public System.String Description
		{
			get
			{
				return _data.Description;
			}
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}
	}
}
