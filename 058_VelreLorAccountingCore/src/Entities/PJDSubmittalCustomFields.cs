
/*
 * Models a record whose only stored value is a submittal index, used directly as a double primary
 * key.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalCustomFields : EntityBase<double>
    {
        struct PJDSubmittalCustomFieldsData
        {
            internal double SubmittalIndex;  
        }

        private PJDSubmittalCustomFieldsData _data;
        /// <summary>
        /// PrimaryKey and SubmittalIndex share one struct field, so setting either changes both,
        /// but OnPropertyChanged is called only with the name of the property actually set.
        /// </summary>
        public override double PrimaryKey
        {
            get => _data.SubmittalIndex;
            set
            {
                _data.SubmittalIndex = value;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        public double SubmittalIndex
        {
            get => _data.SubmittalIndex;
            set
            {
                _data.SubmittalIndex = value;
                OnPropertyChanged(nameof(SubmittalIndex));
            }
        }
    }
}
