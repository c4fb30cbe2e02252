/*
 * Holds one key and numeric value pair, with the value kept as a double. HasDataLoaded is true
 * only between BeginLoadData and EndLoadData.
 */
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class CMLastNumber : ICMLastNumber, INotifyLoadData
	{
		#region Fields

		private string _Key;
		private double _Value;

		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
			public string Key {
			get{ return _Key; }
			set{ _Key = value; }
		}
				/// <summary>
				/// A double holds whole numbers exactly only up to 2^53.
				/// </summary>
				public double Value {
			get{ return _Value; }
			set{ _Value = value; }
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
