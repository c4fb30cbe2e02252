/*
 * Stores each field in a private struct, and each setter writes the struct field before calling
 * OnPropertyChanged with that property's name. The primary key is not stored separately: it is
 * rebuilt from JobIndex on each read, and assigning a key copies its JobIndex back into the
 * entity.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJJobDropdownKey
    {
        public double JobIndex { get; set; }
    }

    public class PJJobDropdown : EntityBase<PJJobDropdownKey>
    {
        /// <summary>
        /// Override PrimaryKey to include all fields marked with the IsPrimaryKey annotation.
        /// </summary>
        public override PJJobDropdownKey PrimaryKey
        {
            get
            {
                // Each read returns a new key object, so changing that object's JobIndex leaves
                // the entity unchanged; assign PrimaryKey instead.
                return new PJJobDropdownKey() {JobIndex = JobIndex };
            }
            set
            {
                // This goes through the JobIndex property, so a JobIndex notification is raised
                // before the PrimaryKey one; a null key throws NullReferenceException here.
                JobIndex = value.JobIndex;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }
        
        #region Auto-generated getters/setters

        /// <summary>
        /// As a struct default, the strings start null and DateTimeStamp starts at
        /// DateTime.MinValue until they are set.
        /// </summary>
        private PJJobDropdownData _data;

        private struct PJJobDropdownData
        {
#pragma warning disable IDE0044 // Add readonly modifier
            internal Double JobIndex;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String Job;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String OperatorStamp;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal DateTime DateTimeStamp;
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning disable IDE0044 // Add readonly modifier
            internal String JobName;
#pragma warning restore IDE0044 // Add readonly modifier
        }

        public double JobIndex
        {
            get { return _data.JobIndex; }
            // Setting JobIndex directly raises no PrimaryKey notification, although the key is
            // derived from it.
            set { _data.JobIndex = value; OnPropertyChanged(nameof(JobIndex)); }
        }

        public String Job
        {
            get { return _data.Job; }
            set { _data.Job = value; OnPropertyChanged(nameof(Job)); }
        }

        /// <summary>
        /// Operator that entered or edited the record.
        /// </summary>
        public String OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set { _data.OperatorStamp = value; OnPropertyChanged(nameof(OperatorStamp)); }
        }

        /// <summary>
        /// Date field that represents the date and the time that the record was last edited.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged(nameof(DateTimeStamp)); }
        }

        public String JobName
        {
            get { return _data.JobName; }
            set { _data.JobName = value; OnPropertyChanged(nameof(JobName)); }
        }

        #endregion

        public PJJobDropdown() { }
    }
}
