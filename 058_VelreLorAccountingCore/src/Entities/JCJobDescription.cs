
/*
 * Holds a job code and its description as an entity keyed by that job code, with both values
 * stored in one private struct that the public properties read and write.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class JCJobDescription : EntityBase<string>
    {
        private JCJobDescriptionData _data;

        /// <summary>
        /// Reads and writes the same field as Job, but setting it here raises no change
        /// notification.
        /// </summary>
        public override string PrimaryKey

        {
            get {
                return _data._Job;
            }
            set {
                _data._Job = value;
            }
        }

        public string Job {
            get {
                return _data._Job;
            }
            set {
                _data._Job = value;
                OnPropertyChanged("Job");
            }
        }

        public string Description {
            get {
                return _data._Description;
            }
            set {
                _data._Description = value;
                OnPropertyChanged("Description");
            }
        }

        public JCJobDescription()
        {
        }
        #region DataStructures

        private struct JCJobDescriptionData
        {
            internal string _Job;

            internal string _Description;
        }
        #endregion
    }
}
