
/*
 * Represents an approval list entry keyed by a string approval ID, with its display name
 * alongside. Its values live in one private struct, and each setter stores the value and then
 * raises OnPropertyChanged under the property's own name.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class APApprovalList : EntityBase<string>
    {
        #region Constructors
        public APApprovalList()
        {
        }
        #endregion

        #region Private Struct
        private struct APApprovalListData
        {
            internal string ApprovalID;
            internal string ApprovalIDName;
        }
        #endregion
        #region Private Fields
        private APApprovalListData _data;
        #endregion

        #region Public Override Properties
        /// <summary>
        /// The unique id of the underlying record in Accounting.
        /// </summary>
        public override string PrimaryKey
        {
            // PrimaryKey and ApprovalID share _data.ApprovalID, so setting PrimaryKey to "A1"
            // makes ApprovalID return "A1" too, though only the PrimaryKey notification is raised,
            // and the reverse holds when ApprovalID is set.
            get
            {
                return _data.ApprovalID;
            }

            set
            {
                _data.ApprovalID = value;
                OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Public Virtual Properties
        /// <summary>
        /// The approval ID.
        /// </summary>
        public string ApprovalID
        {
            get
            {
                return _data.ApprovalID;
            }
            set
            {
                _data.ApprovalID = value;
                OnPropertyChanged("ApprovalID");
            }
        }

        /// <summary>
        /// The name of the approval ID.
        /// </summary>
        public string ApprovalIDName
        {
            get
            {
                return _data.ApprovalIDName;
            }
            set
            {
                _data.ApprovalIDName = value;
                OnPropertyChanged("ApprovalIDName");
            }
        }
        #endregion
    }
}
