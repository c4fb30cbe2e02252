namespace Sage.MINOVIO.ApplicationAccessor
{
	using System;

	/// <summary>
	/// Application simply holds information that comes from the TS.APL file
	/// </summary>
	internal class Application: IApplication
	{
		/// <summary>
		/// Every field starts at null or false, so a flag not named on the TS.APL line stays false
		/// and only the loader switches it on.
		/// </summary>
		private string	_fieldApplicationAbbreviation = null;
		private string	_applicationFullName = null;
		private bool	_useRLS = false;
		private bool	_noShow = false;
		private bool	_batchTotals = false;
		private bool	_noEis = false;
		private bool	_inPartialWSI = false;
		private bool	_updates = false;
		/// <summary>
		/// Active is set once at load from the installation check; nothing in this assembly changes
		/// it afterwards, since SetActiveApplication always throws.
		/// </summary>
		private bool	_active = false;
		

		#region Props
		/// <summary>
		/// Gets/sets the FieldApplicationAbbreviation property
		/// </summary>
		public String FieldApplicationAbbreviation
		{
			get
			{
				return _fieldApplicationAbbreviation;
			}
			set
			{
				// Matching on this value is case-insensitive in the accessor, so a differently
				// cased duplicate in TS.APL still counts as the same application.
				_fieldApplicationAbbreviation = value;
			}
		}

		/// <summary>
		/// Gets/sets the ApplicationFullName property
		/// </summary>
		public String ApplicationFullName
		{
			get
			{
				return _applicationFullName;
			}
			set
			{
				// Holds the second token plus every later token that is not a known flag, joined
				// by single spaces, so runs of spaces or tabs in the name are collapsed.
				_applicationFullName = value;
			}
		}

		/// <summary>
		/// Gets/sets the UseRLS property
		/// </summary>
		public bool UseRLS
		{
			get
			{
				return _useRLS;
			}
			set
			{
				_useRLS = value;
			}
		}

		/// <summary>
		/// Gets/sets the NoShow property
		/// </summary>
		public bool NoShow
		{
			get
			{
				return _noShow;
			}
			set
			{
				_noShow = value;
			}
		}

		/// <summary>
		/// Gets/sets the BatchTotals property
		/// </summary>
		public bool BatchTotals
		{
			get
			{
				return _batchTotals;
			}
			set
			{
				_batchTotals = value;
			}
		}

		/// <summary>
		/// Gets/sets the NoEis property
		/// </summary>
		public bool NoEis
		{
			get
			{
				return _noEis;
			}
			set
			{
				_noEis = value;
			}
		}

		/// <summary>
		/// Gets/sets the InPartialWSI property
		/// </summary>
		public bool InPartialWSI
		{
			get
			{
				return _inPartialWSI;
			}
			set
			{
				_inPartialWSI = value;
			}
		}

		/// <summary>
		/// Gets/sets the Updates property
		/// </summary>
		public bool Updates
		{
			get
			{
				return _updates;
			}
			set
			{
				_updates = value;
			}
		}

		/// <summary>
		/// Gets/sets the Active property
		/// </summary>
		public bool Active
		{
			get
			{
				return _active;
			}
			set
			{
				_active = value;
			}
		}

		#endregion
	}
}
