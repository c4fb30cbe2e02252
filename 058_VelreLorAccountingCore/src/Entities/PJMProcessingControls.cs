/*
 * Holds one control record whose only data is the last batch value; its key is always zero, and
 * setting the key keeps nothing but still raises a change notification.
 */
using System;
using System.Linq.Expressions;

using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    public class PJMProcessingControls : EntityBase<Int16>
    {

        #region local data
        private struct PJMProcessingControlsData
        {
            /// <summary>
            /// Stored exactly as given; the 14-character length noted on the property is not
            /// checked here.
            /// </summary>
            internal string Last_Batch;
        }

        private PJMProcessingControlsData _data;

        /// <summary>
        /// Gets the primary keys for this entity.
        /// </summary>
        public override Int16 PrimaryKey { get => 0; set { OnPropertyChanged(nameof(PrimaryKey)); } }

        #endregion local data

        #region Properties
        /// <summary>
        /// Gets or sets the Last_Batch (contains 14 characters)
        /// </summary>
        public string Last_Batch
        {
            get
            {
                return _data.Last_Batch;
            }
            set
            {
                _data.Last_Batch = value;
                OnPropertyChanged(nameof(Last_Batch));
            }
        }
    }
    #endregion Properties
}
