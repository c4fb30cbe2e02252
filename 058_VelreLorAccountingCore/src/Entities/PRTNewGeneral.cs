using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{    
    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRTNewGeneral.
    /// </summary>
    public class PRTNewGeneral : EntityBase<System.Int16>
    {
        /// <summary>
        /// The record has no key columns; these four fields are all it holds. Last_Run starts at 0
        /// and the three flags start false.
        /// </summary>
        private struct PRTNewGeneralData
        {
            /// <summary>
            /// UInt32 spans 0 through 4,294,967,295, so no negative value can be stored.
            /// </summary>
            internal UInt32 Last_Run;
            internal Boolean File_Processed;
            internal Boolean Checks_Printed;
            internal Boolean Checks_Deposited;
        };
        private PRTNewGeneralData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override System.Int16 PrimaryKey
        {
            // Every instance reports key 0, whatever its field values.
            get { return 0; }
            // An assigned key is discarded, and unlike every other setter here, no change notice
            // is raised.
            set
            {
            }
        }


        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Last_Run
        /// </summary>
        [Description("Last Run")]
        public UInt32 Last_Run
        {
            get { return _data.Last_Run; }
            set
            {
                // Assigning the value already held still raises a change notice.
                _data.Last_Run = value;
                OnPropertyChanged("Last_Run");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute File_Processed
        /// </summary>
        [Description("File Processed")]
        public Boolean File_Processed
        {
            get { return _data.File_Processed; }
            set
            {
                _data.File_Processed = value;
                OnPropertyChanged("File_Processed");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Checks_Printed
        /// </summary>
        [Description("Checks Printed")]
        public Boolean Checks_Printed
        {
            get { return _data.Checks_Printed; }
            set
            {
                _data.Checks_Printed = value;
                OnPropertyChanged("Checks_Printed");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Checks_Deposited
        /// </summary>
        [Description("Checks Deposited")]
        public Boolean Checks_Deposited
        {
            get { return _data.Checks_Deposited; }
            set
            {
                _data.Checks_Deposited = value;
                OnPropertyChanged("Checks_Deposited");
            }
        }
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public PRTNewGeneral() { }
        #endregion

    } /* class */
} /* namespace */
