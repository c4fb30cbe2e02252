/*
 * Models a record keyed by a job index and a spec section together, holding an unsigned count and
 * a completion flag for that pair. Values sit in a private struct; each setter writes its field
 * and then calls OnPropertyChanged with a nameof name. PrimaryKey is assembled from JobIndex and
 * SpecSection and written back into them.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDSubmittalBySpecSection : EntityBase<PJDSubmittalBySpecSectionKey>
    {
        struct PJDSubmittalBySpecSectionData
        {
            internal double JobIndex;
            internal string SpecSection;
            internal uint SubmittalNotClosed;
            internal bool SpecSectionComplete;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }

        private PJDSubmittalBySpecSectionData _data;
        public override PJDSubmittalBySpecSectionKey PrimaryKey
        {
            get
            {
                // A new key object is built on every read, so editing the returned key leaves
                // JobIndex and SpecSection unchanged until the key is assigned back.
                return new PJDSubmittalBySpecSectionKey  
                { 
                    JobIndex = this.JobIndex, 
                    SpecSection = this.SpecSection
                };
            }
            set
            {
                // Both parts are copied through their properties, so OnPropertyChanged runs for
                // JobIndex, then SpecSection, then PrimaryKey; a null key throws before either
                // part changes.
                this.JobIndex = value.JobIndex;
                this.SpecSection = value.SpecSection;
                this.OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        public double JobIndex
        {
            get => _data.JobIndex;
            set
            {
                _data.JobIndex = value;
                OnPropertyChanged(nameof(JobIndex));
            }
        }

        public string SpecSection
        {
            get => _data.SpecSection;
            set
            {
                _data.SpecSection = value;
                OnPropertyChanged(nameof(SpecSection));
            }
        }

        /// <summary>
        /// Unsigned, so the count can never go below zero, and it reads 0 until set.
        /// </summary>
        public uint SubmittalNotClosed
        {
            get => _data.SubmittalNotClosed;
            set
            {
                _data.SubmittalNotClosed = value;
                OnPropertyChanged(nameof(SubmittalNotClosed));
            }
        }

        public bool SpecSectionComplete
        {
            get => _data.SpecSectionComplete;
            set
            {
                _data.SpecSectionComplete = value;
                OnPropertyChanged(nameof(SpecSectionComplete));
            }
        }

        public string OperatorStamp
        {
            get => _data.OperatorStamp;
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged(nameof(OperatorStamp));
            }
        }

        public override DateTime DateTimeStamp
        {
            get => _data.DateTimeStamp;
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }
    }
}
