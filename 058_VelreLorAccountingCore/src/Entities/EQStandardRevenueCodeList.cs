/*
 * Holds a revenue code and its description as an entity that tracks its own changes, with the code
 * string itself as the primary key.
 */
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Row_ID and DateTimeStamp are not overridden, so they use the base auto-properties, and
    /// setting them raises no change events.
    /// </summary>
    public class EQStandardRevenueCodeList : EntityBase<string>
    {
        private EQStandardRevenueCodeListData _data;

        private struct EQStandardRevenueCodeListData
        {
            internal string RevenueCode;
            internal string Description;
        }

        /// <summary>
        /// PrimaryKey and RevenueCode read and write the same field, so setting either changes
        /// both. Each setter raises only its own name, so a listener watching for "RevenueCode"
        /// misses key assignments.
        /// </summary>
        public override string PrimaryKey
        {
            get
            {
                return this._data.RevenueCode;
            }
            set
            {
                this._data.RevenueCode = value;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        public string RevenueCode
        {
            get
            {
                return this._data.RevenueCode;
            }
            set
            {
                this._data.RevenueCode = value;
                this.OnPropertyChanged("RevenueCode");
            }
        }

        public string Description
        {
            get
            {
                return this._data.Description;
            }
            set
            {
                this._data.Description = value;
                this.OnPropertyChanged("Description");
            }
        }

    }
}
