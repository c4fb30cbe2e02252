using System;
using System.Linq;
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class APMSettings : IAPMSettings, INotifyLoadData {
		#region InternalData
    	/// <summary>
    	/// A single-field struct, so change tracking works the same way as in APComplianceSettings.
    	/// </summary>
    	struct InternalData {
			internal TaxUsages _TaxUsage;
		}
		#endregion

		#region Fields
		private InternalData _current;

		private InternalData _original;
		
		bool _loadingData;
		#endregion

        #region IDataEntityInfo
		public TaxUsages TaxUsage {
			get {
				return _current._TaxUsage;
			}
			set {
				_current._TaxUsage = value;
			}
		}
		#endregion
        
        #region INotifyLoadData
            public void BeginLoadData() {
                _loadingData = true;
            }
            public void EndLoadData() {	
				_loadingData = false;
				_original = _current;
			}
            public bool HasDataLoaded() {
                return _loadingData;
            }

			/// <summary>
			/// Compares existing entity to database stored value
			/// </summary>
			/// <returns>True if input entity is different from the last value stored in database</returns>
			public bool IsDirty() {
				// Compares TaxUsage with the value captured by the last EndLoadData, or with its
				// default if none has run.
				return !_original.Equals(_current);
			}
		#endregion
	}
}
