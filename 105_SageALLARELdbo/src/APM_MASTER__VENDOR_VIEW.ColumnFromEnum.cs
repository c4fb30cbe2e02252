/*
 * Maps a column selector for the APM_MASTER__VENDOR_VIEW record to the matching Sage.SQL.Column
 * value through two static lookups nested in ColumnInformation. GetFromEnum covers the SQLColumns
 * selectors, and GetFromIndexedEnum covers the four IndexedSQLColumns selectors. Both return the
 * same named members, so a shared name such as Vendor yields the same Column from either method.
 * Neither method keeps state or needs a call order; each is a plain switch that throws
 * InvalidOperationException when a value matches no case.
 */
namespace Sage.ALLAREL.dbo
{
    using Sage.SQL;

    /// <summary>
    /// Class to represent a record present in [dbo].[APM_MASTER__VENDOR_VIEW] view.
    /// </summary>
    public partial class APM_MASTER__VENDOR_VIEW : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// This class makes it easier to retrieve the different pieces of information about each SQL column.
        /// </summary>
        public partial class ColumnInformation
        {
            /// <summary>
            /// Returns a SQL column name from an element in the <see cref="SQLColumns" /> enumerator.
            /// </summary>
            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                // Each case returns the member whose identifier matches the selector, so
                // GetFromEnum(SQLColumns.City) yields City. A selector with no case falls through
                // to the default throw rather than returning null. Because C# does not require a
                // switch to list every value, a new SQLColumns member compiles without a case here
                // and fails only when it is first looked up.
                switch (column)
                {
                    // Case order has no effect on the result, because C# rejects duplicate case
                    // labels and each label here is distinct. New cases can therefore be placed
                    // anywhere, and grouping them by related names keeps the table easy to check
                    // against the selector list.
                    case SQLColumns._Id:                                  return _Id;
                    // _RowVersion and the later Row_Version are separate selectors that return
                    // separate members, as are _Id and Row_ID. A caller asking for one never gets
                    // the other, so keep both pairs distinct when editing the switch.
                    case SQLColumns._RowVersion:                          return _RowVersion;
                    // Vendor is one of the few names that IndexedSQLColumns also has, and both
                    // methods return this same member for it. Renaming or retargeting it here
                    // without changing GetFromIndexedEnum would make the two lookups disagree for
                    // the same name.
                    case SQLColumns.Vendor:                               return Vendor;
                    case SQLColumns.Name:                                 return Name;
                    case SQLColumns.Address_1:                            return Address_1;
                    case SQLColumns.Address_2:                            return Address_2;
                    case SQLColumns.City:                                 return City;
                    case SQLColumns.State:                                return State;
                    case SQLColumns.ZIP:                                  return ZIP;
                    case SQLColumns.Telephone:                            return Telephone;
                    case SQLColumns.Fax_Number:                           return Fax_Number;
                    // The two contact blocks mirror each other field for field, with Name,
                    // Telephone, Extension and Email_Address under prefixes 1 and 2. When adding a
                    // contact field, add it to both blocks so that each prefix returns a column
                    // for every suffix.
                    case SQLColumns.Contact_1_Name:                       return Contact_1_Name;
                    case SQLColumns.Contact_1_Telephone:                  return Contact_1_Telephone;
                    case SQLColumns.Contact_1_Extension:                  return Contact_1_Extension;
                    case SQLColumns.Contact_1_Email_Address:              return Contact_1_Email_Address;
                    case SQLColumns.Contact_2_Name:                       return Contact_2_Name;
                    case SQLColumns.Contact_2_Telephone:                  return Contact_2_Telephone;
                    case SQLColumns.Contact_2_Extension:                  return Contact_2_Extension;
                    case SQLColumns.Contact_2_Email_Address:              return Contact_2_Email_Address;
                    // Type and Name are ordinary column selectors here and resolve to the members
                    // of those names in this scope, not to any language or framework type, because
                    // the switch returns them unqualified.
                    case SQLColumns.Type:                                 return Type;
                    case SQLColumns.Customer_Number:                      return Customer_Number;
                    case SQLColumns.Inactive:                             return Inactive;
                    // The discount, payment-days and deduction cases that follow are one-to-one
                    // pairs like the rest. No case computes or combines values; the switch only
                    // selects a member, so any change to what a column holds belongs where that
                    // member is defined.
                    case SQLColumns.Discount_Percent:                     return Discount_Percent;
                    case SQLColumns.Discount_Days:                        return Discount_Days;
                    case SQLColumns.Payment_Days:                         return Payment_Days;
                    case SQLColumns.Pmt_Days_Type:                        return Pmt_Days_Type;
                    case SQLColumns.Misc_Deduction_Rate:                  return Misc_Deduction_Rate;
                    case SQLColumns.Misc_Deduction2_Rate:                 return Misc_Deduction2_Rate;
                    case SQLColumns.Default_Payment_Type:                 return Default_Payment_Type;
                    // Account-style selectors such as Expense_Account and Credit_Card_Payable
                    // return their Column like any other case. The switch does not check whether
                    // the view actually exposes that column; the returned member is taken as it
                    // stands.
                    case SQLColumns.Expense_Account:                      return Expense_Account;
                    case SQLColumns.Credit_Card_Payable:                  return Credit_Card_Payable;
                    case SQLColumns.Cost_Code:                            return Cost_Code;
                    case SQLColumns.Category:                             return Category;
                    case SQLColumns.Vendor_Tax_Group:                     return Vendor_Tax_Group;
                    case SQLColumns.Prefilled_Tax_Amount:                 return Prefilled_Tax_Amount;
                    // The default-code selectors for invoices and distribution are three
                    // independent cases. Removing one makes its selector reach the default throw
                    // instead of returning a column.
                    case SQLColumns.Invoice_Code_1_Default:               return Invoice_Code_1_Default;
                    case SQLColumns.Invoice_Code_2_Default:               return Invoice_Code_2_Default;
                    case SQLColumns.Dist_Code_Default:                    return Dist_Code_Default;
                    case SQLColumns.Check_Stub_Detail:                    return Check_Stub_Detail;
                    case SQLColumns.One_Invoice_per_Check:                return One_Invoice_per_Check;
                    // Bank and prenote selectors are grouped here only for readability. Each still
                    // maps to exactly one member of the same name, so the lookup for Bank_ID never
                    // depends on Bank_Account or Account_Type.
                    case SQLColumns.Bank_ID:                              return Bank_ID;
                    case SQLColumns.Bank_Account:                         return Bank_Account;
                    case SQLColumns.Account_Type:                         return Account_Type;
                    case SQLColumns.Prenote_Only:                         return Prenote_Only;
                    case SQLColumns.Prenote_Date:                         return Prenote_Date;
                    case SQLColumns.Title_of_Account:                     return Title_of_Account;
                    case SQLColumns.Payment_Reference:                    return Payment_Reference;
                    // The 1099 block pairs each yearly amount with a matching Misc_Deduction2
                    // amount for this, last and next year. A new year-scoped 1099 field needs a
                    // case for each of the three years to stay symmetric.
                    case SQLColumns.Receives_Form_1099:                   return Receives_Form_1099;
                    case SQLColumns.Recipient_ID:                         return Recipient_ID;
                    case SQLColumns.Recipient_Tax_ID_Name:                return Recipient_Tax_ID_Name;
                    case SQLColumns.Second_TIN_Notice:                    return Second_TIN_Notice;
                    case SQLColumns.Form_Type_1099:                       return Form_Type_1099;
                    case SQLColumns.Gross_proceeds_to_atty:               return Gross_proceeds_to_atty;
                    case SQLColumns.Gross_revenue:                        return Gross_revenue;
                    // For example, GetFromEnum(SQLColumns.Amt_Paid_Last_Yr_1099) returns
                    // Amt_Paid_Last_Yr_1099, not the next-year member, even though the selectors
                    // share most of their spelling. Check the year word when copying these lines.
                    case SQLColumns.Amt_Paid_This_Yr_1099:                return Amt_Paid_This_Yr_1099;
                    case SQLColumns.Misc_Deduction2_Amt_Deducted_This_Yr: return Misc_Deduction2_Amt_Deducted_This_Yr;
                    case SQLColumns.Amt_Paid_Last_Yr_1099:                return Amt_Paid_Last_Yr_1099;
                    case SQLColumns.Misc_Deduction2_Amt_Deducted_Last_Yr: return Misc_Deduction2_Amt_Deducted_Last_Yr;
                    case SQLColumns.Amt_Paid_Next_Yr_1099:                return Amt_Paid_Next_Yr_1099;
                    case SQLColumns.Misc_Deduction2_Amt_Deducted_Next_Yr: return Misc_Deduction2_Amt_Deducted_Next_Yr;
                    // The T5018 recipient selectors that follow, from Receives_Form_T5018 through
                    // Social_Insurance_Number, are separate from the 1099 block and map only to
                    // their own members.
                    case SQLColumns.Receives_Form_T5018:                  return Receives_Form_T5018;
                    case SQLColumns.Recipient_Type:                       return Recipient_Type;
                    case SQLColumns.Business_Name_Line_1:                 return Business_Name_Line_1;
                    case SQLColumns.Business_Name_Line_2:                 return Business_Name_Line_2;
                    case SQLColumns.First_Name:                           return First_Name;
                    case SQLColumns.Middle_Initial:                       return Middle_Initial;
                    case SQLColumns.Last_Name:                            return Last_Name;
                    case SQLColumns.Recipient_Account_Number:             return Recipient_Account_Number;
                    case SQLColumns.Social_Insurance_Number:              return Social_Insurance_Number;
                    // The outstanding and open-balance selectors return their members unchanged.
                    // The switch does no arithmetic on them, so totals must be computed by the
                    // code that reads the column.
                    case SQLColumns.Outstndg_Amount:                      return Outstndg_Amount;
                    case SQLColumns.Outstndg_Discount:                    return Outstndg_Discount;
                    case SQLColumns.Retainage_Being_Held:                 return Retainage_Being_Held;
                    case SQLColumns.Misc_Deduction_Withheld:              return Misc_Deduction_Withheld;
                    case SQLColumns.Open_Payments_by_CC:                  return Open_Payments_by_CC;
                    // Last-activity selectors cover invoice and check details one member each.
                    // Last_Check_Bank_Acct is its own case and is not derived from Bank_Account.
                    case SQLColumns.Last_Auto_Number_Used:                return Last_Auto_Number_Used;
                    case SQLColumns.Last_Invoice:                         return Last_Invoice;
                    case SQLColumns.Last_Inv_Date:                        return Last_Inv_Date;
                    case SQLColumns.Last_Inv_Amount:                      return Last_Inv_Amount;
                    case SQLColumns.Last_Check_Bank_Acct:                 return Last_Check_Bank_Acct;
                    case SQLColumns.Last_Check:                           return Last_Check;
                    case SQLColumns.Last_Check_Date:                      return Last_Check_Date;
                    case SQLColumns.Last_Check_Amount:                    return Last_Check_Amount;
                    // The YTD, Last_Yr and Next_Yr blocks each list six parallel selectors:
                    // amount, discount offered, taken, lost, misc deduction and paid. Keep the
                    // three blocks in step when adding a yearly measure.
                    case SQLColumns.YTD_Amount:                           return YTD_Amount;
                    case SQLColumns.YTD_Discount_Offered:                 return YTD_Discount_Offered;
                    case SQLColumns.YTD_Discount_Taken:                   return YTD_Discount_Taken;
                    case SQLColumns.YTD_Discount_Lost:                    return YTD_Discount_Lost;
                    case SQLColumns.YTD_Misc_Deduction:                   return YTD_Misc_Deduction;
                    case SQLColumns.YTD_Paid:                             return YTD_Paid;
                    // The Last_Yr block uses abbreviated names such as Last_Yr_Disc_Ofrd where the
                    // YTD block spells the words out. Each spelling must match its selector
                    // exactly, or the code will not compile.
                    case SQLColumns.Last_Yr_Amount:                       return Last_Yr_Amount;
                    case SQLColumns.Last_Yr_Disc_Ofrd:                    return Last_Yr_Disc_Ofrd;
                    case SQLColumns.Last_Yr_Disc_Takn:                    return Last_Yr_Disc_Takn;
                    case SQLColumns.Last_Yr_Disc_Lost:                    return Last_Yr_Disc_Lost;
                    case SQLColumns.Last_Yr_Misc_Deduction:               return Last_Yr_Misc_Deduction;
                    case SQLColumns.Last_Yr_Amt_Paid:                     return Last_Yr_Amt_Paid;
                    // The Next_Yr block repeats the Last_Yr spelling pattern, so copying a Last_Yr
                    // case and changing only its prefix yields the matching Next_Yr case.
                    case SQLColumns.Next_Yr_Amount:                       return Next_Yr_Amount;
                    case SQLColumns.Next_Yr_Disc_Ofrd:                    return Next_Yr_Disc_Ofrd;
                    case SQLColumns.Next_Yr_Disc_Takn:                    return Next_Yr_Disc_Takn;
                    case SQLColumns.Next_Yr_Disc_Lost:                    return Next_Yr_Disc_Lost;
                    case SQLColumns.Next_Yr_Misc_Deduction:               return Next_Yr_Misc_Deduction;
                    case SQLColumns.Next_Yr_Amt_Paid:                     return Next_Yr_Amt_Paid;
                    // Receives_Lien_Waiver stands alone between the yearly totals and the
                    // insurance blocks and returns its own member.
                    case SQLColumns.Receives_Lien_Waiver:                 return Receives_Lien_Waiver;
                    // Each insurance kind (general liability, auto, work comp, umbrella, custom 1
                    // and custom 2) has nine selectors: proof required, require per commitment,
                    // company, policy number, received date, override, effective date, expiration
                    // date and limit.
                    case SQLColumns.Gen_Liab_Ins_Proof_Req:               return Gen_Liab_Ins_Proof_Req;
                    case SQLColumns.GL_Ins_Require_per_Commitment:        return GL_Ins_Require_per_Commitment;
                    case SQLColumns.GL_Ins_Company:                       return GL_Ins_Company;
                    case SQLColumns.GL_Ins_Policy_Number:                 return GL_Ins_Policy_Number;
                    case SQLColumns.GL_Ins_Received_Dt:                   return GL_Ins_Received_Dt;
                    case SQLColumns.GL_Ins_Override:                      return GL_Ins_Override;
                    case SQLColumns.GL_Ins_Effective_Dt:                  return GL_Ins_Effective_Dt;
                    case SQLColumns.GL_Ins_Expiration_Dt:                 return GL_Ins_Expiration_Dt;
                    case SQLColumns.GL_Ins_Limit:                         return GL_Ins_Limit;
                    // The auto block follows the nine-field pattern but abbreviates its names, for
                    // example Auto_Ins_Effect_Dt and Auto_Ins_Expir_Dt, so spelling differs from
                    // the general liability block.
                    case SQLColumns.Auto_Ins_Proof_Req:                   return Auto_Ins_Proof_Req;
                    case SQLColumns.Auto_Ins_Require_per_Commitment:      return Auto_Ins_Require_per_Commitment;
                    case SQLColumns.Auto_Ins_Company:                     return Auto_Ins_Company;
                    case SQLColumns.Auto_Ins_Policy_Num:                  return Auto_Ins_Policy_Num;
                    case SQLColumns.Auto_Ins_Received_Dt:                 return Auto_Ins_Received_Dt;
                    case SQLColumns.Auto_Ins_Override:                    return Auto_Ins_Override;
                    case SQLColumns.Auto_Ins_Effect_Dt:                   return Auto_Ins_Effect_Dt;
                    case SQLColumns.Auto_Ins_Expir_Dt:                    return Auto_Ins_Expir_Dt;
                    case SQLColumns.Auto_Ins_Limit:                       return Auto_Ins_Limit;
                    // Work comp uses Work_Comp_Ins_Cmpany and Work_Comp_Effect_Dt, spelled as they
                    // stand. Each case must name the selector and the member identically.
                    case SQLColumns.Work_Comp_Ins_Proof_Req:              return Work_Comp_Ins_Proof_Req;
                    case SQLColumns.Work_Comp_Require_per_Commitment:     return Work_Comp_Require_per_Commitment;
                    case SQLColumns.Work_Comp_Ins_Cmpany:                 return Work_Comp_Ins_Cmpany;
                    case SQLColumns.Work_Comp_Policy_Num:                 return Work_Comp_Policy_Num;
                    case SQLColumns.Work_Comp_Ins_Received_Dt:            return Work_Comp_Ins_Received_Dt;
                    case SQLColumns.Work_Comp_Ins_Override:               return Work_Comp_Ins_Override;
                    case SQLColumns.Work_Comp_Effect_Dt:                  return Work_Comp_Effect_Dt;
                    case SQLColumns.Work_Comp_Expir_Dt:                   return Work_Comp_Expir_Dt;
                    case SQLColumns.Work_Comp_Ins_Limit:                  return Work_Comp_Ins_Limit;
                    // The umbrella block mixes the Umbrella_ and Umb_ prefixes across its nine
                    // cases; each prefix belongs to that specific selector, so do not normalise
                    // one without the other.
                    case SQLColumns.Umbrella_Ins_Proof_Req:               return Umbrella_Ins_Proof_Req;
                    case SQLColumns.Umb_Ins_Require_per_Commitment:       return Umb_Ins_Require_per_Commitment;
                    case SQLColumns.Umbrella_Ins_Company:                 return Umbrella_Ins_Company;
                    case SQLColumns.Umb_Ins_Policy_Num:                   return Umb_Ins_Policy_Num;
                    case SQLColumns.Umb_Ins_Received_Dt:                  return Umb_Ins_Received_Dt;
                    case SQLColumns.Umbrella_Ins_Override:                return Umbrella_Ins_Override;
                    case SQLColumns.Umb_Ins_Effective_Dt:                 return Umb_Ins_Effective_Dt;
                    case SQLColumns.Umb_Ins_Expir_Dt:                     return Umb_Ins_Expir_Dt;
                    case SQLColumns.Umbrella_Ins_Limit:                   return Umbrella_Ins_Limit;
                    // The two custom insurance blocks are identical apart from the 1 and 2 in
                    // their names, so GetFromEnum(SQLColumns.Custom_2_Ins_Limit) returns
                    // Custom_2_Ins_Limit and never the custom 1 limit.
                    case SQLColumns.Custom_1_Ins_Proof_Req:               return Custom_1_Ins_Proof_Req;
                    case SQLColumns.Custom_1_Ins_Require_per_Commitment:  return Custom_1_Ins_Require_per_Commitment;
                    case SQLColumns.Custom_1_Ins_Company:                 return Custom_1_Ins_Company;
                    case SQLColumns.Custom_1_Ins_Policy_Num:              return Custom_1_Ins_Policy_Num;
                    case SQLColumns.Custom_1_Ins_Received_Dt:             return Custom_1_Ins_Received_Dt;
                    case SQLColumns.Custom_1_Ins_Override:                return Custom_1_Ins_Override;
                    case SQLColumns.Custom_1_Ins_Effective_Dt:            return Custom_1_Ins_Effective_Dt;
                    case SQLColumns.Custom_1_Ins_Expiration_Dt:           return Custom_1_Ins_Expiration_Dt;
                    case SQLColumns.Custom_1_Ins_Limit:                   return Custom_1_Ins_Limit;
                    // Any new custom insurance field should be added to both custom blocks so each
                    // returns a column for every one of the nine suffixes.
                    case SQLColumns.Custom_2_Ins_Proof_Req:               return Custom_2_Ins_Proof_Req;
                    case SQLColumns.Custom_2_Ins_Require_per_Commitment:  return Custom_2_Ins_Require_per_Commitment;
                    case SQLColumns.Custom_2_Ins_Company:                 return Custom_2_Ins_Company;
                    case SQLColumns.Custom_2_Ins_Policy_Num:              return Custom_2_Ins_Policy_Num;
                    case SQLColumns.Custom_2_Ins_Received_Dt:             return Custom_2_Ins_Received_Dt;
                    case SQLColumns.Custom_2_Ins_Override:                return Custom_2_Ins_Override;
                    case SQLColumns.Custom_2_Ins_Effective_Dt:            return Custom_2_Ins_Effective_Dt;
                    case SQLColumns.Custom_2_Ins_Expiration_Dt:           return Custom_2_Ins_Expiration_Dt;
                    case SQLColumns.Custom_2_Ins_Limit:                   return Custom_2_Ins_Limit;
                    // The on-hold and payment-selection selectors return their members directly;
                    // the switch holds no payment logic of its own.
                    case SQLColumns.Onhold_Status:                        return Onhold_Status;
                    case SQLColumns.Included_for_Pmt:                     return Included_for_Pmt;
                    case SQLColumns.Pmt_Amount:                           return Pmt_Amount;
                    case SQLColumns.Pmt_Retainage_to_Pay:                 return Pmt_Retainage_to_Pay;
                    case SQLColumns.Pmt_Discount:                         return Pmt_Discount;
                    case SQLColumns.Pmt_Retainage_to_Hold:                return Pmt_Retainage_to_Hold;
                    case SQLColumns.Pmt_Misc_Deduction:                   return Pmt_Misc_Deduction;
                    // The stamp selectors for operator, date and time are three separate members,
                    // so a caller needing all three must look up each one.
                    case SQLColumns.AB_Company_ID:                        return AB_Company_ID;
                    case SQLColumns.Operator_Stamp:                       return Operator_Stamp;
                    case SQLColumns.Date_Stamp:                           return Date_Stamp;
                    case SQLColumns.Time_Stamp:                           return Time_Stamp;
                    // Row_ID is also present in IndexedSQLColumns, and both methods return the
                    // same Row_ID member for it.
                    case SQLColumns.Row_ID:                               return Row_ID;
                    // Row_Version is a separate selector from _RowVersion near the top of the
                    // switch, and each returns its own member.
                    case SQLColumns.Row_Version:                          return Row_Version;
                    // The notes and file-links selectors close the table; they are mapped like
                    // every other column and have no special handling.
                    case SQLColumns.Vendor_Notes:                         return Vendor_Notes;
                    case SQLColumns.Vendor_File_Links:                    return Vendor_File_Links;
                    // Any selector value that matches none of the listed cases ends here, so
                    // callers get an InvalidOperationException instead of a null Column.
                    default: throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }

            /// <summary>
            /// Returns a indexed SQL column name from an element in the <see cref="IndexedSQLColumns" /> enumerator.
            /// </summary>
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                // Only four selectors have cases, so this method resolves just the names in
                // IndexedSQLColumns. For example, GetFromIndexedEnum(IndexedSQLColumns.Name)
                // returns the same Name member that GetFromEnum(SQLColumns.Name) returns.
                switch (column)
                {
                    // The four cases reuse the members that GetFromEnum returns, so changing what
                    // _Id, Vendor, Name or Row_ID refer to affects both methods at once.
                    case IndexedSQLColumns._Id:    return _Id;
                    case IndexedSQLColumns.Vendor: return Vendor;
                    case IndexedSQLColumns.Name:   return Name;
                    // Row_ID, not Row_Version, is the row selector in this set, and _RowVersion
                    // has no indexed case.
                    case IndexedSQLColumns.Row_ID: return Row_ID;
                    // Any other value, including one that names a column GetFromEnum accepts but
                    // that has no case here, throws InvalidOperationException with a message
                    // distinct from the one GetFromEnum uses.
                    default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
    }
}
