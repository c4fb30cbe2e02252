/*
 * Links one security role to one security activity and carries two limitation values for that
 * grant; the matching SecurityActivity describes their purposes in LimitationValue1Desc and
 * LimitationValue2Desc. The record is identified by the pair of ids, both marked Key, rather than
 * by an id of its own. Values live in a private struct behind pass-through properties. The
 * INotifyLoadData methods toggle a single loading flag that HasDataLoaded reports.
 */
using Sage.Data.CRE;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityRoleSecurityActivity : INotifyLoadData
    {
        /// <summary>
        /// Keeps both ids and both limitation values in one struct; a new instance has all four
        /// strings null, so both Required keys fail validation until they are set.
        /// </summary>
        private struct SecurityRoleSecurityActivityData
        {
            /// <summary>
            /// First half of a composite key: with two Key fields the (role id, activity id) pair
            /// is the identity, so one role can appear with many activities and one activity with
            /// many roles.
            /// </summary>
            [Key]
            [Required]
            [Display(Description = "The role unique identifier.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityRoleId;

            /// <summary>
            /// Same exactly-40-character rule as the id in SecurityActivity, so a value copied from
            /// a SecurityActivity record fits this field unchanged.
            /// </summary>
            [Key]
            [Required]
            [Display(Description = "The admin security activities unique identifier.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityActivityId;

            /// <summary>
            /// Optional: there is no Required attribute and the minimum length is 0, so null and
            /// empty values pass, and anything over 255 characters fails. Its Display description
            /// is word for word the same as the one on LimitationValue2; only the field name tells
            /// the two apart.
            /// </summary>
            [Display(Description = "Participates in secure operations as defined by SecurityActivity. For example, when a repair order is invoiced, a limitation value 1 could be set to warehouse 001 and a limitation value 2 could be set to warehouse 002. To operate across a given set of warehouses requires WHERE instruction 'activity needs to match' limitation value 1 and SecurityRoleSecurityActivity.LimitationValue1 field. Wild carding is permitted for the describing purpose of secured operations. Limitation values don't need to be secured for an activity like Processing Invoices because only the form is secured. \nBy developers definition, each security activity defined for an ADO.NET controller read/ update table operation (note the last two sections of the Task field represents the ADO.NET controller being accessed) is associated with a list of limiting rules that can be applied to limit the amount of requested data being returned. The limitation rules are defined in a key value pair structure. For example, NAME+CROWN:DEPT+PURCHASING. \nKey: The key indicates the type of limitations to be applied (in this example, Name), and is almost exclusively field names represented in a similar fashion to Entity Framework builder.Querythat method for constructing queries dynamically at run time. For example, if an Entity Framework CustomerC table has a field CustomerLastName , typically a key like CustomerLastName CONTAINS would be accurate for this key. If the table has a foreign key relation, for example CustomerAddressC and the Address field is used to limit requested data, for example CustomerAddressC.Address, the key would look like this: Address CONTAINS.\nValue: The value is quite simple, it's a work book encoded string. If for example the NAME+CROWN:DEPT+PURCHASING limitation is applied to the CustomerC.qry query then the normal call http://localhost/CREAdo/api/CustomerC?$filter=Name%20eq%20%27MICS\\ZIP\\SR\\CHARLESTON\\SC\\39401\\%27 would be transformed to: http://localhost/CREAdo/api/CustomerC?$filter=Name%20eq%20%27MICS\\ZIP\\SR\\CHARLESTON\\SC\\39401\\%27%20and%20Name%20CONTAINS%20%27CROWN%27 and before transformation only 5 records would be returned not it will only return 4. The limitation works like a logical inner join. The only difference is that it doesn n't forfeit the primary entity's requested records if the constraint is not satisfied, it just excludes that given record from the results.\nOne thing to keep in mind is to keep safe by always controlling maximum row return. The $top query string method could facilitate this; however, if a default top is set for a base query retrieve operation, one need only remember that the default top is easily overridden by a larger number as defined by a query string $top=X method. By default $top=X method is defaulted to 250, then 50 is set with the default top, but by setting the incoming $top=500 the controller obediently obeys the request.")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _LimitationValue1;

            /// <summary>
            /// Same rules as LimitationValue1: optional and at most 255 characters. The linked
            /// activity's LimitationValue2Desc says what this value stands for.
            /// </summary>
            [Display(Description = "Participates in secure operations as defined by SecurityActivity. For example, when a repair order is invoiced, a limitation value 1 could be set to warehouse 001 and a limitation value 2 could be set to warehouse 002. To operate across a given set of warehouses requires WHERE instruction 'activity needs to match' limitation value 1 and SecurityRoleSecurityActivity.LimitationValue1 field. Wild carding is permitted for the describing purpose of secured operations. Limitation values don't need to be secured for an activity like Processing Invoices because only the form is secured. \nBy developers definition, each security activity defined for an ADO.NET controller read/ update table operation (note the last two sections of the Task field represents the ADO.NET controller being accessed) is associated with a list of limiting rules that can be applied to limit the amount of requested data being returned. The limitation rules are defined in a key value pair structure. For example, NAME+CROWN:DEPT+PURCHASING. \nKey: The key indicates the type of limitations to be applied (in this example, Name), and is almost exclusively field names represented in a similar fashion to Entity Framework builder.Querythat method for constructing queries dynamically at run time. For example, if an Entity Framework CustomerC table has a field CustomerLastName , typically a key like CustomerLastName CONTAINS would be accurate for this key. If the table has a foreign key relation, for example CustomerAddressC and the Address field is used to limit requested data, for example CustomerAddressC.Address, the key would look like this: Address CONTAINS.\nValue: The value is quite simple, it's a work book encoded string. If for example the NAME+CROWN:DEPT+PURCHASING limitation is applied to the CustomerC.qry query then the normal call http://localhost/CREAdo/api/CustomerC?$filter=Name%20eq%20%27MICS\\ZIP\\SR\\CHARLESTON\\SC\\39401\\%27 would be transformed to: http://localhost/CREAdo/api/CustomerC?$filter=Name%20eq%20%27MICS\\ZIP\\SR\\CHARLESTON\\SC\\39401\\%27%20and%20Name%20CONTAINS%20%27CROWN%27 and before transformation only 5 records would be returned not it will only return 4. The limitation works like a logical inner join. The only difference is that it doesn n't forfeit the primary entity's requested records if the constraint is not satisfied, it just excludes that given record from the results.\nOne thing to keep in mind is to keep safe by always controlling maximum row return. The $top query string method could facilitate this; however, if a default top is set for a base query retrieve operation, one need only remember that the default top is easily overridden by a larger number as defined by a query string $top=X method. By default $top=X method is defaulted to 250, then 50 is set with the default top, but by setting the incoming $top=500 the controller obediently obeys the request.")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _LimitationValue2;
        }

        /// <summary>
        /// Held as a field so the setters can change the struct's members in place; as a property
        /// each setter would write to a copy, which the compiler rejects.
        /// </summary>
        private SecurityRoleSecurityActivityData currentData;
        /// <summary>
        /// Starts false; only BeginLoadData and EndLoadData change it, and no property setter reads
        /// it.
        /// </summary>
        private bool _loadingData = false;

        public string SecurityRoleId
        {
            get { return currentData._SecurityRoleId; }
            set { currentData._SecurityRoleId = value; }
        }

        public string SecurityActivityId
        {
            get { return currentData._SecurityActivityId; }
            set { currentData._SecurityActivityId = value; }
        }

        /// <summary>
        /// Stores and returns the raw string; any key-value text in it is not parsed or checked by
        /// this class.
        /// </summary>
        public string LimitationValue1
        {
            get { return currentData._LimitationValue1; }
            set { currentData._LimitationValue1 = value; }
        }

        public string LimitationValue2
        {
            get { return currentData._LimitationValue2; }
            set { currentData._LimitationValue2 = value; }
        }

        /// <summary>
        /// Marks the start of a load. A second call leaves the flag true and no count is kept, so a
        /// single EndLoadData ends both.
        /// </summary>
        public void BeginLoadData()
        {
            _loadingData = true;
        }

        public void EndLoadData()
        {
            _loadingData = false;
        }

        /// <summary>
        /// Reports whether a load is in progress, not whether one has finished: false on a new
        /// instance, true after BeginLoadData, and false again after EndLoadData.
        /// </summary>
        public bool HasDataLoaded()
        {
            return _loadingData;
        }
    }
}
