namespace Sage.ALLAREL.dbo
{
   using System;
   using System.Data;

   using Sage.SQL;

   using Sage.PersistentStorage.Interfaces;

   using Newtonsoft.Json;
   
   public partial class APM_MASTER__AP_CONTROLS_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
   {
      #region Methods

      /// <summary>
      /// Reads a data row to an object.
      /// </summary>
      /// <param name="reader">database query reader</param>
      /// <param name="item">item to read to, must not be null</param>
      /// <param name="columnIndex">current column index</param>
      public static void Read(Reader reader, APM_MASTER__AP_CONTROLS_VIEW item, ref int columnIndex)
      {
         // Columns are consumed strictly by position, starting at the caller's columnIndex: Id
         // first, then RowVersion, then 236 nullable columns in the fixed order below, 238 in all.
         // The query that produced the row must select the columns in exactly this order.
         // Inserting, removing or reordering a read here without the same change to the query
         // shifts every later field onto the wrong column. Because columnIndex is passed by ref,
         // on return it points just past the last column read. With a start of 0 it comes back as
         // 238, and a further read from the same row would begin there. A null item fails at this
         // first assignment, so nothing is enrolled.
         item._Id = reader.GetGuid(columnIndex++);
         // Id and RowVersion are read without an IsDBNull check, unlike every column after them,
         // so they are expected never to be NULL. RowVersion is read with a fixed length of 8.
         // Both are written to the underscored members directly rather than through the nullable
         // properties used for the rest.
         item._RowVersion = reader.GetByteArray(columnIndex++, 8);
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Every nullable column below follows the same shape. IsDBNull is tested before the
            // typed getter, so a NULL is never handed to it. The else branch writes null
            // explicitly, so an item that is read into more than once does not keep a value from
            // an earlier row. This column sits at offset 2 from the starting columnIndex and is
            // one of only three DateTime reads, with Year_Ending_Date_1099 at offset 3 and
            // Last_Electronic_Pmt_Date at offset 200.
            item.Year_Ending_Date = reader.GetDateTime(columnIndex);
         } else
         {
            item.Year_Ending_Date = null;
         }
         // The increment sits after the if/else rather than inside either branch, so the index
         // moves by exactly one whether the value was NULL or not. Leaving it out of one block
         // would make every following field read the column meant for the field before it.
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Year_Ending_Date_1099 = reader.GetDateTime(columnIndex);
         } else
         {
            item.Year_Ending_Date_1099 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The two invoice selection orders take offsets 4 and 5 and Check_Printing_Order takes
            // 6, all read as text.
            item.Invoice_Selection_Order_1 = reader.GetString(columnIndex);
         } else
         {
            item.Invoice_Selection_Order_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Invoice_Selection_Order_2 = reader.GetString(columnIndex);
         } else
         {
            item.Invoice_Selection_Order_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Check_Printing_Order = reader.GetString(columnIndex);
         } else
         {
            item.Check_Printing_Order = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The three reporting orders follow at offsets 7, 8 and 9, in numeric order.
            item.Reporting_Order_1 = reader.GetString(columnIndex);
         } else
         {
            item.Reporting_Order_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Reporting_Order_2 = reader.GetString(columnIndex);
         } else
         {
            item.Reporting_Order_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Reporting_Order_3 = reader.GetString(columnIndex);
         } else
         {
            item.Reporting_Order_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // This column is read with GetString, while the flag after it uses GetBoolean. The
            // getter must match the column's stored type, so this one stays text, at offset 10.
            item.Use_Pending_System = reader.GetString(columnIndex);
         } else
         {
            item.Use_Pending_System = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Booleans are read into nullable members, so each flag has three states: true, false
            // and null for a NULL column. Offset 11.
            item.Use_Approval_System = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Approval_System = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Offset 12, read as a boolean.
            item.s_By_GL_Entity_1099 = reader.GetBoolean(columnIndex);
         } else
         {
            item.s_By_GL_Entity_1099 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Prefix_Totals_OK_1099 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Prefix_Totals_OK_1099 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Include_Hist_in_Verify = reader.GetBoolean(columnIndex);
         } else
         {
            item.Include_Hist_in_Verify = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Bank account assignment and the default bank account are text at offsets 14 and 15.
            item.Bank_Acct_Assign_Method = reader.GetString(columnIndex);
         } else
         {
            item.Bank_Acct_Assign_Method = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Default_Bank_Acct = reader.GetString(columnIndex);
         } else
         {
            item.Default_Bank_Acct = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Discount_Usage = reader.GetString(columnIndex);
         } else
         {
            item.Discount_Usage = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Misc_Deduction_Level = reader.GetString(columnIndex);
         } else
         {
            item.Misc_Deduction_Level = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The two misc deduction flags at offsets 17 and 18 sit between the text columns
            // Misc_Deduction_Level at 16 and MD_GL_Opt at 19.
            item.Include_Misc_Deduction_on_1099 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Include_Misc_Deduction_on_1099 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Round_Misc_Deduction_to_Dollar = reader.GetBoolean(columnIndex);
         } else
         {
            item.Round_Misc_Deduction_to_Dollar = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.MD_GL_Opt = reader.GetString(columnIndex);
         } else
         {
            item.MD_GL_Opt = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Tax and date usage settings run from offset 20 to offset 26, all text: Tax_Usage,
            // Tax_Entry_Method, Default_Tax_Group, the three date usages and Date_Calc_Base.
            item.Tax_Usage = reader.GetString(columnIndex);
         } else
         {
            item.Tax_Usage = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Tax_Entry_Method = reader.GetString(columnIndex);
         } else
         {
            item.Tax_Entry_Method = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Default_Tax_Group = reader.GetString(columnIndex);
         } else
         {
            item.Default_Tax_Group = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Date_Received_Usage = reader.GetString(columnIndex);
         } else
         {
            item.Date_Received_Usage = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Payment_Date_Usage = reader.GetString(columnIndex);
         } else
         {
            item.Payment_Date_Usage = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Accounting_Date_Usage = reader.GetString(columnIndex);
         } else
         {
            item.Accounting_Date_Usage = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Date_Calc_Base = reader.GetString(columnIndex);
         } else
         {
            item.Date_Calc_Base = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Offsets 27 to 30 are four flags, followed by the text column Auto_Number_Base_Text
            // at offset 31.
            item.Pretax_at_invoice_level = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pretax_at_invoice_level = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Deduction2_feature = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Deduction2_feature = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Invoice_Code_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Invoice_Code_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Invoice_Code_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Invoice_Code_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Auto_Number_Base_Text = reader.GetString(columnIndex);
         } else
         {
            item.Auto_Number_Base_Text = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Three option and tolerance pairs follow, each an option as text and then a tolerance
            // as decimal. Commitment amount takes offsets 32 and 33, commitment units 34 and 35,
            // and Estim amount 36 and 37. A NULL tolerance stays null and is not turned into zero.
            item.Commitment_Amount_Warn_Optn = reader.GetString(columnIndex);
         } else
         {
            item.Commitment_Amount_Warn_Optn = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Commitment_Amount_Tolerance = reader.GetDecimal(columnIndex);
         } else
         {
            item.Commitment_Amount_Tolerance = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Commitment_Units_Warn_Optn = reader.GetString(columnIndex);
         } else
         {
            item.Commitment_Units_Warn_Optn = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Commitment_Units_Tolerance = reader.GetDecimal(columnIndex);
         } else
         {
            item.Commitment_Units_Tolerance = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Estim_Amount_Warn_Optn = reader.GetString(columnIndex);
         } else
         {
            item.Estim_Amount_Warn_Optn = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Estim_Amount_Tolerance = reader.GetDecimal(columnIndex);
         } else
         {
            item.Estim_Amount_Tolerance = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Offset 38, text, the last column before the flag groups.
            item.PJ_Submittal_Warning = reader.GetString(columnIndex);
         } else
         {
            item.PJ_Submittal_Warning = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Five groups of 19 boolean flags start here, type_1 through type_5. Each group lists
            // the same members in the same order, from Commitment to Default_Payment_Type. Group n
            // starts at offset 39 + 19 × (n − 1), which gives 39, 58, 77, 96 and 115, and the last
            // flag of type_5 sits at 133. A flag added to one group only, or placed in a different
            // position in one group, shifts every later group and every column after offset 133.
            item.Use_Commitment_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Commitment_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_EQ_Info_Cols_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_EQ_Info_Cols_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_JC_Info_Cols_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_JC_Info_Cols_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_BL_Info_Cols_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_BL_Info_Cols_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_PM_Chgbck_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_PM_Chgbck_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_GL_Prefix_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_GL_Prefix_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Payable_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Payable_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Units_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Units_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Pretax_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Pretax_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Retainage_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Retainage_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Deduction_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Deduction_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Dist_Code_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Dist_Code_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Draw_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Draw_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_1_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_1_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_2_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_2_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Meter_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Meter_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Desc_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Desc_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Authorization_Col_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Authorization_Col_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Default_Payment_Type_type_1 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Default_Payment_Type_type_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The type_2 group starts at offset 58, 19 columns after type_1, and matches type_1
            // member for member.
            item.Use_Commitment_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Commitment_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_EQ_Info_Cols_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_EQ_Info_Cols_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_JC_Info_Cols_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_JC_Info_Cols_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_BL_Info_Cols_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_BL_Info_Cols_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_PM_Chgbck_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_PM_Chgbck_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_GL_Prefix_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_GL_Prefix_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Payable_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Payable_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Units_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Units_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Pretax_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Pretax_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Retainage_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Retainage_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Deduction_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Deduction_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Dist_Code_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Dist_Code_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Draw_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Draw_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_1_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_1_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_2_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_2_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Meter_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Meter_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Desc_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Desc_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Authorization_Col_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Authorization_Col_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Default_Payment_Type_type_2 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Default_Payment_Type_type_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The type_3 group starts at offset 77, with the same 19 members in the same order.
            item.Use_Commitment_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Commitment_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_EQ_Info_Cols_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_EQ_Info_Cols_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_JC_Info_Cols_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_JC_Info_Cols_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_BL_Info_Cols_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_BL_Info_Cols_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_PM_Chgbck_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_PM_Chgbck_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_GL_Prefix_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_GL_Prefix_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Payable_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Payable_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Units_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Units_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Pretax_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Pretax_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Retainage_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Retainage_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Deduction_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Deduction_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Dist_Code_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Dist_Code_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Draw_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Draw_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_1_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_1_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_2_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_2_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Meter_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Meter_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Desc_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Desc_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Authorization_Col_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Authorization_Col_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Default_Payment_Type_type_3 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Default_Payment_Type_type_3 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The type_4 group starts at offset 96, with the same 19 members in the same order.
            item.Use_Commitment_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Commitment_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_EQ_Info_Cols_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_EQ_Info_Cols_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_JC_Info_Cols_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_JC_Info_Cols_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_BL_Info_Cols_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_BL_Info_Cols_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_PM_Chgbck_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_PM_Chgbck_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_GL_Prefix_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_GL_Prefix_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Payable_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Payable_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Units_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Units_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Pretax_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Pretax_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Retainage_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Retainage_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Deduction_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Deduction_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Dist_Code_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Dist_Code_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Draw_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Draw_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_1_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_1_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_2_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_2_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Meter_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Meter_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Desc_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Desc_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Authorization_Col_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Authorization_Col_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Default_Payment_Type_type_4 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Default_Payment_Type_type_4 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The type_5 group starts at offset 115. Its last flag,
            // Use_Default_Payment_Type_type_5, lands at offset 133.
            item.Use_Commitment_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Commitment_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_EQ_Info_Cols_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_EQ_Info_Cols_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_JC_Info_Cols_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_JC_Info_Cols_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_BL_Info_Cols_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_BL_Info_Cols_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_PM_Chgbck_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_PM_Chgbck_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_GL_Prefix_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_GL_Prefix_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Payable_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Payable_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Units_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Units_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Pretax_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Pretax_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Retainage_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Retainage_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Deduction_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Deduction_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Dist_Code_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Dist_Code_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Draw_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Draw_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_1_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_1_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Misc_Entry_2_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Misc_Entry_2_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Meter_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Meter_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Desc_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Desc_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Authorization_Col_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Authorization_Col_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Use_Default_Payment_Type_type_5 = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Default_Payment_Type_type_5 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // After the flag groups, reading resumes at offset 134 with the two Default_Misc_Entry
            // text columns at 134 and 135.
            item.Default_Misc_Entry_1 = reader.GetString(columnIndex);
         } else
         {
            item.Default_Misc_Entry_1 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Default_Misc_Entry_2 = reader.GetString(columnIndex);
         } else
         {
            item.Default_Misc_Entry_2 = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Check printing flags occupy offsets 136 to 142, from Print_Check_Register to
            // Update_Last_Quick_Check.
            item.Print_Check_Register = reader.GetBoolean(columnIndex);
         } else
         {
            item.Print_Check_Register = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Print_Invoices_on_Regstr = reader.GetBoolean(columnIndex);
         } else
         {
            item.Print_Invoices_on_Regstr = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Print_Stub_Carbons = reader.GetBoolean(columnIndex);
         } else
         {
            item.Print_Stub_Carbons = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Using_Laser_Forms = reader.GetBoolean(columnIndex);
         } else
         {
            item.Using_Laser_Forms = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Using_MICR_Encoding = reader.GetBoolean(columnIndex);
         } else
         {
            item.Using_MICR_Encoding = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Update_last_Check = reader.GetBoolean(columnIndex);
         } else
         {
            item.Update_last_Check = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Update_Last_Quick_Check = reader.GetBoolean(columnIndex);
         } else
         {
            item.Update_Last_Quick_Check = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // ManualQuick_Checks_Journal is read as text at offset 143. Invoice_Journal and
            // Check_Journal further down are read as bytes, so the three journal columns need
            // different getters.
            item.ManualQuick_Checks_Journal = reader.GetString(columnIndex);
         } else
         {
            item.ManualQuick_Checks_Journal = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Use_Trust_Accounting at offset 144 is a flag. Summarized_Desc and Lien_Waiver_Accum
            // at 145 and 146 are text.
            item.Use_Trust_Accounting = reader.GetBoolean(columnIndex);
         } else
         {
            item.Use_Trust_Accounting = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Summarized_Desc = reader.GetString(columnIndex);
         } else
         {
            item.Summarized_Desc = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Lien_Waiver_Accum = reader.GetString(columnIndex);
         } else
         {
            item.Lien_Waiver_Accum = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Ten account columns follow at offsets 147 to 156, all text, ending with the two
            // intercompany accounts.
            item.AP_Payable_Account = reader.GetString(columnIndex);
         } else
         {
            item.AP_Payable_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Credit_Card_Payable_Account = reader.GetString(columnIndex);
         } else
         {
            item.Credit_Card_Payable_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Commitment_Payable_Acct = reader.GetString(columnIndex);
         } else
         {
            item.Commitment_Payable_Acct = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.PO_Payable_Account = reader.GetString(columnIndex);
         } else
         {
            item.PO_Payable_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Retainage_Payable_Account = reader.GetString(columnIndex);
         } else
         {
            item.Retainage_Payable_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Discount_Account = reader.GetString(columnIndex);
         } else
         {
            item.Discount_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Misc_Deduction_Account = reader.GetString(columnIndex);
         } else
         {
            item.Misc_Deduction_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Misc_Deduction2_account = reader.GetString(columnIndex);
         } else
         {
            item.Misc_Deduction2_account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Intercompany_Payable = reader.GetString(columnIndex);
         } else
         {
            item.Intercompany_Payable = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Intercompany_Receivable = reader.GetString(columnIndex);
         } else
         {
            item.Intercompany_Receivable = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // GetByte means the stored value fits 0 to 255, and the column type has to match that
            // getter. Invoice_Journal is at offset 157 and Check_Journal at 158.
            item.Invoice_Journal = reader.GetByte(columnIndex);
         } else
         {
            item.Invoice_Journal = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Check_Journal = reader.GetByte(columnIndex);
         } else
         {
            item.Check_Journal = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The reference and description contents columns are text at offsets 159 to 161.
            item.Reference_1_Contents = reader.GetString(columnIndex);
         } else
         {
            item.Reference_1_Contents = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Reference_2_Contents = reader.GetString(columnIndex);
         } else
         {
            item.Reference_2_Contents = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Description_Contents = reader.GetString(columnIndex);
         } else
         {
            item.Description_Contents = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The payment selection display block has 15 columns at offsets 162 to 176: Level and
            // Items as text, then 13 flags from Detail to Draw. The App_Inv block that follows has
            // the same 15 members in the same order, at offsets 177 to 191.
            item.Pmt_Sel_Disp_Level = reader.GetString(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Level = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Items = reader.GetString(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Items = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Detail = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Detail = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Dist_Code = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Dist_Code = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Account = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Equipment = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Equipment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_EQ_Cost_Code = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_EQ_Cost_Code = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Chargeback = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Chargeback = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Commitment = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Commitment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Job = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Job = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Extra = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Extra = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Cost_Code = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Cost_Code = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Category = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Category = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Standard_Item = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Standard_Item = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Pmt_Sel_Disp_Draw = reader.GetBoolean(columnIndex);
         } else
         {
            item.Pmt_Sel_Disp_Draw = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The App_Inv block mirrors the Pmt_Sel block above member for member, starting at
            // offset 177, 15 columns after Pmt_Sel_Disp_Level.
            item.App_Inv_Disp_Level = reader.GetString(columnIndex);
         } else
         {
            item.App_Inv_Disp_Level = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Items = reader.GetString(columnIndex);
         } else
         {
            item.App_Inv_Disp_Items = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Detail = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Detail = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Dist_Code = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Dist_Code = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Account = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Account = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Equipment = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Equipment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_EQ_Cost_Code = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_EQ_Cost_Code = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Chargeback = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Chargeback = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Commitment = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Commitment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Job = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Job = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Extra = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Extra = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Cost_Code = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Cost_Code = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Category = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Category = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Standard_Item = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Standard_Item = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.App_Inv_Disp_Draw = reader.GetBoolean(columnIndex);
         } else
         {
            item.App_Inv_Disp_Draw = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // This column is read as a byte, not as a DateTime, at offset 192. The chargeback
            // settings run to offset 197 and mix getters: Int32 at 193, bytes at 194, 195 and 197,
            // and a boolean at 196.
            item.Default_Chargeback_Date = reader.GetByte(columnIndex);
         } else
         {
            item.Default_Chargeback_Date = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // This is the only Int32 read. Its neighbours use GetByte, so each getter here has to
            // track its own column's type.
            item.Chrgbk_Sttngs_Inv_Date_d = reader.GetInt32(columnIndex);
         } else
         {
            item.Chrgbk_Sttngs_Inv_Date_d = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Accnt_Date_on_Charges = reader.GetByte(columnIndex);
         } else
         {
            item.Accnt_Date_on_Charges = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Markup_Display_Options = reader.GetByte(columnIndex);
         } else
         {
            item.Markup_Display_Options = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Calc_Mrkup_on_Taxed_Amt = reader.GetBoolean(columnIndex);
         } else
         {
            item.Calc_Mrkup_on_Taxed_Amt = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Chrgbk_Sttngs_day_of_mnth = reader.GetByte(columnIndex);
         } else
         {
            item.Chrgbk_Sttngs_day_of_mnth = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The electronic payment settings start at offset 198 with a DateTime, followed by
            // Last_Electronic_Pmt_Mod as text at 199.
            item.Last_Electronic_Pmt_Date = reader.GetDateTime(columnIndex);
         } else
         {
            item.Last_Electronic_Pmt_Date = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Last_Electronic_Pmt_Mod = reader.GetString(columnIndex);
         } else
         {
            item.Last_Electronic_Pmt_Mod = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Destination_Name = reader.GetString(columnIndex);
         } else
         {
            item.Destination_Name = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The routing number is read with GetInt64 and held as a number, so any text
            // formatting of the source value, such as a fixed width, is not part of it. Offset
            // 201. Origin_Routing_Num at 204 is read the same way.
            item.Destination_Routing_Num = reader.GetInt64(columnIndex);
         } else
         {
            item.Destination_Routing_Num = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Origin_Type = reader.GetString(columnIndex);
         } else
         {
            item.Origin_Type = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Origin_Name = reader.GetString(columnIndex);
         } else
         {
            item.Origin_Name = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Origin_Routing_Num = reader.GetInt64(columnIndex);
         } else
         {
            item.Origin_Routing_Num = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Offsets 205 to 211 hold the remaining electronic payment settings: flags for the
            // unbalanced file and for net, credit and debit, and text for the transfer type,
            // transaction type and Bank_Assigned_ID.
            item.Generate_Unbalanced_File = reader.GetBoolean(columnIndex);
         } else
         {
            item.Generate_Unbalanced_File = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Elec_Pmt_Transfer_Type = reader.GetString(columnIndex);
         } else
         {
            item.Elec_Pmt_Transfer_Type = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Electronic_Payment_Net = reader.GetBoolean(columnIndex);
         } else
         {
            item.Electronic_Payment_Net = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Electronic_Payment_Credit = reader.GetBoolean(columnIndex);
         } else
         {
            item.Electronic_Payment_Credit = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Electronic_Payment_Debit = reader.GetBoolean(columnIndex);
         } else
         {
            item.Electronic_Payment_Debit = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Electronic_Pmt_Tran_type = reader.GetString(columnIndex);
         } else
         {
            item.Electronic_Pmt_Tran_type = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Bank_Assigned_ID = reader.GetString(columnIndex);
         } else
         {
            item.Bank_Assigned_ID = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // This column is read with GetString, so it is held as text at offset 212. The lien
            // waiver thru-date and amount columns at offsets 215, 216, 218 and 219 are read as
            // text as well.
            item.CR_Compliance_Cutoff_Date = reader.GetString(columnIndex);
         } else
         {
            item.CR_Compliance_Cutoff_Date = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // Override_Vendor_LW at offset 213 is the only flag among the lien waiver settings.
            // The columns from Generate_Cond_LW at 214 through Unconditional_Final_Fmt at 223 are
            // all text.
            item.Override_Vendor_LW = reader.GetBoolean(columnIndex);
         } else
         {
            item.Override_Vendor_LW = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Generate_Cond_LW = reader.GetString(columnIndex);
         } else
         {
            item.Generate_Cond_LW = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Final_Cond_LW_Amount = reader.GetString(columnIndex);
         } else
         {
            item.Final_Cond_LW_Amount = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Conditional_LW_Thru_Date = reader.GetString(columnIndex);
         } else
         {
            item.Conditional_LW_Thru_Date = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Generate_Uncond_LW = reader.GetString(columnIndex);
         } else
         {
            item.Generate_Uncond_LW = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Final_Uncond_LW_Amount = reader.GetString(columnIndex);
         } else
         {
            item.Final_Uncond_LW_Amount = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Uncond_LW_Thru_Date = reader.GetString(columnIndex);
         } else
         {
            item.Uncond_LW_Thru_Date = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Conditional_Partial_Fmt = reader.GetString(columnIndex);
         } else
         {
            item.Conditional_Partial_Fmt = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Conditional_Final_Format = reader.GetString(columnIndex);
         } else
         {
            item.Conditional_Final_Format = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Unconditional_Partial_Fmt = reader.GetString(columnIndex);
         } else
         {
            item.Unconditional_Partial_Fmt = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Unconditional_Final_Fmt = reader.GetString(columnIndex);
         } else
         {
            item.Unconditional_Final_Fmt = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            // The last twelve columns, offsets 224 to 235, are four triples of flags for LW, CR,
            // Ins and Misc. Each triple is ordered as a warning at invoice entry, a warning at
            // select to pay, and an error at payment.
            item.Warn_LW_At_Invoice_Entry = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_LW_At_Invoice_Entry = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_LW_At_Select_to_Pay = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_LW_At_Select_to_Pay = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Error_LW_At_Payment = reader.GetBoolean(columnIndex);
         } else
         {
            item.Error_LW_At_Payment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_CR_At_Invoice_Entry = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_CR_At_Invoice_Entry = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_CR_At_Select_to_Pay = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_CR_At_Select_to_Pay = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Error_CR_At_Payment = reader.GetBoolean(columnIndex);
         } else
         {
            item.Error_CR_At_Payment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_Ins_At_Invoice_Entry = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_Ins_At_Invoice_Entry = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_Ins_At_Select_to_Pay = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_Ins_At_Select_to_Pay = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Error_Ins_At_Payment = reader.GetBoolean(columnIndex);
         } else
         {
            item.Error_Ins_At_Payment = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_Misc_At_Inv_Entry = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_Misc_At_Inv_Entry = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Warn_Misc_At_Sel_to_Pay = reader.GetBoolean(columnIndex);
         } else
         {
            item.Warn_Misc_At_Sel_to_Pay = null;
         }
         columnIndex++;
         ///*Nullable reader*/
         if (!reader.IsDBNull(columnIndex))
         {
            item.Error_Misc_At_Payment = reader.GetBoolean(columnIndex);
         } else
         {
            item.Error_Misc_At_Payment = null;
         }
         // This final increment leaves columnIndex at the starting value plus 236.
         columnIndex++;
         // Enrollment comes last, after every column has been assigned, so the transaction only
         // ever receives a fully populated item. If any getter above throws, this line is not
         // reached. The item is then left partly filled and unenrolled, while the caller's
         // columnIndex has already moved past the columns that were read. Moving this call higher
         // would enroll an item whose later fields still hold their values from before this read.
         reader.Command.Transaction.EnrollRecord(item);
      }
      #endregion
   }
}
