using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW : GuidRecord, IPOCOCommon
    {
        private static readonly string[] metaDataTaskPermissions = new string[] {
            "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦UnitTest",
            "MP > Mobile Projects",
            "MP > Commitment COs",
        };

        #region Properties
        #region Commitment_CO_Detail_Index
        private decimal? _Commitment_CO_Detail_Index;
        /// <summary>
        /// The Commitment_CO_Detail_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Commitment_CO_Detail_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Commitment_CO_Detail_Index
        {
            get
            {
                return _Commitment_CO_Detail_Index;
            }
            set
            {
                _Commitment_CO_Detail_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Commitment_CO_Detail_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Commitment_CO_Detail_Index] ([decimal])
        /// </summary>
        public decimal? CommitmentCODetailIndex
        {
            get
            {
                return Commitment_CO_Detail_Index;
            }
            set
            {
                Commitment_CO_Detail_Index = value;
            }
        }
        #endregion
        #region Commitment_CO_Index
        private decimal? _Commitment_CO_Index;
        /// <summary>
        /// The Commitment_CO_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Commitment_CO_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Commitment_CO_Index
        {
            get
            {
                return _Commitment_CO_Index;
            }
            set
            {
                _Commitment_CO_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Commitment_CO_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Commitment_CO_Index] ([decimal])
        /// </summary>
        public decimal? CommitmentCOIndex
        {
            get
            {
                return Commitment_CO_Index;
            }
            set
            {
                Commitment_CO_Index = value;
            }
        }
        #endregion
        #region Description
        private string _Description;
        /// <summary>
        /// The Description.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(1005), .NET type: string , 
        /// SQL: [Description] ([nvarchar](1005))
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (value != null && value.Length > 1005)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Description),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Description.Length cannot be greater than 1005.");
                }
                _Description = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Units
        private decimal? _Units;
        /// <summary>
        /// The Units.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Units] ([decimal])
        /// </summary>
        public decimal? Units
        {
            get
            {
                return _Units;
            }
            set
            {
                _Units = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Unit_Cost
        private decimal? _Unit_Cost;
        /// <summary>
        /// The Unit_Cost.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Unit_Cost] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Unit_Cost
        {
            get
            {
                return _Unit_Cost;
            }
            set
            {
                _Unit_Cost = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Unit_Cost.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Unit_Cost] ([decimal])
        /// </summary>
        public decimal? UnitCost
        {
            get
            {
                return Unit_Cost;
            }
            set
            {
                Unit_Cost = value;
            }
        }
        #endregion
        #region Unit_Description
        private string _Unit_Description;
        /// <summary>
        /// The Unit_Description.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(11), .NET type: string , 
        /// SQL: [Unit_Description] ([nvarchar](11))
        /// </summary>
        [JsonIgnore]
        public string Unit_Description
        {
            get
            {
                return _Unit_Description;
            }
            set
            {
                if (value != null && value.Length > 11)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Unit_Description),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Unit_Description.Length cannot be greater than 11.");
                }
                _Unit_Description = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Unit_Description.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(11), .NET type: string , 
        /// SQL: [Unit_Description] ([nvarchar](11))
        /// </summary>
        public string UnitDescription
        {
            get
            {
                return Unit_Description;
            }
            set
            {
                Unit_Description = value;
            }
        }
        #endregion
        #region Amount
        private decimal? _Amount;
        /// <summary>
        /// The Amount.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Amount] ([decimal])
        /// </summary>
        public decimal? Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Job
        private string _Job;
        /// <summary>
        /// The Job.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(15), .NET type: string , SQL: [Job] ([nvarchar](15))
        /// </summary>
        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Job),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Job.Length cannot be greater than 15.");
                }
                _Job = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Extra
        private string _Extra;
        /// <summary>
        /// The Extra.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(15), .NET type: string , SQL: [Extra] ([nvarchar](15))
        /// </summary>
        public string Extra
        {
            get
            {
                return _Extra;
            }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Extra),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Extra.Length cannot be greater than 15.");
                }
                _Extra = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Cost_Code
        private string _Cost_Code;
        /// <summary>
        /// The Cost_Code.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , SQL: [Cost_Code] ([nvarchar](17))
        /// </summary>
        [JsonIgnore]
        public string Cost_Code
        {
            get
            {
                return _Cost_Code;
            }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Cost_Code),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Cost_Code.Length cannot be greater than 17.");
                }
                _Cost_Code = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Cost_Code.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , SQL: [Cost_Code] ([nvarchar](17))
        /// </summary>
        public string CostCode
        {
            get
            {
                return Cost_Code;
            }
            set
            {
                Cost_Code = value;
            }
        }
        #endregion
        #region Category
        private string _Category;
        /// <summary>
        /// The Category.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(8), .NET type: string , SQL: [Category] ([nvarchar](8))
        /// </summary>
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                if (value != null && value.Length > 8)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Category),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Category.Length cannot be greater than 8.");
                }
                _Category = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Commitment
        private string _Commitment;
        /// <summary>
        /// The Commitment.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , SQL: [Commitment] ([nvarchar](17))
        /// </summary>
        public string Commitment
        {
            get
            {
                return _Commitment;
            }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Commitment),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Commitment.Length cannot be greater than 17.");
                }
                _Commitment = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Commitment_Item
        private int? _Commitment_Item;
        /// <summary>
        /// The Commitment_Item.
        /// SQLType: int, Unabridged SQLType: int, .NET type: Nullable&lt;int&gt; , SQL: [Commitment_Item] ([int])
        /// </summary>
        [JsonIgnore]
        public int? Commitment_Item
        {
            get
            {
                return _Commitment_Item;
            }
            set
            {
                _Commitment_Item = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Commitment_Item.
        /// SQLType: int, Unabridged SQLType: int, .NET type: Nullable&lt;int&gt; , SQL: [Commitment_Item] ([int])
        /// </summary>
        public int? CommitmentItem
        {
            get
            {
                return Commitment_Item;
            }
            set
            {
                Commitment_Item = value;
            }
        }
        #endregion
        #region Commitment_Item_Index
        private decimal? _Commitment_Item_Index;
        /// <summary>
        /// The Commitment_Item_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Commitment_Item_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Commitment_Item_Index
        {
            get
            {
                return _Commitment_Item_Index;
            }
            set
            {
                _Commitment_Item_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Commitment_Item_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Commitment_Item_Index] ([decimal])
        /// </summary>
        public decimal? CommitmentItemIndex
        {
            get
            {
                return Commitment_Item_Index;
            }
            set
            {
                Commitment_Item_Index = value;
            }
        }
        #endregion
        #region Change_Request_Index
        private decimal? _Change_Request_Index;
        /// <summary>
        /// The Change_Request_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Change_Request_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Change_Request_Index
        {
            get
            {
                return _Change_Request_Index;
            }
            set
            {
                _Change_Request_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Change_Request_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Change_Request_Index] ([decimal])
        /// </summary>
        public decimal? ChangeRequestIndex
        {
            get
            {
                return Change_Request_Index;
            }
            set
            {
                Change_Request_Index = value;
            }
        }
        #endregion
        #region Change_Request_Detail_Index
        private decimal? _Change_Request_Detail_Index;
        /// <summary>
        /// The Change_Request_Detail_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Change_Request_Detail_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Change_Request_Detail_Index
        {
            get
            {
                return _Change_Request_Detail_Index;
            }
            set
            {
                _Change_Request_Detail_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Change_Request_Detail_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Change_Request_Detail_Index] ([decimal])
        /// </summary>
        public decimal? ChangeRequestDetailIndex
        {
            get
            {
                return Change_Request_Detail_Index;
            }
            set
            {
                Change_Request_Detail_Index = value;
            }
        }
        #endregion
        #region Change_Order_Index
        private decimal? _Change_Order_Index;
        /// <summary>
        /// The Change_Order_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Change_Order_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Change_Order_Index
        {
            get
            {
                return _Change_Order_Index;
            }
            set
            {
                _Change_Order_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Change_Order_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Change_Order_Index] ([decimal])
        /// </summary>
        public decimal? ChangeOrderIndex
        {
            get
            {
                return Change_Order_Index;
            }
            set
            {
                Change_Order_Index = value;
            }
        }
        #endregion
        #region Reference_No
        private string _Reference_No;
        /// <summary>
        /// The Reference_No.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Reference_No] ([nvarchar](17))
        /// </summary>
        [JsonIgnore]
        public string Reference_No
        {
            get
            {
                return _Reference_No;
            }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Reference_No),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Reference_No.Length cannot be greater than 17.");
                }
                _Reference_No = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Reference_No.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Reference_No] ([nvarchar](17))
        /// </summary>
        public string ReferenceNo
        {
            get
            {
                return Reference_No;
            }
            set
            {
                Reference_No = value;
            }
        }
        #endregion
        #region Price_Date
        private DateTime? _Price_Date;
        /// <summary>
        /// The Price_Date.
        /// SQLType: datetime2, Unabridged SQLType: datetime2, .NET type: Nullable&lt;DateTime&gt; , 
        /// SQL: [Price_Date] ([datetime2])
        /// </summary>
        [JsonIgnore]
        public DateTime? Price_Date
        {
            get
            {
                return _Price_Date;
            }
            set
            {
                _Price_Date = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Price_Date.
        /// SQLType: datetime2, Unabridged SQLType: datetime2, .NET type: Nullable&lt;DateTime&gt; , 
        /// SQL: [Price_Date] ([datetime2])
        /// </summary>
        public DateTime? PriceDate
        {
            get
            {
                return Price_Date;
            }
            set
            {
                Price_Date = value;
            }
        }
        #endregion
        #region Source_Type
        private string _Source_Type;
        /// <summary>
        /// The Source_Type.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , 
        /// SQL: [Source_Type] ([nvarchar](25))
        /// </summary>
        [JsonIgnore]
        public string Source_Type
        {
            get
            {
                return _Source_Type;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Source_Type),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Source_Type.Length cannot be greater than 25.");
                }
                _Source_Type = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Source_Type.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , 
        /// SQL: [Source_Type] ([nvarchar](25))
        /// </summary>
        public string SourceType
        {
            get
            {
                return Source_Type;
            }
            set
            {
                Source_Type = value;
            }
        }
        #endregion
        #region Source_Number
        private string _Source_Number;
        /// <summary>
        /// The Source_Number.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Source_Number] ([nvarchar](17))
        /// </summary>
        [JsonIgnore]
        public string Source_Number
        {
            get
            {
                return _Source_Number;
            }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Source_Number),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Source_Number.Length cannot be greater than 17.");
                }
                _Source_Number = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Source_Number.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Source_Number] ([nvarchar](17))
        /// </summary>
        public string SourceNumber
        {
            get
            {
                return Source_Number;
            }
            set
            {
                Source_Number = value;
            }
        }
        #endregion
        #region Reason
        private string _Reason;
        /// <summary>
        /// The Reason.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , SQL: [Reason] ([nvarchar](25))
        /// </summary>
        public string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Reason),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Reason.Length cannot be greater than 25.");
                }
                _Reason = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region CCOD_Misc
        private bool? _CCOD_Misc;
        /// <summary>
        /// The CCOD_Misc.
        /// SQLType: bit, Unabridged SQLType: bit, .NET type: Nullable&lt;bool&gt; , SQL: [CCOD_Misc] ([bit])
        /// </summary>
        [JsonIgnore]
        public bool? CCOD_Misc
        {
            get
            {
                return _CCOD_Misc;
            }
            set
            {
                _CCOD_Misc = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The CCOD_Misc.
        /// SQLType: bit, Unabridged SQLType: bit, .NET type: Nullable&lt;bool&gt; , SQL: [CCOD_Misc] ([bit])
        /// </summary>
        public bool? CCODMisc
        {
            get
            {
                return CCOD_Misc;
            }
            set
            {
                CCOD_Misc = value;
            }
        }
        #endregion
        #region CCOD_Misc_Text
        private string _CCOD_Misc_Text;
        /// <summary>
        /// The CCOD_Misc_Text.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(255), .NET type: string , 
        /// SQL: [CCOD_Misc_Text] ([nvarchar](255))
        /// </summary>
        [JsonIgnore]
        public string CCOD_Misc_Text
        {
            get
            {
                return _CCOD_Misc_Text;
            }
            set
            {
                if (value != null && value.Length > 255)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(CCOD_Misc_Text),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.CCOD_Misc_Text.Length cannot be greater than 255.");
                }
                _CCOD_Misc_Text = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The CCOD_Misc_Text.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(255), .NET type: string , 
        /// SQL: [CCOD_Misc_Text] ([nvarchar](255))
        /// </summary>
        public string CCODMiscText
        {
            get
            {
                return CCOD_Misc_Text;
            }
            set
            {
                CCOD_Misc_Text = value;
            }
        }
        #endregion
        #region CCOD_Misc_Date
        private DateTime? _CCOD_Misc_Date;
        /// <summary>
        /// The CCOD_Misc_Date.
        /// SQLType: datetime2, Unabridged SQLType: datetime2, .NET type: Nullable&lt;DateTime&gt; , 
        /// SQL: [CCOD_Misc_Date] ([datetime2])
        /// </summary>
        [JsonIgnore]
        public DateTime? CCOD_Misc_Date
        {
            get
            {
                return _CCOD_Misc_Date;
            }
            set
            {
                _CCOD_Misc_Date = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The CCOD_Misc_Date.
        /// SQLType: datetime2, Unabridged SQLType: datetime2, .NET type: Nullable&lt;DateTime&gt; , 
        /// SQL: [CCOD_Misc_Date] ([datetime2])
        /// </summary>
        public DateTime? CCODMiscDate
        {
            get
            {
                return CCOD_Misc_Date;
            }
            set
            {
                CCOD_Misc_Date = value;
            }
        }
        #endregion
        #region CCOD_Misc_List
        private string _CCOD_Misc_List;
        /// <summary>
        /// The CCOD_Misc_List.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , 
        /// SQL: [CCOD_Misc_List] ([nvarchar](25))
        /// </summary>
        [JsonIgnore]
        public string CCOD_Misc_List
        {
            get
            {
                return _CCOD_Misc_List;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(CCOD_Misc_List),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.CCOD_Misc_List.Length cannot be greater than 25.");
                }
                _CCOD_Misc_List = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The CCOD_Misc_List.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , 
        /// SQL: [CCOD_Misc_List] ([nvarchar](25))
        /// </summary>
        public string CCODMiscList
        {
            get
            {
                return CCOD_Misc_List;
            }
            set
            {
                CCOD_Misc_List = value;
            }
        }
        #endregion
        #region CCOD_M_Amount
        private decimal? _CCOD_M_Amount;
        /// <summary>
        /// The CCOD_M_Amount.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , 
        /// SQL: [CCOD_M_Amount] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? CCOD_M_Amount
        {
            get
            {
                return _CCOD_M_Amount;
            }
            set
            {
                _CCOD_M_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The CCOD_M_Amount.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , 
        /// SQL: [CCOD_M_Amount] ([decimal])
        /// </summary>
        public decimal? CCODMAmount
        {
            get
            {
                return CCOD_M_Amount;
            }
            set
            {
                CCOD_M_Amount = value;
            }
        }
        #endregion
        #region User_Amount
        private bool? _User_Amount;
        /// <summary>
        /// The User_Amount.
        /// SQLType: bit, Unabridged SQLType: bit, .NET type: Nullable&lt;bool&gt; , 
        /// SQL: [User_Amount] ([bit])
        /// </summary>
        [JsonIgnore]
        public bool? User_Amount
        {
            get
            {
                return _User_Amount;
            }
            set
            {
                _User_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The User_Amount.
        /// SQLType: bit, Unabridged SQLType: bit, .NET type: Nullable&lt;bool&gt; , 
        /// SQL: [User_Amount] ([bit])
        /// </summary>
        public bool? UserAmount
        {
            get
            {
                return User_Amount;
            }
            set
            {
                User_Amount = value;
            }
        }
        #endregion
        #region User_Pre_Tax_Amount
        private bool? _User_Pre_Tax_Amount;
        /// <summary>
        /// The User_Pre_Tax_Amount.
        /// SQLType: bit, Unabridged SQLType: bit, .NET type: Nullable&lt;bool&gt; , 
        /// SQL: [User_Pre_Tax_Amount] ([bit])
        /// </summary>
        [JsonIgnore]
        public bool? User_Pre_Tax_Amount
        {
            get
            {
                return _User_Pre_Tax_Amount;
            }
            set
            {
                _User_Pre_Tax_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The User_Pre_Tax_Amount.
        /// SQLType: bit, Unabridged SQLType: bit, .NET type: Nullable&lt;bool&gt; , 
        /// SQL: [User_Pre_Tax_Amount] ([bit])
        /// </summary>
        public bool? UserPreTaxAmount
        {
            get
            {
                return User_Pre_Tax_Amount;
            }
            set
            {
                User_Pre_Tax_Amount = value;
            }
        }
        #endregion
        #region Row_ID
        private string _Row_ID;
        /// <summary>
        /// The Row_ID.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(41), .NET type: string , SQL: [Row_ID] ([nvarchar](41))
        /// </summary>
        public string Row_ID
        {
            get
            {
                return _Row_ID;
            }
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Row_ID),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Row_ID.Length cannot be greater than 41.");
                }
                _Row_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region CCOD_M_Contact
        private string _CCOD_M_Contact;
        /// <summary>
        /// The CCOD_M_Contact.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(41), .NET type: string , 
        /// SQL: [CCOD_M_Contact] ([nvarchar](41))
        /// </summary>
        [JsonIgnore]
        public string CCOD_M_Contact
        {
            get
            {
                return _CCOD_M_Contact;
            }
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(CCOD_M_Contact),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.CCOD_M_Contact.Length cannot be greater than 41.");
                }
                _CCOD_M_Contact = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The CCOD_M_Contact.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(41), .NET type: string , 
        /// SQL: [CCOD_M_Contact] ([nvarchar](41))
        /// </summary>
        public string CCODMContact
        {
            get
            {
                return CCOD_M_Contact;
            }
            set
            {
                CCOD_M_Contact = value;
            }
        }
        #endregion
        #region Change_Request_Number
        private string _Change_Request_Number;
        /// <summary>
        /// The Change_Request_Number.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Change_Request_Number] ([nvarchar](17))
        /// </summary>
        [JsonIgnore]
        public string Change_Request_Number
        {
            get
            {
                return _Change_Request_Number;
            }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Change_Request_Number),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Change_Request_Number.Length cannot be greater than 17.");
                }
                _Change_Request_Number = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Change_Request_Number.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Change_Request_Number] ([nvarchar](17))
        /// </summary>
        public string ChangeRequestNumber
        {
            get
            {
                return Change_Request_Number;
            }
            set
            {
                Change_Request_Number = value;
            }
        }
        #endregion
        #region Change_Order_Number
        private string _Change_Order_Number;
        /// <summary>
        /// The Change_Order_Number.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Change_Order_Number] ([nvarchar](17))
        /// </summary>
        [JsonIgnore]
        public string Change_Order_Number
        {
            get
            {
                return _Change_Order_Number;
            }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Change_Order_Number),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Change_Order_Number.Length cannot be greater than 17.");
                }
                _Change_Order_Number = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Change_Order_Number.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string , 
        /// SQL: [Change_Order_Number] ([nvarchar](17))
        /// </summary>
        public string ChangeOrderNumber
        {
            get
            {
                return Change_Order_Number;
            }
            set
            {
                Change_Order_Number = value;
            }
        }
        #endregion
        #region ContactName
        private string _ContactName;
        /// <summary>
        /// The ContactName.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(69), .NET type: string , SQL: [ContactName] ([nvarchar](69))
        /// </summary>
        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                if (value != null && value.Length > 69)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(ContactName),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.ContactName.Length cannot be greater than 69.");
                }
                _ContactName = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Job_Index
        private decimal? _Job_Index;
        /// <summary>
        /// The Job_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Job_Index] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Job_Index
        {
            get
            {
                return _Job_Index;
            }
            set
            {
                _Job_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Job_Index.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Job_Index] ([decimal])
        /// </summary>
        public decimal? JobIndex
        {
            get
            {
                return Job_Index;
            }
            set
            {
                Job_Index = value;
            }
        }
        #endregion
        #region Pre_Tax_Amount
        private decimal? _Pre_Tax_Amount;
        /// <summary>
        /// The Pre_Tax_Amount.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , 
        /// SQL: [Pre_Tax_Amount] ([decimal])
        /// </summary>
        [JsonIgnore]
        public decimal? Pre_Tax_Amount
        {
            get
            {
                return _Pre_Tax_Amount;
            }
            set
            {
                _Pre_Tax_Amount = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Pre_Tax_Amount.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , 
        /// SQL: [Pre_Tax_Amount] ([decimal])
        /// </summary>
        public decimal? PreTaxAmount
        {
            get
            {
                return Pre_Tax_Amount;
            }
            set
            {
                Pre_Tax_Amount = value;
            }
        }
        #endregion
        #region Tax
        private decimal? _Tax;
        /// <summary>
        /// The Tax.
        /// SQLType: decimal, Unabridged SQLType: decimal, .NET type: Nullable&lt;decimal&gt; , SQL: [Tax] ([decimal])
        /// </summary>
        public decimal? Tax
        {
            get
            {
                return _Tax;
            }
            set
            {
                _Tax = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion
        #region Tax_Group
        private string _Tax_Group;
        /// <summary>
        /// The Tax_Group.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar, .NET type: string , SQL: [Tax_Group] ([nvarchar])
        /// </summary>
        [JsonIgnore]
        public string Tax_Group
        {
            get
            {
                return _Tax_Group;
            }
            set
            {
                _Tax_Group = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Tax_Group.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar, .NET type: string , SQL: [Tax_Group] ([nvarchar])
        /// </summary>
        public string TaxGroup
        {
            get
            {
                return Tax_Group;
            }
            set
            {
                Tax_Group = value;
            }
        }
        #endregion
        #region Operator_Stamp
        private string _Operator_Stamp;
        /// <summary>
        /// The Operator_Stamp.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , 
        /// SQL: [Operator_Stamp] ([nvarchar](25))
        /// </summary>
        [JsonIgnore]
        public string Operator_Stamp
        {
            get
            {
                return _Operator_Stamp;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(
                        nameof(Operator_Stamp),
                        "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Operator_Stamp.Length cannot be greater than 25.");
                }
                _Operator_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Operator_Stamp.
        /// SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string , 
        /// SQL: [Operator_Stamp] ([nvarchar](25))
        /// </summary>
        public string OperatorStamp
        {
            get
            {
                return Operator_Stamp;
            }
            set
            {
                Operator_Stamp = value;
            }
        }
        #endregion
        #region Date_Stamp
        private DateTime? _Date_Stamp;
        /// <summary>
        /// The Date_Stamp.
        /// SQLType: datetime2, Unabridged SQLType: datetime2, .NET type: Nullable&lt;DateTime&gt; , SQL: [Date_Stamp] ([datetime2])
        /// </summary>
        [JsonIgnore]
        public DateTime? Date_Stamp
        {
            get
            {
                return _Date_Stamp;
            }
            set
            {
                _Date_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Date_Stamp.
        /// SQLType: datetime2, Unabridged SQLType: datetime2, .NET type: Nullable&lt;DateTime&gt; , SQL: [Date_Stamp] ([datetime2])
        /// </summary>
        public DateTime? DateStamp
        {
            get
            {
                return Date_Stamp;
            }
            set
            {
                Date_Stamp = value;
            }
        }
        #endregion
        #region Time_Stamp
        private TimeSpan? _Time_Stamp;
        /// <summary>
        /// The Time_Stamp.
        /// SQLType: time, Unabridged SQLType: time, .NET type: Nullable&lt;TimeSpan&gt; , SQL: [Time_Stamp] ([time])
        /// </summary>
        [JsonIgnore]
        public TimeSpan? Time_Stamp
        {
            get
            {
                return _Time_Stamp;
            }
            set
            {
                _Time_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// The Time_Stamp.
        /// SQLType: time, Unabridged SQLType: time, .NET type: Nullable&lt;TimeSpan&gt; , SQL: [Time_Stamp] ([time])
        /// </summary>
        public TimeSpan? TimeStamp
        {
            get
            {
                return Time_Stamp;
            }
            set
            {
                Time_Stamp = value;
            }
        }
        #endregion
        #endregion

        #region Sage.SQL.Tables Methods

        #region Select methods

        /// <summary>
        /// The list of SQL columns, in order, used in constructing SELECT statements.
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] {
            "_Id",
            "_RowVersion",
            "Commitment_CO_Detail_Index",
            "Commitment_CO_Index",
            "Description",
            "Units",
            "Unit_Cost",
            "Unit_Description",
            "Amount",
            "Job",
            "Extra",
            "Cost_Code",
            "Category",
            "Commitment",
            "Commitment_Item",
            "Commitment_Item_Index",
            "Change_Request_Index",
            "Change_Request_Detail_Index",
            "Change_Order_Index",
            "Reference_No",
            "Price_Date",
            "Source_Type",
            "Source_Number",
            "Reason",
            "CCOD_Misc",
            "CCOD_Misc_Text",
            "CCOD_Misc_Date",
            "CCOD_Misc_List",
            "CCOD_M_Amount",
            "User_Amount",
            "User_Pre_Tax_Amount",
            "Row_ID",
            "CCOD_M_Contact",
            "Change_Request_Number",
            "Change_Order_Number",
            "ContactName",
            "Job_Index",
            "Pre_Tax_Amount",
            "Tax",
            "Tax_Group",
            "Operator_Stamp",
            "Date_Stamp",
            "Time_Stamp",
        };

        /// <summary>
        /// Selects all of the rows from the table, sorted by surrogate key, and skipping however many are specified by the skip parameter.
        /// </summary>
        /// <param name="transaction">The SQL transaction under which the command will be run.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        /// <returns>PrimaryKeyContainer</returns>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦S]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Selects all of the rows from the table and places them in a list to preserve ordering, sorted by surrogate key, and skipping however many are specified by the skip parameter.
        /// </summary>
        /// <param name="transaction">The SQL transaction under which the command will be run.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        /// <returns>List&lt;COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW&gt;</returns>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦S]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Selects a row from the table by primary key. Returns null if not found.
        /// </summary>
        /// <param name="transaction">The SQL transaction under which the command will be run.</param>
        /// <param name="id">The id value for WHERE criteria.</param>
        public static COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_CO_Index">The Commitment_CO_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Commitment_CO_Index(Transaction transaction, decimal? Commitment_CO_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_CO_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_CO_Detail_Index">The Commitment_CO_Detail_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Commitment_CO_Detail_Index(Transaction transaction, decimal? Commitment_CO_Detail_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_CO_Detail_Index", Commitment_CO_Detail_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_CO_Detail_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Description">The Description column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Description]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Job">The Job column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Job]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Extra">The Extra column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Extra(Transaction transaction, string Extra, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Extra", Extra);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Extra]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Cost_Code">The Cost_Code column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Cost_Code(Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Cost_Code", Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Cost_Code]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Category">The Category column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Category(Transaction transaction, string Category, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Category", Category);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Category]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment">The Commitment column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Commitment(Transaction transaction, string Commitment, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment", Commitment);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_Item">The Commitment_Item column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Commitment_Item(Transaction transaction, int? Commitment_Item, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_Item", Commitment_Item);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_Item]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_Item_Index">The Commitment_Item_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Commitment_Item_Index(Transaction transaction, decimal? Commitment_Item_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_Item_Index", Commitment_Item_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_Item_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Change_Request_Index">The Change_Request_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Change_Request_Index", Change_Request_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Change_Request_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Change_Request_Detail_Index">The Change_Request_Detail_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static PrimaryKeyContainer Select_By_Change_Request_Detail_Index(Transaction transaction, decimal? Change_Request_Detail_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Change_Request_Detail_Index", Change_Request_Detail_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Change_Request_Detail_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Selects a row from the table by unique key. Returns null if not found.
        /// </summary>
        /// <param name="transaction">The SQL transaction under which the command will be run.</param>
        /// <param name="Row_ID">The Row_ID value for WHERE criteria.</param>
        public static COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_CO_Index">The Commitment_CO_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Commitment_CO_Index(Transaction transaction, decimal? Commitment_CO_Index, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_CO_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_CO_Detail_Index">The Commitment_CO_Detail_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Commitment_CO_Detail_Index(Transaction transaction, decimal? Commitment_CO_Detail_Index, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_CO_Detail_Index", Commitment_CO_Detail_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_CO_Detail_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Description">The Description column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Description]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Job">The Job column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Job]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Extra">The Extra column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Extra(Transaction transaction, string Extra, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Extra", Extra);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Extra]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Cost_Code">The Cost_Code column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Cost_Code(Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Cost_Code", Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Cost_Code]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Category">The Category column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Category(Transaction transaction, string Category, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Category", Category);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Category]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment">The Commitment column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Commitment(Transaction transaction, string Commitment, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment", Commitment);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_Item">The Commitment_Item column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Commitment_Item(Transaction transaction, int? Commitment_Item, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_Item", Commitment_Item);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_Item]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Commitment_Item_Index">The Commitment_Item_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Commitment_Item_Index(Transaction transaction, decimal? Commitment_Item_Index, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Commitment_Item_Index", Commitment_Item_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Commitment_Item_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Change_Request_Index">The Change_Request_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Change_Request_Index", Change_Request_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Change_Request_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="Change_Request_Detail_Index">The Change_Request_Detail_Index column.</param>
        /// <param name="skip">The number of rows to skip.</param>
        /// <param name="take">The number of rows to take.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_By_Change_Request_Detail_Index(Transaction transaction, decimal? Change_Request_Detail_Index, int skip = 0, int take = int.MaxValue)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Change_Request_Detail_Index", Change_Request_Detail_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦Change_Request_Detail_Index]"))
                {
                    if (reader.HasRows)
                        Read(reader, result);
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="whereTerms">The search criteria.</param>
        /// <param name="orderBy">Output ordering, optionally includes paging information, optionally returns total database row count.</param>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();

            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms();
                if (orderBy == null) { orderBy = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }

                bool calculateTotalRows = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                string dateNowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                string rowCount = string.Empty;
                if (calculateTotalRows)
                    rowCount = $"SELECT COUNT_BIG(*) FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] {whereTerms};";

                var unadjustedStatement = $@"{dateNowDeclaration}
{rowCount}
DECLARE @_Ids [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦_Ids] @_Ids;";

                string statement = transaction.Connection.Database.AdjustCollation(unadjustedStatement);

                using (Reader reader = command.ExecuteQuery(statement))
                {
                    if (calculateTotalRows)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result);
                        // Until a better way is determined to set the TotalRowCount, we will just use the count of the returned items.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="whereTerms">The search criteria.</param>
        /// <param name="orderBy">Output ordering, optionally includes paging information, optionally returns total database row count.</param>
        public static List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> result = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();

            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms();
                if (orderBy == null) { orderBy = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }

                bool calculateTotalRows = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                string dateNowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                string rowCount = string.Empty;
                if (calculateTotalRows)
                    rowCount = $"SELECT COUNT_BIG(*) FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] {whereTerms};";

                var unadjustedStatement = $@"{dateNowDeclaration}
{rowCount}
DECLARE @_Ids [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW¦B¦_Ids] @_Ids;";

                string statement = transaction.Connection.Database.AdjustCollation(unadjustedStatement);

                using (Reader reader = command.ExecuteQuery(statement))
                {
                    if (calculateTotalRows)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result);
                        // Until a better way is determined to set the TotalRowCount, we will just use the count of the returned items.
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="whereTerms">The search criteria.</param>
        /// <param name="orderBy">Output ordering, optionally returns total database row count.</param>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }

            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
            {
                TotalRowCount = orderBy.TotalRowCount
            };
        }

        /// <summary>
        /// Selects any matching records from the database into an ordered list.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="whereTerms">The search criteria.</param>
        /// <param name="orderBy">Output ordering, optionally includes paging information, optionally returns total database row count.</param>
        /// <param name="searchColumns">Columns used for the search criteria.</param>
        /// <param name="criteria">The search query.</param>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            Regex regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            var searchTerms = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            WhereTerms critWTs = new WhereTerms(DyadicOperator.Or);

            foreach (IndexedSQLColumns c in searchColumns)
            {
                WhereTerms critWT = new WhereTerms(DyadicOperator.And);

                foreach (string s in searchTerms.Where(x => !string.IsNullOrEmpty(x)))
                {
                    critWT.Add(c, ComparisonOperator.Contains, s);
                }

                critWTs.Add(critWT);
            }

            var critWTsFinal = new WhereTerms(DyadicOperator.And);

            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                critWTsFinal.Add(whereTerms);
            }

            if (searchColumns.Count > 0 && searchTerms.Any(x => !string.IsNullOrEmpty(x)))
            {
                critWTsFinal.Add(critWTs);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, critWTsFinal, orderBy);
        }

        #endregion

        #region Counting Methods

        /// <summary>
        /// Finds the primary key of a record by its unique key.
        /// </summary>
        /// <param name="transaction">The SQL transaction under which the command will be run.</param>
        /// <param name="rowId">The unique key value.</param>
        public static System.Guid Get_Id(Transaction transaction, string rowId)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] WHERE [Row_ID] = @Row_ID;");
            }
        }

        /// <summary>
        /// Counts the rows matching the criteria.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="whereTerms">The search criteria.</param>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms();

                whereTerms.BindParameters(command);

                string statement = transaction.Connection.Database.AdjustCollation($"SELECT COUNT_BIG(*) FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] {whereTerms};");
                if (whereTerms.NeedsDateNow()) statement = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + statement;
                return (long)command.ExecuteScalar(statement);
            }
        }

        /// <summary>
        /// Determines whether any row matches the criteria.
        /// </summary>
        /// <param name="transaction">The transaction context to use.</param>
        /// <param name="whereTerms">The search criteria.</param>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms();

                whereTerms.BindParameters(command);

                string statement = transaction.Connection.Database.AdjustCollation($"IF (EXISTS(SELECT * FROM [dbo].[COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);");
                if (whereTerms.NeedsDateNow()) statement = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + statement;
                return (bool)command.ExecuteScalar(statement);
            }
        }

        #endregion Counting Methods

        #endregion Sage.SQL.Tables Methods

        #region IPOCOCommon implementation

        #region Utility methods

        /// <summary>
        /// Retrieves the list of SQL columns as used in constructing SELECT statements.
        /// </summary>
        public string[] SQLColumnNamesList => SQLColumnNames;

        /// <summary>
        /// Maps .NET property i.e. Record_ID to its corresponding SQLColumn i.e. [Record]_[ID]
        /// </summary>
        /// <param name="mobilePropertyName"></param>
        /// <returns>string - mapping of SQLColumn</returns>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "CommitmentCODetailIndex": return "Commitment_CO_Detail_Index";
                case "CommitmentCOIndex": return "Commitment_CO_Index";
                case "UnitCost": return "Unit_Cost";
                case "UnitDescription": return "Unit_Description";
                case "CostCode": return "Cost_Code";
                case "CommitmentItem": return "Commitment_Item";
                case "CommitmentItemIndex": return "Commitment_Item_Index";
                case "ChangeRequestIndex": return "Change_Request_Index";
                case "ChangeRequestDetailIndex": return "Change_Request_Detail_Index";
                case "ChangeOrderIndex": return "Change_Order_Index";
                case "ReferenceNo": return "Reference_No";
                case "PriceDate": return "Price_Date";
                case "SourceType": return "Source_Type";
                case "SourceNumber": return "Source_Number";
                case "CCODMisc": return "CCOD_Misc";
                case "CCODMiscText": return "CCOD_Misc_Text";
                case "CCODMiscDate": return "CCOD_Misc_Date";
                case "CCODMiscList": return "CCOD_Misc_List";
                case "CCODMAmount": return "CCOD_M_Amount";
                case "UserAmount": return "User_Amount";
                case "UserPreTaxAmount": return "User_Pre_Tax_Amount";
                case "CCODMContact": return "CCOD_M_Contact";
                case "ChangeRequestNumber": return "Change_Request_Number";
                case "ChangeOrderNumber": return "Change_Order_Number";
                case "JobIndex": return "Job_Index";
                case "PreTaxAmount": return "Pre_Tax_Amount";
                case "TaxGroup": return "Tax_Group";
                case "OperatorStamp": return "Operator_Stamp";
                case "DateStamp": return "Date_Stamp";
                case "TimeStamp": return "Time_Stamp";

                default: return mobilePropertyName;
            }
        }

        /// <summary>
        /// Indicates whether this property is available for indexed search.
        /// </summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            switch (GetSQLColumnNameFromMobilePropertyName(mobilePropertyName))
            {
                case "Row_ID":
                case "Commitment_CO_Index":
                case "Commitment_CO_Detail_Index":
                case "Description":
                case "Job":
                case "Extra":
                case "Cost_Code":
                case "Category":
                case "Commitment":
                case "Commitment_Item":
                case "Commitment_Item_Index":
                case "Change_Request_Index":
                case "Change_Request_Detail_Index":
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        #region Record deserialization
        /// <summary>
        /// Populates an instance. Enrolls that instance in the reader's transaction. This should not be used outside of SPs and Tables.
        /// </summary>
        public static void Read(Reader reader, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex))
                item.Commitment_CO_Detail_Index = reader.GetDecimal(columnIndex);
            else
                item.Commitment_CO_Detail_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Commitment_CO_Index = reader.GetDecimal(columnIndex);
            else
                item.Commitment_CO_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Description = reader.GetString(columnIndex);
            else
                item.Description = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Units = reader.GetDecimal(columnIndex);
            else
                item.Units = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Unit_Cost = reader.GetDecimal(columnIndex);
            else
                item.Unit_Cost = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Unit_Description = reader.GetString(columnIndex);
            else
                item.Unit_Description = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Amount = reader.GetDecimal(columnIndex);
            else
                item.Amount = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Job = reader.GetString(columnIndex);
            else
                item.Job = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Extra = reader.GetString(columnIndex);
            else
                item.Extra = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Cost_Code = reader.GetString(columnIndex);
            else
                item.Cost_Code = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Category = reader.GetString(columnIndex);
            else
                item.Category = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Commitment = reader.GetString(columnIndex);
            else
                item.Commitment = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Commitment_Item = reader.GetInt32(columnIndex);
            else
                item.Commitment_Item = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Commitment_Item_Index = reader.GetDecimal(columnIndex);
            else
                item.Commitment_Item_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Change_Request_Index = reader.GetDecimal(columnIndex);
            else
                item.Change_Request_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Change_Request_Detail_Index = reader.GetDecimal(columnIndex);
            else
                item.Change_Request_Detail_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Change_Order_Index = reader.GetDecimal(columnIndex);
            else
                item.Change_Order_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Reference_No = reader.GetString(columnIndex);
            else
                item.Reference_No = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Price_Date = reader.GetDateTime(columnIndex);
            else
                item.Price_Date = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Source_Type = reader.GetString(columnIndex);
            else
                item.Source_Type = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Source_Number = reader.GetString(columnIndex);
            else
                item.Source_Number = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Reason = reader.GetString(columnIndex);
            else
                item.Reason = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.CCOD_Misc = reader.GetBoolean(columnIndex);
            else
                item.CCOD_Misc = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.CCOD_Misc_Text = reader.GetString(columnIndex);
            else
                item.CCOD_Misc_Text = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.CCOD_Misc_Date = reader.GetDateTime(columnIndex);
            else
                item.CCOD_Misc_Date = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.CCOD_Misc_List = reader.GetString(columnIndex);
            else
                item.CCOD_Misc_List = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.CCOD_M_Amount = reader.GetDecimal(columnIndex);
            else
                item.CCOD_M_Amount = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.User_Amount = reader.GetBoolean(columnIndex);
            else
                item.User_Amount = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.User_Pre_Tax_Amount = reader.GetBoolean(columnIndex);
            else
                item.User_Pre_Tax_Amount = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Row_ID = reader.GetString(columnIndex);
            else
                item.Row_ID = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.CCOD_M_Contact = reader.GetString(columnIndex);
            else
                item.CCOD_M_Contact = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Change_Request_Number = reader.GetString(columnIndex);
            else
                item.Change_Request_Number = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Change_Order_Number = reader.GetString(columnIndex);
            else
                item.Change_Order_Number = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.ContactName = reader.GetString(columnIndex);
            else
                item.ContactName = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Job_Index = reader.GetDecimal(columnIndex);
            else
                item.Job_Index = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Pre_Tax_Amount = reader.GetDecimal(columnIndex);
            else
                item.Pre_Tax_Amount = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Tax = reader.GetDecimal(columnIndex);
            else
                item.Tax = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Tax_Group = reader.GetString(columnIndex);
            else
                item.Tax_Group = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Operator_Stamp = reader.GetString(columnIndex);
            else
                item.Operator_Stamp = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Date_Stamp = reader.GetDateTime(columnIndex);
            else
                item.Date_Stamp = null;
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
                item.Time_Stamp = reader.GetTimespan(columnIndex);
            else
                item.Time_Stamp = null;
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Populates an instance. Enrolls that instance in the reader's transaction. This should not be used outside of SPs and Tables.
        /// </summary>
        public static void Read(Reader reader, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <summary>
        /// Populates a result container with objects from the reader, which is assumed to be sorted by surrogate key. Enrolls the objects in the reader's transaction. This should not be used outside of SPs and Tables.
        /// </summary>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        /// <summary>
        /// Populates a list with objects from the reader, which is assumed to be in the quiered order. Enrolls the objects in the reader's transaction. This should not be used outside of SPs and Tables.
        /// </summary>
        public static void Read(Reader reader, List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        #endregion

        #endregion IPOCOCommon implementation

        #region SQLColumns enum

        /// <summary>
        /// Enumeration mapping to SQL column names.
        ///
        /// Generated when Thoth is run, this enum permits access on WHERE clauses to columns that may not have had
        /// a SQL index created for them.
        ///
        /// If access from an OrderBy clause is ever needed, we may need to modify this POCO's Create() to include
        /// an index for each column.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>
            /// Identifies {_Id}.
            /// </summary>
            _Id,

            /// <summary>
            /// Identifies {Commitment_CO_Detail_Index}.
            /// </summary>
            Commitment_CO_Detail_Index,

            /// <summary>
            /// Identifies {Commitment_CO_Index}.
            /// </summary>
            Commitment_CO_Index,

            /// <summary>
            /// Identifies {Description}.
            /// </summary>
            Description,

            /// <summary>
            /// Identifies {Job}.
            /// </summary>
            Job,

            /// <summary>
            /// Identifies {Extra}.
            /// </summary>
            Extra,

            /// <summary>
            /// Identifies {Cost_Code}.
            /// </summary>
            Cost_Code,

            /// <summary>
            /// Identifies {Category}.
            /// </summary>
            Category,

            /// <summary>
            /// Identifies {Commitment}.
            /// </summary>
            Commitment,

            /// <summary>
            /// Identifies {Commitment_Item}.
            /// </summary>
            Commitment_Item,

            /// <summary>
            /// Identifies {Commitment_Item_Index}.
            /// </summary>
            Commitment_Item_Index,

            /// <summary>
            /// Identifies {Change_Request_Index}.
            /// </summary>
            Change_Request_Index,

            /// <summary>
            /// Identifies {Change_Request_Detail_Index}.
            /// </summary>
            Change_Request_Detail_Index,

            /// <summary>
            /// Identifies {Row_ID}.
            /// </summary>
            Row_ID
        }

        /// <summary>
        /// Enumeration mapping to SQL column names.
        /// </summary>
        public enum SQLColumns
        {
            /// <summary>
            /// Identifies {_Id}.
            /// </summary>
            _Id,

            /// <summary>
            /// Identifies {_RowVersion}.
            /// </summary>
            _RowVersion,

            /// <summary>
            /// Identifies {Commitment_CO_Detail_Index}.
            /// </summary>
            Commitment_CO_Detail_Index,

            /// <summary>
            /// Identifies {Commitment_CO_Index}.
            /// </summary>
            Commitment_CO_Index,

            /// <summary>
            /// Identifies {Description}.
            /// </summary>
            Description,

            /// <summary>
            /// Identifies {Units}.
            /// </summary>
            Units,

            /// <summary>
            /// Identifies {Unit_Cost}.
            /// </summary>
            Unit_Cost,

            /// <summary>
            /// Identifies {Unit_Description}.
            /// </summary>
            Unit_Description,

            /// <summary>
            /// Identifies {Amount}.
            /// </summary>
            Amount,

            /// <summary>
            /// Identifies {Job}.
            /// </summary>
            Job,

            /// <summary>
            /// Identifies {Extra}.
            /// </summary>
            Extra,

            /// <summary>
            /// Identifies {Cost_Code}.
            /// </summary>
            Cost_Code,

            /// <summary>
            /// Identifies {Category}.
            /// </summary>
            Category,

            /// <summary>
            /// Identifies {Commitment}.
            /// </summary>
            Commitment,

            /// <summary>
            /// Identifies {Commitment_Item}.
            /// </summary>
            Commitment_Item,

            /// <summary>
            /// Identifies {Commitment_Item_Index}.
            /// </summary>
            Commitment_Item_Index,

            /// <summary>
            /// Identifies {Change_Request_Index}.
            /// </summary>
            Change_Request_Index,

            /// <summary>
            /// Identifies {Change_Request_Detail_Index}.
            /// </summary>
            Change_Request_Detail_Index,

            /// <summary>
            /// Identifies {Change_Order_Index}.
            /// </summary>
            Change_Order_Index,

            /// <summary>
            /// Identifies {Reference_No}.
            /// </summary>
            Reference_No,

            /// <summary>
            /// Identifies {Price_Date}.
            /// </summary>
            Price_Date,

            /// <summary>
            /// Identifies {Source_Type}.
            /// </summary>
            Source_Type,

            /// <summary>
            /// Identifies {Source_Number}.
            /// </summary>
            Source_Number,

            /// <summary>
            /// Identifies {Reason}.
            /// </summary>
            Reason,

            /// <summary>
            /// Identifies {CCOD_Misc}.
            /// </summary>
            CCOD_Misc,

            /// <summary>
            /// Identifies {CCOD_Misc_Text}.
            /// </summary>
            CCOD_Misc_Text,

            /// <summary>
            /// Identifies {CCOD_Misc_Date}.
            /// </summary>
            CCOD_Misc_Date,

            /// <summary>
            /// Identifies {CCOD_Misc_List}.
            /// </summary>
            CCOD_Misc_List,

            /// <summary>
            /// Identifies {CCOD_M_Amount}.
            /// </summary>
            CCOD_M_Amount,

            /// <summary>
            /// Identifies {User_Amount}.
            /// </summary>
            User_Amount,

            /// <summary>
            /// Identifies {User_Pre_Tax_Amount}.
            /// </summary>
            User_Pre_Tax_Amount,

            /// <summary>
            /// Identifies {Row_ID}.
            /// </summary>
            Row_ID,

            /// <summary>
            /// Identifies {CCOD_M_Contact}.
            /// </summary>
            CCOD_M_Contact,

            /// <summary>
            /// Identifies {Change_Request_Number}.
            /// </summary>
            Change_Request_Number,

            /// <summary>
            /// Identifies {Change_Order_Number}.
            /// </summary>
            Change_Order_Number,

            /// <summary>
            /// Identifies {ContactName}.
            /// </summary>
            ContactName,

            /// <summary>
            /// Identifies {Job_Index}.
            /// </summary>
            Job_Index,

            /// <summary>
            /// Identifies {Pre_Tax_Amount}.
            /// </summary>
            Pre_Tax_Amount,

            /// <summary>
            /// Identifies {Tax}.
            /// </summary>
            Tax,

            /// <summary>
            /// Identifies {Tax_Group}.
            /// </summary>
            Tax_Group,

            /// <summary>
            /// Identifies {Operator_Stamp}.
            /// </summary>
            Operator_Stamp,

            /// <summary>
            /// Identifies {Date_Stamp}.
            /// </summary>
            Date_Stamp,

            /// <summary>
            /// Identifies {Time_Stamp}.
            /// </summary>
            Time_Stamp
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var castedValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Commitment_CO_Detail_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Commitment_CO_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Description: castedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Job: castedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Extra: castedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Cost_Code: castedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Category: castedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Commitment: castedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Commitment_Item: castedValues.Add(Convert.ToInt32(value)); break;
                    case IndexedSQLColumns.Commitment_Item_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Change_Request_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Change_Request_Detail_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Row_ID: castedValues.Add(Convert.ToString(value)); break;
                    default: castedValues.Add(value); break;
                }
            }
            return castedValues.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var castedValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id: castedValues.Add(Guid.Parse(value.ToString())); break;
                    case SQLColumns.Commitment_CO_Detail_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Commitment_CO_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Description: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Units: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Unit_Cost: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Unit_Description: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Amount: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Job: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Extra: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Cost_Code: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Category: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Commitment: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Commitment_Item: castedValues.Add(Convert.ToInt32(value)); break;
                    case SQLColumns.Commitment_Item_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Change_Request_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Change_Request_Detail_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Change_Order_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Reference_No: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Price_Date: castedValues.Add(Convert.ToDateTime(value)); break;
                    case SQLColumns.Source_Type: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Source_Number: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Reason: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.CCOD_Misc: castedValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.CCOD_Misc_Text: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.CCOD_Misc_Date: castedValues.Add(Convert.ToDateTime(value)); break;
                    case SQLColumns.CCOD_Misc_List: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.CCOD_M_Amount: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.User_Amount: castedValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.User_Pre_Tax_Amount: castedValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Row_ID: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.CCOD_M_Contact: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Change_Request_Number: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Change_Order_Number: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.ContactName: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Job_Index: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Pre_Tax_Amount: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Tax: castedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Tax_Group: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Operator_Stamp: castedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Date_Stamp: castedValues.Add(Convert.ToDateTime(value)); break;
                    case SQLColumns.Time_Stamp: castedValues.Add(TimeSpan.Parse(value.ToString())); break;
                    default: castedValues.Add(value); break;
                }
            }
            return castedValues.ToArray();
        }
        #endregion

        #region Nested classes

        #region PrimaryKey struct

        /// <summary>
        /// Represents the surrogate key as a value type.
        /// </summary>
        public new class PrimaryKey : GuidRecord.PrimaryKey
        {
            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="other"></param>
            public PrimaryKey(PrimaryKey other)
                : base(other)
            {
            }

            /// <summary>
            /// Write constructor.
            /// </summary>
            /// <param name="item"></param>
            public PrimaryKey(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item) : base(item)
            {
            }

            /// <summary>
            /// For compatibility.
            /// </summary>
            public PrimaryKey(System.Guid id) : base(id)
            {
            }

            /// <summary>
            /// Implicit compatibility.
            /// </summary>
            public static implicit operator PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            }

            /// <summary>
            /// Implicit compatibility.
            /// </summary>
            public static implicit operator System.Guid(PrimaryKey key)
            {
                return key.Id;
            }

            /// <summary>
            /// Implicit extraction.
            /// </summary>
            public static implicit operator PrimaryKey(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                return new PrimaryKey(item._Id);
            }
        }
        #endregion

        #region PrimaryKeyContainer class
        /// <summary>
        /// Return type for Select* methods.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>
        {
            private bool _dirty = false;
            private List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> _deleted = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();

            /// <summary>
            /// Returns the contained records as a list.
            /// </summary>
            public List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> ToList()
            {
                return this.Values.ToList();
            }

            public int? TotalCount { get; set; }

            /// <summary>
            /// True when the container or any contained record has changed.
            /// </summary>
            public bool _Dirty
            {
                get { return this.Values.Any(x => x._Dirty) || _dirty; }
                set { _dirty = value; }
            }

            /// <summary>
            /// Enrolls every contained record in the transaction.
            /// </summary>
            /// <param name="transaction"></param>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in this.Values)
                    transaction.EnrollRecord(item);
            }

            public new void Add(PrimaryKey key, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            public new void Clear()
            {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }

            public new bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }
        #endregion

        #region EnhancedList class
        /// <summary>
        /// List that can carry additional data
        /// </summary>
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> list = new List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>();

            /// <summary>
            /// Initializes list
            /// </summary>
            public EnhancedList()
            {
            }

            /// <summary>
            /// Initializes list with capacity
            /// </summary>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            /// <summary>
            /// Initializes list with another list
            /// </summary>
            public EnhancedList(List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> other)
            {
                list = other;
            }

            /// <summary>
            /// See list.Add
            /// </summary>
            /// <param name="item"></param>
            public void Add(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                list.Add(item);
            }

            /// <summary>
            /// See list.AddRange
            /// </summary>
            /// <param name="items"></param>
            public void AddRange(IEnumerable<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> items)
            {
                list.AddRange(items);
            }

            /// <summary>
            /// See list.BinarySearch
            /// </summary>
            /// <param name="item"></param>
            public int BinarySearch(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                return list.BinarySearch(item);
            }

            /// <summary>
            /// See list.BinarySearch
            /// </summary>
            /// <param name="item"></param>
            /// <param name="comparer"></param>
            public int BinarySearch(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, IComparer<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            /// <summary>
            /// See list.BinarySearch
            /// </summary>
            /// <param name="index"></param>
            /// <param name="count"></param>
            /// <param name="item"></param>
            /// <param name="comparer"></param>
            public int BinarySearch(int index, int count, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, IComparer<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            /// <summary>
            /// See list.Capacity
            /// </summary>
            public int Capacity
            {
                get { return list.Capacity; }
                set { list.Capacity = value; }
            }

            /// <summary>
            /// See list.Clear
            /// </summary>
            public void Clear()
            {
                list.Clear();
            }

            /// <summary>
            /// See list.Contains
            /// </summary>
            /// <param name="item"></param>
            public bool Contains(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                return list.Contains(item);
            }

            /// <summary>
            /// See list.CopyTo
            /// </summary>
            /// <param name="array"></param>
            public void CopyTo(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW[] array)
            {
                list.CopyTo(array);
            }

            /// <summary>
            /// See list.CopyTo
            /// </summary>
            /// <param name="array"></param>
            /// <param name="arrayIndex"></param>
            public void CopyTo(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            /// <summary>
            /// See list.CopyTo
            /// </summary>
            /// <param name="index"></param>
            /// <param name="array"></param>
            /// <param name="arrayIndex"></param>
            /// <param name="count"></param>
            public void CopyTo(int index, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            /// <summary>
            /// See list.Count
            /// </summary>
            public int Count
            {
                get { return list.Count; }
            }

            /// <summary>
            /// See list.Exists
            /// </summary>
            /// <param name="match"></param>
            public bool Exists(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.Exists(match);
            }

            /// <summary>
            /// See list.Find
            /// </summary>
            /// <param name="match"></param>
            public COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW Find(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.Find(match);
            }

            /// <summary>
            /// See list.FindAll
            /// </summary>
            /// <param name="match"></param>
            public List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> FindAll(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindAll(match);
            }

            /// <summary>
            /// See list.FindIndex
            /// </summary>
            /// <param name="match"></param>
            public int FindIndex(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindIndex(match);
            }

            /// <summary>
            /// See list.FindIndex
            /// </summary>
            /// <param name="startIndex"></param>
            /// <param name="match"></param>
            public int FindIndex(int startIndex, Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindIndex(startIndex, match);
            }

            /// <summary>
            /// See list.FindIndex
            /// </summary>
            /// <param name="startIndex"></param>
            /// <param name="count"></param>
            /// <param name="match"></param>
            public int FindIndex(int startIndex, int count, Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            /// <summary>
            /// See list.FindLast
            /// </summary>
            /// <param name="match"></param>
            public COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW FindLast(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindLast(match);
            }

            /// <summary>
            /// See list.FindLastIndex
            /// </summary>
            /// <param name="match"></param>
            public int FindLastIndex(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindLastIndex(match);
            }

            /// <summary>
            /// See list.FindLastIndex
            /// </summary>
            /// <param name="startIndex"></param>
            /// <param name="match"></param>
            public int FindLastIndex(int startIndex, Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            /// <summary>
            /// See list.FindLastIndex
            /// </summary>
            /// <param name="startIndex"></param>
            /// <param name="count"></param>
            /// <param name="match"></param>
            public int FindLastIndex(int startIndex, int count, Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            /// <summary>
            /// See list.ForEach
            /// </summary>
            /// <param name="action"></param>
            public void ForEach(Action<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> action)
            {
                list.ForEach(action);
            }

            /// <summary>
            /// See list.GetEnumerator
            /// </summary>
            public List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            /// <summary>
            /// See list.GetRange
            /// </summary>
            /// <param name="index"></param>
            /// <param name="count"></param>
            public List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            /// <summary>
            /// See list.IndexOf
            /// </summary>
            /// <param name="item"></param>
            public int IndexOf(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                return list.IndexOf(item);
            }

            /// <summary>
            /// See list.IndexOf
            /// </summary>
            /// <param name="item"></param>
            /// <param name="index"></param>
            public int IndexOf(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, int index)
            {
                return list.IndexOf(item, index);
            }

            /// <summary>
            /// See list.IndexOf
            /// </summary>
            /// <param name="item"></param>
            /// <param name="index"></param>
            /// <param name="count"></param>
            public int IndexOf(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            /// <summary>
            /// See list.Insert
            /// </summary>
            /// <param name="index"></param>
            /// <param name="item"></param>
            public void Insert(int index, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                list.Insert(index, item);
            }

            /// <summary>
            /// See list.InsertRange
            /// </summary>
            /// <param name="index"></param>
            /// <param name="collection"></param>
            public void InsertRange(int index, IEnumerable<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> collection)
            {
                list.InsertRange(index, collection);
            }

            /// <summary>
            /// See list.LastIndexOf
            /// </summary>
            /// <param name="item"></param>
            public int LastIndexOf(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                return list.LastIndexOf(item);
            }

            /// <summary>
            /// See list.LastIndexOf
            /// </summary>
            /// <param name="item"></param>
            /// <param name="index"></param>
            public int LastIndexOf(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            /// <summary>
            /// See list.LastIndexOf
            /// </summary>
            /// <param name="item"></param>
            /// <param name="index"></param>
            /// <param name="count"></param>
            public int LastIndexOf(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            /// <summary>
            /// See list.Remove
            /// </summary>
            /// <param name="item"></param>
            public bool Remove(COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW item)
            {
                return list.Remove(item);
            }

            /// <summary>
            /// See list.RemoveAll
            /// </summary>
            /// <param name="match"></param>
            public int RemoveAll(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.RemoveAll(match);
            }

            /// <summary>
            /// See list.RemoveAt
            /// </summary>
            /// <param name="index"></param>
            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

            /// <summary>
            /// See list.RemoveRange
            /// </summary>
            /// <param name="index"></param>
            /// <param name="count"></param>
            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }

            /// <summary>
            /// See list.Reverse
            /// </summary>
            public void Reverse()
            {
                list.Reverse();
            }

            /// <summary>
            /// See list.Reverse
            /// </summary>
            /// <param name="index"></param>
            /// <param name="count"></param>
            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }

            /// <summary>
            /// See list.Sort
            /// </summary>
            public void Sort()
            {
                list.Sort();
            }

            /// <summary>
            /// See list.Sort
            /// </summary>
            /// <param name="comparison"></param>
            public void Sort(Comparison<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> comparison)
            {
                list.Sort(comparison);
            }

            /// <summary>
            /// See list.Sort
            /// </summary>
            /// <param name="comparer"></param>
            public void Sort(IComparer<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> comparer)
            {
                list.Sort(comparer);
            }

            /// <summary>
            /// See list.Sort
            /// </summary>
            /// <param name="index"></param>
            /// <param name="count"></param>
            /// <param name="comparer"></param>
            public void Sort(int index, int count, IComparer<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> comparer)
            {
                list.Sort(index, count, comparer);
            }

            /// <summary>
            /// See list.ToArray
            /// </summary>
            public COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW[] ToArray()
            {
                return list.ToArray();
            }

            /// <summary>
            /// See list.TrimExcess
            /// </summary>
            public void TrimExcess()
            {
                list.TrimExcess();
            }

            /// <summary>
            /// See list.TrueForAll
            /// </summary>
            /// <param name="match"></param>
            public bool TrueForAll(Predicate<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW> match)
            {
                return list.TrueForAll(match);
            }

            /// <summary>
            /// Implicitly for easy unwrapping
            /// </summary>
            /// <param name="eList"></param>
            public static implicit operator List<COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW>(EnhancedList eList)
            {
                return eList.list;
            }

            /// <summary>
            /// Count of total children in the database
            /// </summary>
            public long TotalRowCount { get; set; }
        }
        #endregion

        #region ColumnInformation class
        /// <summary>
        /// Static access to information about SQL columns.
        /// </summary>
        public class ColumnInformation
        {
            #region non-indexed columns
            /// <summary>
            /// Information about the _Id field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: uniqueidentifier, .NET type: System.Guid}
            /// </summary>
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            /// <summary>
            /// Information about the _RowVersion field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: varbinary, .NET type: System.Byte[]}
            /// </summary>
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
            /// <summary>
            /// Information about the Commitment_CO_Detail_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Commitment_CO_Detail_Index = new Column("Commitment_CO_Detail_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Commitment_CO_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Commitment_CO_Index = new Column("Commitment_CO_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Description field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(1005), .NET type: string, sql: [Description] [nvarchar](1005) &lt;null&gt;}
            /// </summary>
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 1005);
            /// <summary>
            /// Information about the Units field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Units = new Column("Units", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Unit_Cost field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Unit_Cost = new Column("Unit_Cost", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Unit_Description field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(11), .NET type: string, sql: [Unit_Description] [nvarchar](11) &lt;null&gt;}
            /// </summary>
            public static readonly Column Unit_Description = new Column("Unit_Description", Datatype.NVarchar, true, 0, 11);
            /// <summary>
            /// Information about the Amount field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Amount = new Column("Amount", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Job field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(15), .NET type: string, sql: [Job] [nvarchar](15) &lt;null&gt;}
            /// </summary>
            public static readonly Column Job = new Column("Job", Datatype.NVarchar, true, 0, 15);
            /// <summary>
            /// Information about the Extra field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(15), .NET type: string, sql: [Extra] [nvarchar](15) &lt;null&gt;}
            /// </summary>
            public static readonly Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15);
            /// <summary>
            /// Information about the Cost_Code field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string, sql: [Cost_Code] [nvarchar](17) &lt;null&gt;}
            /// </summary>
            public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17);
            /// <summary>
            /// Information about the Category field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(8), .NET type: string, sql: [Category] [nvarchar](8) &lt;null&gt;}
            /// </summary>
            public static readonly Column Category = new Column("Category", Datatype.NVarchar, true, 0, 8);
            /// <summary>
            /// Information about the Commitment field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string, sql: [Commitment] [nvarchar](17) &lt;null&gt;}
            /// </summary>
            public static readonly Column Commitment = new Column("Commitment", Datatype.NVarchar, true, 0, 17);
            /// <summary>
            /// Information about the Commitment_Item field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: int, Unabridged SQLType: int, .NET type: Nullable&lt;int&gt;}
            /// </summary>
            public static readonly Column Commitment_Item = new Column("Commitment_Item", Datatype.Int, true);
            /// <summary>
            /// Information about the Commitment_Item_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Commitment_Item_Index = new Column("Commitment_Item_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Change_Request_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Change_Request_Index = new Column("Change_Request_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Change_Request_Detail_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Change_Request_Detail_Index = new Column("Change_Request_Detail_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Change_Order_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Change_Order_Index = new Column("Change_Order_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Reference_No field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string, sql: [Reference_No] [nvarchar](17) &lt;null&gt;}
            /// </summary>
            public static readonly Column Reference_No = new Column("Reference_No", Datatype.NVarchar, true, 0, 17);
            /// <summary>
            /// Information about the Price_Date field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: datetime2, .NET type: Nullable&lt;System.DateTime&gt;}
            /// </summary>
            public static readonly Column Price_Date = new Column("Price_Date", Datatype.DateTime2, true);
            /// <summary>
            /// Information about the Source_Type field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string, sql: [Source_Type] [nvarchar](25) &lt;null&gt;}
            /// </summary>
            public static readonly Column Source_Type = new Column("Source_Type", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// Information about the Source_Number field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string, sql: [Source_Number] [nvarchar](17) &lt;null&gt;}
            /// </summary>
            public static readonly Column Source_Number = new Column("Source_Number", Datatype.NVarchar, true, 0, 17);
            /// <summary>
            /// Information about the Reason field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string, sql: [Reason] [nvarchar](25) &lt;null&gt;}
            /// </summary>
            public static readonly Column Reason = new Column("Reason", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// Information about the CCOD_Misc field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: bit, .NET type: Nullable&lt;bool&gt;}
            /// </summary>
            public static readonly Column CCOD_Misc = new Column("CCOD_Misc", Datatype.Bit, true);
            /// <summary>
            /// Information about the CCOD_Misc_Text field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(255), .NET type: string, sql: [CCOD_Misc_Text] [nvarchar](255) &lt;null&gt;}
            /// </summary>
            public static readonly Column CCOD_Misc_Text = new Column("CCOD_Misc_Text", Datatype.NVarchar, true, 0, 255);
            /// <summary>
            /// Information about the CCOD_Misc_Date field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: datetime2, .NET type: Nullable&lt;System.DateTime&gt;}
            /// </summary>
            public static readonly Column CCOD_Misc_Date = new Column("CCOD_Misc_Date", Datatype.DateTime2, true);
            /// <summary>
            /// Information about the CCOD_Misc_List field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string, sql: [CCOD_Misc_List] [nvarchar](25) &lt;null&gt;}
            /// </summary>
            public static readonly Column CCOD_Misc_List = new Column("CCOD_Misc_List", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// Information about the CCOD_M_Amount field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column CCOD_M_Amount = new Column("CCOD_M_Amount", Datatype.Decimal, true);
            /// <summary>
            /// Information about the User_Amount field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: bit, .NET type: Nullable&lt;bool&gt;}
            /// </summary>
            public static readonly Column User_Amount = new Column("User_Amount", Datatype.Bit, true);
            /// <summary>
            /// Information about the User_Pre_Tax_Amount field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: bit, .NET type: Nullable&lt;bool&gt;}
            /// </summary>
            public static readonly Column User_Pre_Tax_Amount = new Column("User_Pre_Tax_Amount", Datatype.Bit, true);
            /// <summary>
            /// Information about the Row_ID field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(41), .NET type: string, sql: [Row_ID] [nvarchar](41) &lt;null&gt;}
            /// </summary>
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            /// <summary>
            /// Information about the CCOD_M_Contact field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(41), .NET type: string, sql: [CCOD_M_Contact] [nvarchar](41) &lt;null&gt;}
            /// </summary>
            public static readonly Column CCOD_M_Contact = new Column("CCOD_M_Contact", Datatype.NVarchar, true, 0, 41);
            /// <summary>
            /// Information about the Change_Request_Number field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string, sql: [Change_Request_Number] [nvarchar](17) &lt;null&gt;}
            /// </summary>
            public static readonly Column Change_Request_Number = new Column("Change_Request_Number", Datatype.NVarchar, true, 0, 17);
            /// <summary>
            /// Information about the Change_Order_Number field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(17), .NET type: string, sql: [Change_Order_Number] [nvarchar](17) &lt;null&gt;}
            /// </summary>
            public static readonly Column Change_Order_Number = new Column("Change_Order_Number", Datatype.NVarchar, true, 0, 17);
            /// <summary>
            /// Information about the ContactName field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(69), .NET type: string}
            /// </summary>
            public static readonly Column ContactName = new Column("ContactName", Datatype.NVarchar, true, 0, 69);
            /// <summary>
            /// Information about the Job_Index field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Job_Index = new Column("Job_Index", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Pre_Tax_Amount field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Pre_Tax_Amount = new Column("Pre_Tax_Amount", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Tax field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: decimal, .NET type: Nullable&lt;decimal&gt;}
            /// </summary>
            public static readonly Column Tax = new Column("Tax", Datatype.Decimal, true);
            /// <summary>
            /// Information about the Tax_Group field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar, .NET type: string}
            /// </summary>
            public static readonly Column Tax_Group = new Column("Tax_Group", Datatype.NVarchar, true);
            /// <summary>
            /// Information about the Operator_Stamp field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: nvarchar, Unabridged SQLType: nvarchar(25), .NET type: string, sql: [Operator_Stamp] [nvarchar](25) &lt;null&gt;}
            /// </summary>
            public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// Information about the Date_Stamp field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: datetime2, .NET type: Nullable&lt;System.DateTime&gt;}
            /// </summary>
            public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
            /// <summary>
            /// Information about the Time_Stamp field, which can be added to {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} to specify criteria.
            ///
            /// {SQLType: time, .NET type: Nullable&lt;System.TimeSpan&gt;}
            /// </summary>
            public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
            #endregion

            /// <summary>
            /// Gets the column information for a column name.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="ignoreCase"></param>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            /// <summary>
            /// Gets the column information for a column.
            /// </summary>
            /// <param name="column"></param>
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.Commitment_CO_Detail_Index: return Commitment_CO_Detail_Index;
                    case SQLColumns.Commitment_CO_Index: return Commitment_CO_Index;
                    case SQLColumns.Description: return Description;
                    case SQLColumns.Units: return Units;
                    case SQLColumns.Unit_Cost: return Unit_Cost;
                    case SQLColumns.Unit_Description: return Unit_Description;
                    case SQLColumns.Amount: return Amount;
                    case SQLColumns.Job: return Job;
                    case SQLColumns.Extra: return Extra;
                    case SQLColumns.Cost_Code: return Cost_Code;
                    case SQLColumns.Category: return Category;
                    case SQLColumns.Commitment: return Commitment;
                    case SQLColumns.Commitment_Item: return Commitment_Item;
                    case SQLColumns.Commitment_Item_Index: return Commitment_Item_Index;
                    case SQLColumns.Change_Request_Index: return Change_Request_Index;
                    case SQLColumns.Change_Request_Detail_Index: return Change_Request_Detail_Index;
                    case SQLColumns.Change_Order_Index: return Change_Order_Index;
                    case SQLColumns.Reference_No: return Reference_No;
                    case SQLColumns.Price_Date: return Price_Date;
                    case SQLColumns.Source_Type: return Source_Type;
                    case SQLColumns.Source_Number: return Source_Number;
                    case SQLColumns.Reason: return Reason;
                    case SQLColumns.CCOD_Misc: return CCOD_Misc;
                    case SQLColumns.CCOD_Misc_Text: return CCOD_Misc_Text;
                    case SQLColumns.CCOD_Misc_Date: return CCOD_Misc_Date;
                    case SQLColumns.CCOD_Misc_List: return CCOD_Misc_List;
                    case SQLColumns.CCOD_M_Amount: return CCOD_M_Amount;
                    case SQLColumns.User_Amount: return User_Amount;
                    case SQLColumns.User_Pre_Tax_Amount: return User_Pre_Tax_Amount;
                    case SQLColumns.Row_ID: return Row_ID;
                    case SQLColumns.CCOD_M_Contact: return CCOD_M_Contact;
                    case SQLColumns.Change_Request_Number: return Change_Request_Number;
                    case SQLColumns.Change_Order_Number: return Change_Order_Number;
                    case SQLColumns.ContactName: return ContactName;
                    case SQLColumns.Job_Index: return Job_Index;
                    case SQLColumns.Pre_Tax_Amount: return Pre_Tax_Amount;
                    case SQLColumns.Tax: return Tax;
                    case SQLColumns.Tax_Group: return Tax_Group;
                    case SQLColumns.Operator_Stamp: return Operator_Stamp;
                    case SQLColumns.Date_Stamp: return Date_Stamp;
                    case SQLColumns.Time_Stamp: return Time_Stamp;

                    default: throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Gets the column information for an indexed column.
            /// </summary>
            /// <param name="column"></param>
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                    case IndexedSQLColumns.Commitment_CO_Detail_Index: return Commitment_CO_Detail_Index;
                    case IndexedSQLColumns.Commitment_CO_Index: return Commitment_CO_Index;
                    case IndexedSQLColumns.Description: return Description;
                    case IndexedSQLColumns.Job: return Job;
                    case IndexedSQLColumns.Extra: return Extra;
                    case IndexedSQLColumns.Cost_Code: return Cost_Code;
                    case IndexedSQLColumns.Category: return Category;
                    case IndexedSQLColumns.Commitment: return Commitment;
                    case IndexedSQLColumns.Commitment_Item: return Commitment_Item;
                    case IndexedSQLColumns.Commitment_Item_Index: return Commitment_Item_Index;
                    case IndexedSQLColumns.Change_Request_Index: return Change_Request_Index;
                    case IndexedSQLColumns.Change_Request_Detail_Index: return Change_Request_Detail_Index;
                    case IndexedSQLColumns.Row_ID: return Row_ID;

                    default: throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
        #endregion

        #region WhereTerm class
        /// <summary>
        /// Represents a single WHERE filter term that becomes part of the WHERE clause when added to a {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.WhereTerms} list.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// Construct the term as a string-based value, which will be cast appropriately based on the column.
            /// </summary>
            public WhereTerm(string column, string op, params object[] values)
                : base(
                      ((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(),
                      op,
                      COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            /// <summary>
            /// Construct the term as a string-based value, which will be cast appropriately based on the column.
            /// </summary>
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(
                      ((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(),
                      op,
                      COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            /// <summary>
            /// Construct the term as a {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns}-based value.
            /// </summary>
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.CastColumn(column, values))
            {
            }

            /// <summary>
            /// Construct the term as a {Sage.SQL.Column}
            /// </summary>
            public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
        }
        #endregion

        #region WhereTerms class
        /// <summary>
        /// Represents a collection of WHERE filter terms that become the WHERE criteria when added to Select method calls.
        /// </summary>
        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms()
                : base()
            {

            }
            /// <summary>
            /// Initialize with an extra operator
            /// </summary>
            /// <param name="dyadicOperator"></param>
            public WhereTerms(string dyadicOperator)
                : base()
            {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }

            /// <summary>
            /// Initialize with an extra operator
            /// </summary>
            /// <param name="dyadicOperator"></param>
            public WhereTerms(DyadicOperator dyadicOperator)
                : base()
            {
                this.dyadic = dyadicOperator;
            }

            /// <summary>
            /// Add a term as string-based operator and column name, which will be cast to the correct type internally.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="op"></param>
            /// <param name="values"></param>
            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Add a term as string-based operator and column name, which will be cast to the correct type internally.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="op"></param>
            /// <param name="values"></param>
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            /// <summary>
            /// Add a term as string-based operator and column name, which will be cast to the correct type internally.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="op"></param>
            /// <param name="caseSensitive"></param>
            /// <param name="values"></param>
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Add a term as string-based operator and column name, which will be cast to the correct type internally.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="op"></param>
            /// <param name="caseSensitive"></param>
            /// <param name="values"></param>
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            /// <summary>
            /// Add a term as string-based operator and {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns} column criteria.
            /// </summary>
            /// <param name="column"></param>
            /// <param name="op"></param>
            /// <param name="values"></param>
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Add a term as string-based operator and {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns} column criteria.
            /// </summary>
            /// <param name="column"></param>
            /// <param name="op"></param>
            /// <param name="values"></param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            /// <summary>
            /// Add a term as string-based operator and {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns} column criteria.
            /// </summary>
            /// <param name="column"></param>
            /// <param name="op"></param>
            /// <param name="caseSensitive"></param>
            /// <param name="values"></param>
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Add a term as string-based operator and {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.IndexedSQLColumns} column criteria.
            /// </summary>
            /// <param name="column"></param>
            /// <param name="op"></param>
            /// <param name="caseSensitive"></param>
            /// <param name="values"></param>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            /// <summary>
            /// Add an inner collection of terms with an outer dyadic operator
            /// </summary>
            /// <param name="inner"></param>
            public void Add(WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            /// <summary>
            /// Performs multi-column search on the page.
            /// </summary>
            /// <param name="criteria"></param>
            /// <param name="caseSensitive"></param>
            /// <param name="columns"></param>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var searchTerms = new WhereTerms(DyadicOperator.Or); // this is a nested filter of search criteria on multiple columns

                foreach (var c in columns)
                {
                    searchTerms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                Add(searchTerms);
            }

            /// <summary>
            /// Performs multi-column search on the page.
            /// </summary>
            /// <param name="criteria"></param>
            /// <param name="caseSensitive"></param>
            /// <param name="columns"></param>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var searchTerms = new WhereTerms(DyadicOperator.Or); // this is a nested filter of search criteria on multiple columns

                foreach (var c in columns)
                {
                    searchTerms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                Add(searchTerms);
            }

            /// <summary>
            /// Performs multi-column search on the page.
            /// </summary>
            /// <param name="criteria"></param>
            /// <param name="caseSensitive"></param>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var searchTerms = new WhereTerms(DyadicOperator.Or); // this is a nested filter of search criteria on multiple columns

                foreach (IndexedSQLColumns c in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    searchTerms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                Add(searchTerms);
            }

            /// <summary>
            /// Builds the WHERE clause.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                if (this.Count == 0 && this.innerTerms.Count == 0)
                    return string.Empty;
                return $"WHERE (({this.CreateClause()}))";
            }

            /// <summary>
            /// Builds the criteria joined by the dyadic operator.
            /// </summary>
            /// <returns></returns>
            public string CreateClause()
            {
                List<string> clauses = new List<string>();

                // add where term clauses
                foreach (var term in this)
                    clauses.Add($"{term}");

                // add nested where clauses
                foreach (var term in this.innerTerms)
                    clauses.Add($"{term.CreateClause()}");

                return $"(({string.Join($") {this.dyadic} (", clauses)}))";
            }

            /// <summary>
            /// Binds the parameters of the WHERE clause.
            /// </summary>
            /// <param name="command"></param>
            public void BindParameters(Command command)
            {
                foreach (var term in this)
                    term.BindParameters(command);

                foreach (var term in this.innerTerms)
                    term.BindParameters(command);
            }

            /// <summary>
            /// Determine if any of the <see cref="WhereTerm"/>s use the Date() function. 
            /// The SQL query must declare a @NowDate.
            /// </summary>
            /// <returns></returns>
            public bool NeedsDateNow()
            {
                foreach (var term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                        return true;
                }

                foreach (var term in this.innerTerms)
                {
                    if (term.NeedsDateNow())
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region OrderByTerm class
        /// <summary>
        /// Represents a single OrderBy clause
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// Initializes a term with casted values
            /// </summary>
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {

            }

            /// <summary>
            /// Initializes a term with casted values
            /// </summary>
            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction)
            {

            }

            /// <summary>
            /// Initializes a term with casted values
            /// </summary>
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {

            }

            /// <summary>
            /// Initializes a term with casted values
            /// </summary>
            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            {

            }
        }
        #endregion

        #region OrderByTerms class
        /// <summary>
        /// Represents a single OrderBy clause added to a {Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_DETAIL_LIST_VIEW.OrderByTerms} container.
        /// </summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            #region Properties
            public int Skip { get; set; }

            public int Take { get; protected set; }

            public long TotalRowCount { get; set; }
            #endregion

            #region Constructor

            /// <summary>
            /// Initializes empty list of OrderByTerms
            /// </summary>
            public OrderByTerms() : base()
            {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }

            /// <summary>
            /// Initializes paging
            /// </summary>
            /// <param name="skip"></param>
            /// <param name="take"></param>
            public OrderByTerms(int skip, int take) : base()
            {
                Skip = skip;
                Take = take;
            }
            #endregion

            #region Methods
            /// <summary>
            /// Adds an ordering term by string. Ascending order.
            /// </summary>
            /// <param name="columnName"></param>
            public void Add(string columnName)
            {
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            /// <summary>
            /// Adds an ordering term by string with specifying direction.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="direction"></param>
            public void Add(string columnName, string direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Adds an ordering term.
            /// </summary>
            /// <param name="column"></param>
            /// <param name="direction"></param>
            public void Add(SQLColumns column, string direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            /// <summary>
            /// Adds an ordering term.
            /// </summary>
            /// <param name="columnName"></param>
            /// <param name="direction"></param>
            public void Add(string columnName, OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Adds an ordering term.
            /// </summary>
            /// <param name="column"></param>
            /// <param name="direction"></param>
            public void Add(SQLColumns column, OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }

            /// <summary>
            /// Builds the ORDER BY clause, with paging when set.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                if (this.Count == 0) return string.Empty;
                string s = $"ORDER BY {string.Join(", ", this)}";
                if (Skip != 0 || Take != int.MaxValue)
                    s += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
                return s;
            }
            #endregion
        }
        #endregion

        #region SubTable class
        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name)
            {
            }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
        #endregion

        #endregion Nested classes
    }
}
