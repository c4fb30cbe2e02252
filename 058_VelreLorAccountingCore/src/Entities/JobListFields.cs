namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The two job fields a job list shows, keyed by the job code.
    /// </summary>
    public class JobListFields : EntityBase<string>
    {
        private string _job;
        private string _description;

        public override string PrimaryKey
        {
            get { return Job; }
            set { Job = value; }
        }

        public string Job { get { return _job; } set { _job = value; OnPropertyChanged(); } }

        public string Description { get { return _description; } set { _description = value; OnPropertyChanged(); } }
    }
}
