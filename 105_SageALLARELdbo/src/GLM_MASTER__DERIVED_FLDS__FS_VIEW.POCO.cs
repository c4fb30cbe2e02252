using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo {
    public partial class GLM_MASTER__DERIVED_FLDS__FS_VIEW : Sage.SQL.GuidRecord,IPOCOCommon {



        #region Identity
#region Columns
        #region Period_5_Cash

        /// <summary>
        /// Null means the column holds no value, which is distinct from false.
        /// </summary>
        private Nullable<Boolean> _Period_5_Cash;

        /// <summary>
		/// Synonym For: Period5Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_5_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_5_Cash {
            get { 
                return _Period_5_Cash;
            }
            set
            {
                _Period_5_Cash = value;
                // Every assignment stamps the UTC time as the last modification, even when the new
                // value equals the old one or is null, so setting a property always counts as a
                // change.
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_5_Cash.
		/// </summary>
		public Nullable<Boolean> Period5Cash {
		get {
			// Delegates to the column-named property so both names read the same backing field.
			return Period_5_Cash;
		}
		set {
			// Routing through the column-named setter keeps the modification stamp in one place,
			// so writes through either name are recorded the same way.
			Period_5_Cash = value;
		}
}

        #endregion
        #region Period_6_Cash
        private Nullable<Boolean> _Period_6_Cash;

        /// <summary>
		/// Synonym For: Period6Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_6_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_6_Cash {
            get { 
                return _Period_6_Cash;
            }
            set
            {
                _Period_6_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_6_Cash.
		/// </summary>
		public Nullable<Boolean> Period6Cash {
		get {
			return Period_6_Cash;
		}
		set {
			Period_6_Cash = value;
		}
}

        #endregion
        #region Period_7_Cash
        private Nullable<Boolean> _Period_7_Cash;

        /// <summary>
		/// Synonym For: Period7Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_7_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_7_Cash {
            get { 
                return _Period_7_Cash;
            }
            set
            {
                _Period_7_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_7_Cash.
		/// </summary>
		public Nullable<Boolean> Period7Cash {
		get {
			return Period_7_Cash;
		}
		set {
			Period_7_Cash = value;
		}
}

        #endregion
        #region Period_8_Cash
        private Nullable<Boolean> _Period_8_Cash;

        /// <summary>
		/// Synonym For: Period8Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_8_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_8_Cash {
            get { 
                return _Period_8_Cash;
            }
            set
            {
                _Period_8_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_8_Cash.
		/// </summary>
		public Nullable<Boolean> Period8Cash {
		get {
			return Period_8_Cash;
		}
		set {
			Period_8_Cash = value;
		}
}

        #endregion
        #region Period_9_Cash
        private Nullable<Boolean> _Period_9_Cash;

        /// <summary>
		/// Synonym For: Period9Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_9_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_9_Cash {
            get { 
                return _Period_9_Cash;
            }
            set
            {
                _Period_9_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_9_Cash.
		/// </summary>
		public Nullable<Boolean> Period9Cash {
		get {
			return Period_9_Cash;
		}
		set {
			Period_9_Cash = value;
		}
}

        #endregion
        #region Period_10_Cash
        private Nullable<Boolean> _Period_10_Cash;

        /// <summary>
		/// Synonym For: Period10Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_10_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_10_Cash {
            get { 
                return _Period_10_Cash;
            }
            set
            {
                _Period_10_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_10_Cash.
		/// </summary>
		public Nullable<Boolean> Period10Cash {
		get {
			return Period_10_Cash;
		}
		set {
			Period_10_Cash = value;
		}
}

        #endregion
        #region Period_11_Cash
        private Nullable<Boolean> _Period_11_Cash;

        /// <summary>
		/// Synonym For: Period11Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_11_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_11_Cash {
            get { 
                return _Period_11_Cash;
            }
            set
            {
                _Period_11_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_11_Cash.
		/// </summary>
		public Nullable<Boolean> Period11Cash {
		get {
			return Period_11_Cash;
		}
		set {
			Period_11_Cash = value;
		}
}

        #endregion
        #region Period_12_Cash
        private Nullable<Boolean> _Period_12_Cash;

        /// <summary>
		/// Synonym For: Period12Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_12_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_12_Cash {
            get { 
                return _Period_12_Cash;
            }
            set
            {
                _Period_12_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_12_Cash.
		/// </summary>
		public Nullable<Boolean> Period12Cash {
		get {
			return Period_12_Cash;
		}
		set {
			Period_12_Cash = value;
		}
}

        #endregion
        #region Period_13_Cash
        private Nullable<Boolean> _Period_13_Cash;

        /// <summary>
		/// Synonym For: Period13Cash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_13_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_13_Cash {
            get { 
                return _Period_13_Cash;
            }
            set
            {
                _Period_13_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_13_Cash.
		/// </summary>
		public Nullable<Boolean> Period13Cash {
		get {
			return Period_13_Cash;
		}
		set {
			Period_13_Cash = value;
		}
}

        #endregion
        #region Period_1_Forecast_Cash
        /// <summary>
        /// Null means the column holds no value, which is distinct from false.
        /// </summary>
        private Nullable<Boolean> _Period_1_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period1ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_1_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_1_Forecast_Cash {
            get { 
                return _Period_1_Forecast_Cash;
            }
            set
            {
                _Period_1_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_1_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period1ForecastCash {
		get {
			return Period_1_Forecast_Cash;
		}
		set {
			Period_1_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_2_Forecast_Cash
        private Nullable<Boolean> _Period_2_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period2ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_2_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_2_Forecast_Cash {
            get { 
                return _Period_2_Forecast_Cash;
            }
            set
            {
                _Period_2_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_2_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period2ForecastCash {
		get {
			return Period_2_Forecast_Cash;
		}
		set {
			Period_2_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_3_Forecast_Cash
        private Nullable<Boolean> _Period_3_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period3ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_3_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_3_Forecast_Cash {
            get { 
                return _Period_3_Forecast_Cash;
            }
            set
            {
                _Period_3_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_3_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period3ForecastCash {
		get {
			return Period_3_Forecast_Cash;
		}
		set {
			Period_3_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_4_Forecast_Cash
        private Nullable<Boolean> _Period_4_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period4ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_4_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_4_Forecast_Cash {
            get { 
                return _Period_4_Forecast_Cash;
            }
            set
            {
                _Period_4_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_4_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period4ForecastCash {
		get {
			return Period_4_Forecast_Cash;
		}
		set {
			Period_4_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_5_Forecast_Cash
        private Nullable<Boolean> _Period_5_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period5ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_5_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_5_Forecast_Cash {
            get { 
                return _Period_5_Forecast_Cash;
            }
            set
            {
                _Period_5_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_5_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period5ForecastCash {
		get {
			return Period_5_Forecast_Cash;
		}
		set {
			Period_5_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_6_Forecast_Cash
        private Nullable<Boolean> _Period_6_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period6ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_6_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_6_Forecast_Cash {
            get { 
                return _Period_6_Forecast_Cash;
            }
            set
            {
                _Period_6_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_6_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period6ForecastCash {
		get {
			return Period_6_Forecast_Cash;
		}
		set {
			Period_6_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_7_Forecast_Cash
        private Nullable<Boolean> _Period_7_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period7ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_7_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_7_Forecast_Cash {
            get { 
                return _Period_7_Forecast_Cash;
            }
            set
            {
                _Period_7_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_7_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period7ForecastCash {
		get {
			return Period_7_Forecast_Cash;
		}
		set {
			Period_7_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_8_Forecast_Cash
        private Nullable<Boolean> _Period_8_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period8ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_8_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_8_Forecast_Cash {
            get { 
                return _Period_8_Forecast_Cash;
            }
            set
            {
                _Period_8_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_8_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period8ForecastCash {
		get {
			return Period_8_Forecast_Cash;
		}
		set {
			Period_8_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_9_Forecast_Cash
        private Nullable<Boolean> _Period_9_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period9ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_9_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_9_Forecast_Cash {
            get { 
                return _Period_9_Forecast_Cash;
            }
            set
            {
                _Period_9_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_9_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period9ForecastCash {
		get {
			return Period_9_Forecast_Cash;
		}
		set {
			Period_9_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_10_Forecast_Cash
        private Nullable<Boolean> _Period_10_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period10ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_10_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_10_Forecast_Cash {
            get { 
                return _Period_10_Forecast_Cash;
            }
            set
            {
                _Period_10_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_10_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period10ForecastCash {
		get {
			return Period_10_Forecast_Cash;
		}
		set {
			Period_10_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_11_Forecast_Cash
        private Nullable<Boolean> _Period_11_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period11ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_11_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_11_Forecast_Cash {
            get { 
                return _Period_11_Forecast_Cash;
            }
            set
            {
                _Period_11_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_11_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period11ForecastCash {
		get {
			return Period_11_Forecast_Cash;
		}
		set {
			Period_11_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_12_Forecast_Cash
        private Nullable<Boolean> _Period_12_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period12ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_12_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_12_Forecast_Cash {
            get { 
                return _Period_12_Forecast_Cash;
            }
            set
            {
                _Period_12_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_12_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period12ForecastCash {
		get {
			return Period_12_Forecast_Cash;
		}
		set {
			Period_12_Forecast_Cash = value;
		}
}

        #endregion
        #region Period_13_Forecast_Cash
        private Nullable<Boolean> _Period_13_Forecast_Cash;

        /// <summary>
		/// Synonym For: Period13ForecastCash
        /// This is the Nullable&lt;Boolean&gt; associated with the Period_13_Forecast_Cash SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Period_13_Forecast_Cash {
            get { 
                return _Period_13_Forecast_Cash;
            }
            set
            {
                _Period_13_Forecast_Cash = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Period_13_Forecast_Cash.
		/// </summary>
		public Nullable<Boolean> Period13ForecastCash {
		get {
			return Period_13_Forecast_Cash;
		}
		set {
			Period_13_Forecast_Cash = value;
		}
}

        #endregion
        #region Year_Ago_Period_1_1
        /// <summary>
        /// Null means the column holds no value, which is distinct from false.
        /// </summary>
        private Nullable<Boolean> _Year_Ago_Period_1_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod11
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_1_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_1_1 {
            get { 
                return _Year_Ago_Period_1_1;
            }
            set
            {
                _Year_Ago_Period_1_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_1_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod11 {
		get {
			return Year_Ago_Period_1_1;
		}
		set {
			Year_Ago_Period_1_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_2_1
        private Nullable<Boolean> _Year_Ago_Period_2_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod21
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_2_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_2_1 {
            get { 
                return _Year_Ago_Period_2_1;
            }
            set
            {
                _Year_Ago_Period_2_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_2_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod21 {
		get {
			return Year_Ago_Period_2_1;
		}
		set {
			Year_Ago_Period_2_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_3_1
        private Nullable<Boolean> _Year_Ago_Period_3_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod31
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_3_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_3_1 {
            get { 
                return _Year_Ago_Period_3_1;
            }
            set
            {
                _Year_Ago_Period_3_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_3_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod31 {
		get {
			return Year_Ago_Period_3_1;
		}
		set {
			Year_Ago_Period_3_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_4_1
        private Nullable<Boolean> _Year_Ago_Period_4_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod41
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_4_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_4_1 {
            get { 
                return _Year_Ago_Period_4_1;
            }
            set
            {
                _Year_Ago_Period_4_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_4_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod41 {
		get {
			return Year_Ago_Period_4_1;
		}
		set {
			Year_Ago_Period_4_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_5_1
        private Nullable<Boolean> _Year_Ago_Period_5_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod51
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_5_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_5_1 {
            get { 
                return _Year_Ago_Period_5_1;
            }
            set
            {
                _Year_Ago_Period_5_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_5_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod51 {
		get {
			return Year_Ago_Period_5_1;
		}
		set {
			Year_Ago_Period_5_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_6_1
        private Nullable<Boolean> _Year_Ago_Period_6_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod61
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_6_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_6_1 {
            get { 
                return _Year_Ago_Period_6_1;
            }
            set
            {
                _Year_Ago_Period_6_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_6_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod61 {
		get {
			return Year_Ago_Period_6_1;
		}
		set {
			Year_Ago_Period_6_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_7_1
        private Nullable<Boolean> _Year_Ago_Period_7_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod71
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_7_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_7_1 {
            get { 
                return _Year_Ago_Period_7_1;
            }
            set
            {
                _Year_Ago_Period_7_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_7_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod71 {
		get {
			return Year_Ago_Period_7_1;
		}
		set {
			Year_Ago_Period_7_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_8_1
        private Nullable<Boolean> _Year_Ago_Period_8_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod81
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_8_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_8_1 {
            get { 
                return _Year_Ago_Period_8_1;
            }
            set
            {
                _Year_Ago_Period_8_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_8_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod81 {
		get {
			return Year_Ago_Period_8_1;
		}
		set {
			Year_Ago_Period_8_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_9_1
        private Nullable<Boolean> _Year_Ago_Period_9_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod91
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_9_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_9_1 {
            get { 
                return _Year_Ago_Period_9_1;
            }
            set
            {
                _Year_Ago_Period_9_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_9_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod91 {
		get {
			return Year_Ago_Period_9_1;
		}
		set {
			Year_Ago_Period_9_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_10_1
        private Nullable<Boolean> _Year_Ago_Period_10_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod101
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_10_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_10_1 {
            get { 
                return _Year_Ago_Period_10_1;
            }
            set
            {
                _Year_Ago_Period_10_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_10_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod101 {
		get {
			return Year_Ago_Period_10_1;
		}
		set {
			Year_Ago_Period_10_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_11_1
        private Nullable<Boolean> _Year_Ago_Period_11_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod111
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_11_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_11_1 {
            get { 
                return _Year_Ago_Period_11_1;
            }
            set
            {
                _Year_Ago_Period_11_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_11_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod111 {
		get {
			return Year_Ago_Period_11_1;
		}
		set {
			Year_Ago_Period_11_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_12_1
        private Nullable<Boolean> _Year_Ago_Period_12_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod121
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_12_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_12_1 {
            get { 
                return _Year_Ago_Period_12_1;
            }
            set
            {
                _Year_Ago_Period_12_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_12_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod121 {
		get {
			return Year_Ago_Period_12_1;
		}
		set {
			Year_Ago_Period_12_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_13_1
        private Nullable<Boolean> _Year_Ago_Period_13_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod131
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_13_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_13_1 {
            get { 
                return _Year_Ago_Period_13_1;
            }
            set
            {
                _Year_Ago_Period_13_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_13_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod131 {
		get {
			return Year_Ago_Period_13_1;
		}
		set {
			Year_Ago_Period_13_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_1_Cash_1
        /// <summary>
        /// Null means the column holds no value, which is distinct from false.
        /// </summary>
        private Nullable<Boolean> _Year_Ago_Period_1_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod1Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_1_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_1_Cash_1 {
            get { 
                return _Year_Ago_Period_1_Cash_1;
            }
            set
            {
                _Year_Ago_Period_1_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_1_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod1Cash1 {
		get {
			return Year_Ago_Period_1_Cash_1;
		}
		set {
			Year_Ago_Period_1_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_2_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_2_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod2Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_2_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_2_Cash_1 {
            get { 
                return _Year_Ago_Period_2_Cash_1;
            }
            set
            {
                _Year_Ago_Period_2_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_2_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod2Cash1 {
		get {
			return Year_Ago_Period_2_Cash_1;
		}
		set {
			Year_Ago_Period_2_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_3_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_3_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod3Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_3_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_3_Cash_1 {
            get { 
                return _Year_Ago_Period_3_Cash_1;
            }
            set
            {
                _Year_Ago_Period_3_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_3_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod3Cash1 {
		get {
			return Year_Ago_Period_3_Cash_1;
		}
		set {
			Year_Ago_Period_3_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_4_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_4_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod4Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_4_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_4_Cash_1 {
            get { 
                return _Year_Ago_Period_4_Cash_1;
            }
            set
            {
                _Year_Ago_Period_4_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_4_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod4Cash1 {
		get {
			return Year_Ago_Period_4_Cash_1;
		}
		set {
			Year_Ago_Period_4_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_5_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_5_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod5Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_5_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_5_Cash_1 {
            get { 
                return _Year_Ago_Period_5_Cash_1;
            }
            set
            {
                _Year_Ago_Period_5_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_5_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod5Cash1 {
		get {
			return Year_Ago_Period_5_Cash_1;
		}
		set {
			Year_Ago_Period_5_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_6_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_6_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod6Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_6_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_6_Cash_1 {
            get { 
                return _Year_Ago_Period_6_Cash_1;
            }
            set
            {
                _Year_Ago_Period_6_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_6_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod6Cash1 {
		get {
			return Year_Ago_Period_6_Cash_1;
		}
		set {
			Year_Ago_Period_6_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_7_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_7_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod7Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_7_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_7_Cash_1 {
            get { 
                return _Year_Ago_Period_7_Cash_1;
            }
            set
            {
                _Year_Ago_Period_7_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_7_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod7Cash1 {
		get {
			return Year_Ago_Period_7_Cash_1;
		}
		set {
			Year_Ago_Period_7_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_8_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_8_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod8Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_8_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_8_Cash_1 {
            get { 
                return _Year_Ago_Period_8_Cash_1;
            }
            set
            {
                _Year_Ago_Period_8_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_8_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod8Cash1 {
		get {
			return Year_Ago_Period_8_Cash_1;
		}
		set {
			Year_Ago_Period_8_Cash_1 = value;
		}
}

        #endregion
        #region Year_Ago_Period_9_Cash_1
        private Nullable<Boolean> _Year_Ago_Period_9_Cash_1;

        /// <summary>
		/// Synonym For: YearAgoPeriod9Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Year_Ago_Period_9_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Year_Ago_Period_9_Cash_1 {
            get { 
                return _Year_Ago_Period_9_Cash_1;
            }
            set
            {
                _Year_Ago_Period_9_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Year_Ago_Period_9_Cash_1.
		/// </summary>
		public Nullable<Boolean> YearAgoPeriod9Cash1 {
		get {
			return Year_Ago_Period_9_Cash_1;
		}
		set {
			Year_Ago_Period_9_Cash_1 = value;
		}
}

        #endregion
        #region Yr_Ago_Period_10_Cash_1
        /// <summary>
        /// The column name starts with Yr_ rather than Year_, so the Type Safe name does too; both
        /// must match the column exactly.
        /// </summary>
        private Nullable<Boolean> _Yr_Ago_Period_10_Cash_1;

        /// <summary>
		/// Synonym For: YrAgoPeriod10Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Yr_Ago_Period_10_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Yr_Ago_Period_10_Cash_1 {
            get { 
                return _Yr_Ago_Period_10_Cash_1;
            }
            set
            {
                _Yr_Ago_Period_10_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Yr_Ago_Period_10_Cash_1.
		/// </summary>
		public Nullable<Boolean> YrAgoPeriod10Cash1 {
		get {
			return Yr_Ago_Period_10_Cash_1;
		}
		set {
			Yr_Ago_Period_10_Cash_1 = value;
		}
}

        #endregion
        #region Yr_Ago_Period_11_Cash_1
        private Nullable<Boolean> _Yr_Ago_Period_11_Cash_1;

        /// <summary>
		/// Synonym For: YrAgoPeriod11Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Yr_Ago_Period_11_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Yr_Ago_Period_11_Cash_1 {
            get { 
                return _Yr_Ago_Period_11_Cash_1;
            }
            set
            {
                _Yr_Ago_Period_11_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Yr_Ago_Period_11_Cash_1.
		/// </summary>
		public Nullable<Boolean> YrAgoPeriod11Cash1 {
		get {
			return Yr_Ago_Period_11_Cash_1;
		}
		set {
			Yr_Ago_Period_11_Cash_1 = value;
		}
}

        #endregion
        #region Yr_Ago_Period_12_Cash_1
        private Nullable<Boolean> _Yr_Ago_Period_12_Cash_1;

        /// <summary>
		/// Synonym For: YrAgoPeriod12Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Yr_Ago_Period_12_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Yr_Ago_Period_12_Cash_1 {
            get { 
                return _Yr_Ago_Period_12_Cash_1;
            }
            set
            {
                _Yr_Ago_Period_12_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Yr_Ago_Period_12_Cash_1.
		/// </summary>
		public Nullable<Boolean> YrAgoPeriod12Cash1 {
		get {
			return Yr_Ago_Period_12_Cash_1;
		}
		set {
			Yr_Ago_Period_12_Cash_1 = value;
		}
}

        #endregion
        #region Yr_Ago_Period_13_Cash_1
        private Nullable<Boolean> _Yr_Ago_Period_13_Cash_1;

        /// <summary>
		/// Synonym For: YrAgoPeriod13Cash1
        /// This is the Nullable&lt;Boolean&gt; associated with the Yr_Ago_Period_13_Cash_1 SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> Yr_Ago_Period_13_Cash_1 {
            get { 
                return _Yr_Ago_Period_13_Cash_1;
            }
            set
            {
                _Yr_Ago_Period_13_Cash_1 = value;
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to Yr_Ago_Period_13_Cash_1.
		/// </summary>
		public Nullable<Boolean> YrAgoPeriod13Cash1 {
		get {
			return Yr_Ago_Period_13_Cash_1;
		}
		set {
			Yr_Ago_Period_13_Cash_1 = value;
		}
}

        #endregion
        #region FS_Print_RS_Error_Page
        /// <summary>
        /// Null means the column holds no value, which is distinct from false.
        /// </summary>
        private Nullable<Boolean> _FS_Print_RS_Error_Page;

        /// <summary>
		/// Synonym For: FSPrintRSErrorPage
        /// This is the Nullable&lt;Boolean&gt; associated with the FS_Print_RS_Error_Page SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> FS_Print_RS_Error_Page {
            get { 
                return _FS_Print_RS_Error_Page;
            }
            set
            {
                _FS_Print_RS_Error_Page = value;
                // Stamped on every assignment, the same as the period flags.
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to FS_Print_RS_Error_Page.
		/// </summary>
		public Nullable<Boolean> FSPrintRSErrorPage {
		get {
			return FS_Print_RS_Error_Page;
		}
		set {
			FS_Print_RS_Error_Page = value;
		}
}

        #endregion
        #region FS_Print_Enhanced_RS_Info
        /// <summary>
        /// Null means the column holds no value, which is distinct from false.
        /// </summary>
        private Nullable<Boolean> _FS_Print_Enhanced_RS_Info;

        /// <summary>
		/// Synonym For: FSPrintEnhancedRSInfo
        /// This is the Nullable&lt;Boolean&gt; associated with the FS_Print_Enhanced_RS_Info SQL column.
        /// </summary>
        [JsonIgnore]
		public Nullable<Boolean> FS_Print_Enhanced_RS_Info {
            get { 
                return _FS_Print_Enhanced_RS_Info;
            }
            set
            {
                _FS_Print_Enhanced_RS_Info = value;
                // Stamped on every assignment, the same as the period flags.
                _Modified = DateTime.UtcNow;
            }
        }

		/// <summary>
		/// This member is the Type Safe equivalent to FS_Print_Enhanced_RS_Info.
		/// </summary>
		public Nullable<Boolean> FSPrintEnhancedRSInfo {
		get {
			return FS_Print_Enhanced_RS_Info;
		}
		set {
			FS_Print_Enhanced_RS_Info = value;
		}
}

        #endregion
#endregion

#region Methods
        /// <summary>
        /// Runs the paged select procedure and collects only the key values into a
        /// PrimaryKeyContainer, leaving full records to be fetched separately. The default skip of
        /// zero and take of Int32.MaxValue ask for every row; both values go to the procedure
        /// unchanged, so any bounds checking on them happens there.
        /// </summary>
        public static PrimaryKeyContainer Select(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
        // Created before the command runs so an empty result still returns a usable container.
        PrimaryKeyContainer container = new PrimaryKeyContainer();
        using (Command command = transaction.CreateCommand())
        {
            // Paging values are sent as named parameters; the names must match what the stored
            // procedure declares, including the leading underscore.
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);

            // The procedure name, including its separator character, has to match the database
            // object exactly; the same name is used by SelectList.
            using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW¦S]"))
            {
            // Skipping Read on an empty result leaves the container empty but still valid.
            if (reader.HasRows)
                {
                // Read fills the container with the keys from every row the reader returns.
                Read(reader, container);
                }
            }
        }
        // The container is marked clean after filling, so the keys just read do not count as
        // pending changes. Filling the container can flag it dirty, and without this reset a
        // freshly loaded set would look edited to anything that checks _Dirty before saving.
        container._Dirty = false;
        // An empty result still returns an empty, clean container rather than null, so callers can
        // iterate without a null check.
        return container;
        }
        /// <summary>
        /// Runs the same paged select procedure as Select but materialises full records into a
        /// list. Skip and take are passed through unchanged, with the same defaults meaning all
        /// rows.
        /// </summary>
        public static List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> SelectList(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
        // Created before the command runs so an empty result still returns an empty list rather
        // than null.
        List<GLM_MASTER__DERIVED_FLDS__FS_VIEW> list = new List<GLM_MASTER__DERIVED_FLDS__FS_VIEW>();
        using (Command command = transaction.CreateCommand())
        {
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);

            using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW¦S]"))
            {
            // HasRows guards the read so an empty result set leaves the list empty instead of
            // handing a reader with no rows to Read.
            if (reader.HasRows)
                {
                // Read appends one record per returned row, in the order the procedure returns
                // them.
                Read(reader, list);
                }
            }
        }
        // The list is returned even when no rows matched, so the result is never null; unlike
        // Select, no dirty flag is reset here.
        return list;
        }
        /// <summary>
        /// Loads a single record by its Guid identifier through the by-id procedure. Returns null
        /// when no row matches, so callers must check the result before using it.
        /// </summary>
        public static GLM_MASTER__DERIVED_FLDS__FS_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
        {
        using (Command command = transaction.CreateCommand())
        {
            // The parameter name must match the by-id procedure's declaration.
            command.SetParameter("_Id", id);

            // Separate procedure from the paged select; its name must match the database object
            // exactly.
            using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__DERIVED_FLDS__FS_VIEW¦B¦_Id]"))
            {
            // Read is called only once, so at most the first returned row becomes the record and
            // any further rows are ignored. Both checks must pass: HasRows alone does not advance
            // the reader onto the first row.
            if (reader.HasRows && reader.Read())
                {
                // A new instance is filled from the current reader row. Loading goes through Read
                // rather than the property setters shown here, so the modification stamp is not
                // set by these setters during the load.
                GLM_MASTER__DERIVED_FLDS__FS_VIEW poco = new GLM_MASTER__DERIVED_FLDS__FS_VIEW();
                Read(reader,poco);
                return poco;
                }
            }
        }
        // Reached when the procedure returns no row for the given id.
        return null;
        }
#endregion
#endregion
    }
}
