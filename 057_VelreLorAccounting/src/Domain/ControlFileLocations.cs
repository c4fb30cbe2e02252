using System;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	/// <summary>
	/// Where the control file says one data file lives: its abbreviation, file code, whether its
	/// name is asked for, and its data path.
	/// </summary>
	[CLSCompliant(false)]
	public class ControlFileLocations : IControlFileLocations, INotifyLoadData
	{
		#region Fields

		private string _FileAbbreviation;
		private ushort _FileCode;
		private bool _AskName;
		private string _DataPath;

		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
			public string FileAbbreviation {
			get{ return _FileAbbreviation; }
			set{ _FileAbbreviation = value; }
		}
				public ushort FileCode {
			get{ return _FileCode; }
			set{ _FileCode = value; }
		}
				public bool AskName {
			get{ return _AskName; }
			set{ _AskName = value; }
		}
				public string DataPath {
			get{ return _DataPath; }
			set{ _DataPath = value; }
		}
				
		#endregion
        
        #region INotifyLoadData
        public void BeginLoadData() {
            _loadingData = true;
        }
        public void EndLoadData() {
            _loadingData = false;
        }
        public bool HasDataLoaded() {
            return _loadingData;
        }
		#endregion
	}
}
