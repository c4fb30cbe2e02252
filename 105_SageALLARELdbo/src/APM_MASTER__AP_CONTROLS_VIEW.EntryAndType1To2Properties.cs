/*
 * Holds AP control settings as typed properties, each a validated underscore-named property paired
 * with a PascalCase alias. Every underscore setter stores its value and then stamps _Modified with
 * the current UTC time, so any accepted assignment marks the record as changed. String setters
 * first reject values over their length limit by throwing ArgumentOutOfRangeException, which
 * leaves both the old value and the old timestamp in place. The underscore properties carry
 * JsonIgnore, so Newtonsoft.Json reads and writes these values through the aliases. The alias
 * setters forward to the underscore ones, so the same checks and stamping also run during
 * deserialization.
 */
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;
using System;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo {
	public partial class APM_MASTER__AP_CONTROLS_VIEW : Sage.SQL.GuidRecord, IPOCOCommon {
		/// <summary>
		/// JsonIgnore keeps this name out of serialized JSON; the value travels under
		/// AccountingDateUsage instead. The getter returns the backing field unchanged, so a value
		/// that was never set reads as null.
		/// </summary>
		[JsonIgnore]
		public System.String Accounting_Date_Usage
		{
			get
			{
				return _Accounting_Date_Usage;
			}
			set
			{
				// Null skips the check and is stored as is, and an empty string passes because its
				// length is 0. Length counts UTF-16 code units, so 25 characters are accepted and
				// 26 throw.
				if (value != null && value.Length > 25)
				{
					// The throw comes before the assignment, so a rejected value changes neither
					// _Accounting_Date_Usage nor _Modified. The exception's parameter name is the
					// property name, and the message carries the full type path.
					throw new System.ArgumentOutOfRangeException("Accounting_Date_Usage", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Accounting_Date_Usage.Length cannot be greater than 25.");
				}

				_Accounting_Date_Usage = value;
				// The stamp follows every accepted set, even one that assigns the value already
				// held, because the setter never compares old and new values. It uses UtcNow, so
				// the stamp is independent of the machine's time zone.
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// With default serializer settings this alias name becomes the JSON key, so renaming it
		/// changes the serialized shape. Writes through it go to Accounting_Date_Usage, so the
		/// 25-character limit and the _Modified stamp apply here too.
		/// </summary>
		public System.String AccountingDateUsage
		{
			get => Accounting_Date_Usage;
			set => Accounting_Date_Usage = value;
		}

		[JsonIgnore]
		public System.String Date_Calc_Base
		{
			get
			{
				return _Date_Calc_Base;
			}
			set
			{
				// Same 25-code-unit limit as Accounting_Date_Usage: null and strings up to 25 are
				// stored, and a 26-character string throws before anything changes.
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Date_Calc_Base", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Date_Calc_Base.Length cannot be greater than 25.");
				}

				_Date_Calc_Base = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Forwards both ways to Date_Calc_Base, so a JSON value longer than 25 characters makes
		/// deserialization throw through the underscore setter.
		/// </summary>
		public System.String DateCalcBase
		{
			get => Date_Calc_Base;
			set => Date_Calc_Base = value;
		}

		/// <summary>
		/// Nullable flag: null is a third state distinct from false, and all three values are
		/// stored without any check.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Pretax_at_invoice_level
		{
			get
			{
				return _Pretax_at_invoice_level;
			}
			set
			{
				_Pretax_at_invoice_level = value;
				// Boolean setters still stamp _Modified, so setting false over false also marks
				// the record as changed.
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// The alias drops the underscores but keeps the original casing, giving the JSON key
		/// Pretaxatinvoicelevel rather than a camel-cased name.
		/// </summary>
		public System.Boolean? Pretaxatinvoicelevel
		{
			get => Pretax_at_invoice_level;
			set => Pretax_at_invoice_level = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Misc_Deduction2_feature
		{
			get
			{
				return _Use_Misc_Deduction2_feature;
			}
			set
			{
				// No validation for this flag; the value is stored and the record is stamped.
				_Use_Misc_Deduction2_feature = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscDeduction2feature
		{
			get => Use_Misc_Deduction2_feature;
			set => Use_Misc_Deduction2_feature = value;
		}

		/// <summary>
		/// Use_Invoice_Code_1 and Use_Invoice_Code_2 are independent nullable flags; neither setter
		/// reads or changes the other.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Invoice_Code_1
		{
			get
			{
				return _Use_Invoice_Code_1;
			}
			set
			{
				_Use_Invoice_Code_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseInvoiceCode1
		{
			get => Use_Invoice_Code_1;
			set => Use_Invoice_Code_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Invoice_Code_2
		{
			get
			{
				return _Use_Invoice_Code_2;
			}
			set
			{
				_Use_Invoice_Code_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseInvoiceCode2
		{
			get => Use_Invoice_Code_2;
			set => Use_Invoice_Code_2 = value;
		}

		/// <summary>
		/// Unlike the 25-character text settings, this one is limited to 11 code units.
		/// </summary>
		[JsonIgnore]
		public System.String Auto_Number_Base_Text
		{
			get
			{
				return _Auto_Number_Base_Text;
			}
			set
			{
				// 11 is the largest accepted length: an 11-character string is stored, while a
				// 12-character string such as "ABCDEFGHIJKL" throws, leaving the previous text and
				// _Modified as they were.
				if (value != null && value.Length > 11)
				{
					throw new System.ArgumentOutOfRangeException("Auto_Number_Base_Text", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Auto_Number_Base_Text.Length cannot be greater than 11.");
				}

				_Auto_Number_Base_Text = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.String AutoNumberBaseText
		{
			get => Auto_Number_Base_Text;
			set => Auto_Number_Base_Text = value;
		}

		/// <summary>
		/// One of the three warning-option strings (commitment amount, commitment units, Estim
		/// amount), each capped at 25 code units and each paired with a decimal tolerance.
		/// </summary>
		[JsonIgnore]
		public System.String Commitment_Amount_Warn_Optn
		{
			get
			{
				return _Commitment_Amount_Warn_Optn;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					// The message hard-codes 25, so it must be kept in step with the comparison
					// above if the limit changes.
					throw new System.ArgumentOutOfRangeException("Commitment_Amount_Warn_Optn", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Commitment_Amount_Warn_Optn.Length cannot be greater than 25.");
				}

				_Commitment_Amount_Warn_Optn = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.String CommitmentAmountWarnOptn
		{
			get => Commitment_Amount_Warn_Optn;
			set => Commitment_Amount_Warn_Optn = value;
		}

		/// <summary>
		/// The tolerance setter applies no range check: zero, negative values and null are all
		/// stored as given.
		/// </summary>
		[JsonIgnore]
		public System.Decimal? Commitment_Amount_Tolerance
		{
			get
			{
				return _Commitment_Amount_Tolerance;
			}
			set
			{
				// Decimal values are stored exactly as passed; nothing here rounds or scales them.
				_Commitment_Amount_Tolerance = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Through this alias the tolerance round-trips as a JSON number, or as null when unset.
		/// </summary>
		public System.Decimal? CommitmentAmountTolerance
		{
			get => Commitment_Amount_Tolerance;
			set => Commitment_Amount_Tolerance = value;
		}

		[JsonIgnore]
		public System.String Commitment_Units_Warn_Optn
		{
			get
			{
				return _Commitment_Units_Warn_Optn;
			}
			set
			{
				// Same 25-code-unit limit and throw-before-assign order as the other warning
				// options.
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Commitment_Units_Warn_Optn", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Commitment_Units_Warn_Optn.Length cannot be greater than 25.");
				}

				_Commitment_Units_Warn_Optn = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.String CommitmentUnitsWarnOptn
		{
			get => Commitment_Units_Warn_Optn;
			set => Commitment_Units_Warn_Optn = value;
		}

		/// <summary>
		/// Paired with Commitment_Units_Warn_Optn, but neither setter checks the other, so a
		/// tolerance can be set with no option and an option with no tolerance.
		/// </summary>
		[JsonIgnore]
		public System.Decimal? Commitment_Units_Tolerance
		{
			get
			{
				return _Commitment_Units_Tolerance;
			}
			set
			{
				_Commitment_Units_Tolerance = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Decimal? CommitmentUnitsTolerance
		{
			get => Commitment_Units_Tolerance;
			set => Commitment_Units_Tolerance = value;
		}

		[JsonIgnore]
		public System.String Estim_Amount_Warn_Optn
		{
			get
			{
				return _Estim_Amount_Warn_Optn;
			}
			set
			{
				// Null passes; 26 or more code units throw ArgumentOutOfRangeException with
				// parameter name Estim_Amount_Warn_Optn.
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("Estim_Amount_Warn_Optn", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.Estim_Amount_Warn_Optn.Length cannot be greater than 25.");
				}

				_Estim_Amount_Warn_Optn = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.String EstimAmountWarnOptn
		{
			get => Estim_Amount_Warn_Optn;
			set => Estim_Amount_Warn_Optn = value;
		}

		/// <summary>
		/// Unchecked nullable decimal, like the two commitment tolerances.
		/// </summary>
		[JsonIgnore]
		public System.Decimal? Estim_Amount_Tolerance
		{
			get
			{
				return _Estim_Amount_Tolerance;
			}
			set
			{
				_Estim_Amount_Tolerance = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Decimal? EstimAmountTolerance
		{
			get => Estim_Amount_Tolerance;
			set => Estim_Amount_Tolerance = value;
		}

		[JsonIgnore]
		public System.String PJ_Submittal_Warning
		{
			get
			{
				return _PJ_Submittal_Warning;
			}
			set
			{
				// Capped at 25 code units like the warning options; a longer value throws before
				// the field or _Modified changes.
				if (value != null && value.Length > 25)
				{
					throw new System.ArgumentOutOfRangeException("PJ_Submittal_Warning", $"Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW.PJ_Submittal_Warning.Length cannot be greater than 25.");
				}

				_PJ_Submittal_Warning = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Forwards to PJ_Submittal_Warning, so JSON input goes through the same length check.
		/// </summary>
		public System.String PJSubmittalWarning
		{
			get => PJ_Submittal_Warning;
			set => PJ_Submittal_Warning = value;
		}

		/// <summary>
		/// Starts the type_1 group of nullable column flags; each one stores its value and stamps
		/// _Modified, with no check or link to any other flag.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Commitment_Col_type_1
		{
			get
			{
				return _Use_Commitment_Col_type_1;
			}
			set
			{
				_Use_Commitment_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// The alias keeps the "Coltype1" suffix without separators, and that exact spelling is the
		/// JSON key.
		/// </summary>
		public System.Boolean? UseCommitmentColtype1
		{
			get => Use_Commitment_Col_type_1;
			set => Use_Commitment_Col_type_1 = value;
		}

		/// <summary>
		/// The "Cols" flags (EQ, JC, BL) are plural in both the underscore name and the alias, so
		/// their JSON keys differ from the singular "Col" flags.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_EQ_Info_Cols_type_1
		{
			get
			{
				return _Use_EQ_Info_Cols_type_1;
			}
			set
			{
				_Use_EQ_Info_Cols_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseEQInfoColstype1
		{
			get => Use_EQ_Info_Cols_type_1;
			set => Use_EQ_Info_Cols_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_JC_Info_Cols_type_1
		{
			get
			{
				return _Use_JC_Info_Cols_type_1;
			}
			set
			{
				_Use_JC_Info_Cols_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseJCInfoColstype1
		{
			get => Use_JC_Info_Cols_type_1;
			set => Use_JC_Info_Cols_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_BL_Info_Cols_type_1
		{
			get
			{
				return _Use_BL_Info_Cols_type_1;
			}
			set
			{
				_Use_BL_Info_Cols_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseBLInfoColstype1
		{
			get => Use_BL_Info_Cols_type_1;
			set => Use_BL_Info_Cols_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_PM_Chgbck_Col_type_1
		{
			get
			{
				return _Use_PM_Chgbck_Col_type_1;
			}
			set
			{
				_Use_PM_Chgbck_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UsePMChgbckColtype1
		{
			get => Use_PM_Chgbck_Col_type_1;
			set => Use_PM_Chgbck_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_GL_Prefix_Col_type_1
		{
			get
			{
				return _Use_GL_Prefix_Col_type_1;
			}
			set
			{
				// Like every flag in this group, setting null is allowed and clears the stored
				// choice.
				_Use_GL_Prefix_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseGLPrefixColtype1
		{
			get => Use_GL_Prefix_Col_type_1;
			set => Use_GL_Prefix_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Payable_Col_type_1
		{
			get
			{
				return _Use_Payable_Col_type_1;
			}
			set
			{
				_Use_Payable_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UsePayableColtype1
		{
			get => Use_Payable_Col_type_1;
			set => Use_Payable_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Units_Col_type_1
		{
			get
			{
				return _Use_Units_Col_type_1;
			}
			set
			{
				_Use_Units_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseUnitsColtype1
		{
			get => Use_Units_Col_type_1;
			set => Use_Units_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Pretax_Col_type_1
		{
			get
			{
				return _Use_Pretax_Col_type_1;
			}
			set
			{
				_Use_Pretax_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UsePretaxColtype1
		{
			get => Use_Pretax_Col_type_1;
			set => Use_Pretax_Col_type_1 = value;
		}

		/// <summary>
		/// Retainage and misc-deduction flags for type_1 are set separately from the type_2 flags
		/// of the same names.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Retainage_Col_type_1
		{
			get
			{
				return _Use_Retainage_Col_type_1;
			}
			set
			{
				_Use_Retainage_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseRetainageColtype1
		{
			get => Use_Retainage_Col_type_1;
			set => Use_Retainage_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Misc_Deduction_Col_type_1
		{
			get
			{
				return _Use_Misc_Deduction_Col_type_1;
			}
			set
			{
				_Use_Misc_Deduction_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscDeductionColtype1
		{
			get => Use_Misc_Deduction_Col_type_1;
			set => Use_Misc_Deduction_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Dist_Code_Col_type_1
		{
			get
			{
				return _Use_Dist_Code_Col_type_1;
			}
			set
			{
				_Use_Dist_Code_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDistCodeColtype1
		{
			get => Use_Dist_Code_Col_type_1;
			set => Use_Dist_Code_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Draw_Col_type_1
		{
			get
			{
				return _Use_Draw_Col_type_1;
			}
			set
			{
				_Use_Draw_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDrawColtype1
		{
			get => Use_Draw_Col_type_1;
			set => Use_Draw_Col_type_1 = value;
		}

		/// <summary>
		/// Misc entry 1 and misc entry 2 have separate flags per type, so turning one on does not
		/// affect the other.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Misc_Entry_1_Col_type_1
		{
			get
			{
				return _Use_Misc_Entry_1_Col_type_1;
			}
			set
			{
				_Use_Misc_Entry_1_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscEntry1Coltype1
		{
			get => Use_Misc_Entry_1_Col_type_1;
			set => Use_Misc_Entry_1_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Misc_Entry_2_Col_type_1
		{
			get
			{
				return _Use_Misc_Entry_2_Col_type_1;
			}
			set
			{
				_Use_Misc_Entry_2_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscEntry2Coltype1
		{
			get => Use_Misc_Entry_2_Col_type_1;
			set => Use_Misc_Entry_2_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Meter_Col_type_1
		{
			get
			{
				return _Use_Meter_Col_type_1;
			}
			set
			{
				_Use_Meter_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMeterColtype1
		{
			get => Use_Meter_Col_type_1;
			set => Use_Meter_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Desc_Col_type_1
		{
			get
			{
				return _Use_Desc_Col_type_1;
			}
			set
			{
				_Use_Desc_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDescColtype1
		{
			get => Use_Desc_Col_type_1;
			set => Use_Desc_Col_type_1 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Authorization_Col_type_1
		{
			get
			{
				return _Use_Authorization_Col_type_1;
			}
			set
			{
				_Use_Authorization_Col_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseAuthorizationColtype1
		{
			get => Use_Authorization_Col_type_1;
			set => Use_Authorization_Col_type_1 = value;
		}

		/// <summary>
		/// Last member of the type_1 group; it is named "_type_1" without "Col", and its alias
		/// follows that spelling.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Default_Payment_Type_type_1
		{
			get
			{
				return _Use_Default_Payment_Type_type_1;
			}
			set
			{
				_Use_Default_Payment_Type_type_1 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Serialized as UseDefaultPaymentTypetype1; the duplicated "Type" comes straight from the
		/// underscore name.
		/// </summary>
		public System.Boolean? UseDefaultPaymentTypetype1
		{
			get => Use_Default_Payment_Type_type_1;
			set => Use_Default_Payment_Type_type_1 = value;
		}

		/// <summary>
		/// Starts the type_2 group, which mirrors type_1 member for member but keeps its own
		/// backing fields, so type_1 and type_2 values never overwrite each other.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Commitment_Col_type_2
		{
			get
			{
				return _Use_Commitment_Col_type_2;
			}
			set
			{
				_Use_Commitment_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Aliases in this group end in "type2", so each type_2 flag gets a JSON key distinct from
		/// its type_1 counterpart.
		/// </summary>
		public System.Boolean? UseCommitmentColtype2
		{
			get => Use_Commitment_Col_type_2;
			set => Use_Commitment_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_EQ_Info_Cols_type_2
		{
			get
			{
				return _Use_EQ_Info_Cols_type_2;
			}
			set
			{
				_Use_EQ_Info_Cols_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseEQInfoColstype2
		{
			get => Use_EQ_Info_Cols_type_2;
			set => Use_EQ_Info_Cols_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_JC_Info_Cols_type_2
		{
			get
			{
				return _Use_JC_Info_Cols_type_2;
			}
			set
			{
				_Use_JC_Info_Cols_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseJCInfoColstype2
		{
			get => Use_JC_Info_Cols_type_2;
			set => Use_JC_Info_Cols_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_BL_Info_Cols_type_2
		{
			get
			{
				return _Use_BL_Info_Cols_type_2;
			}
			set
			{
				_Use_BL_Info_Cols_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseBLInfoColstype2
		{
			get => Use_BL_Info_Cols_type_2;
			set => Use_BL_Info_Cols_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_PM_Chgbck_Col_type_2
		{
			get
			{
				return _Use_PM_Chgbck_Col_type_2;
			}
			set
			{
				_Use_PM_Chgbck_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UsePMChgbckColtype2
		{
			get => Use_PM_Chgbck_Col_type_2;
			set => Use_PM_Chgbck_Col_type_2 = value;
		}

		/// <summary>
		/// Stored unchecked and stamped like every other flag; null, true and false are all
		/// accepted.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_GL_Prefix_Col_type_2
		{
			get
			{
				return _Use_GL_Prefix_Col_type_2;
			}
			set
			{
				_Use_GL_Prefix_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseGLPrefixColtype2
		{
			get => Use_GL_Prefix_Col_type_2;
			set => Use_GL_Prefix_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Payable_Col_type_2
		{
			get
			{
				return _Use_Payable_Col_type_2;
			}
			set
			{
				_Use_Payable_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UsePayableColtype2
		{
			get => Use_Payable_Col_type_2;
			set => Use_Payable_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Units_Col_type_2
		{
			get
			{
				return _Use_Units_Col_type_2;
			}
			set
			{
				_Use_Units_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseUnitsColtype2
		{
			get => Use_Units_Col_type_2;
			set => Use_Units_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Pretax_Col_type_2
		{
			get
			{
				return _Use_Pretax_Col_type_2;
			}
			set
			{
				_Use_Pretax_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UsePretaxColtype2
		{
			get => Use_Pretax_Col_type_2;
			set => Use_Pretax_Col_type_2 = value;
		}

		/// <summary>
		/// Independent of Use_Retainage_Col_type_1; keeping the two consistent is left to callers.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Retainage_Col_type_2
		{
			get
			{
				return _Use_Retainage_Col_type_2;
			}
			set
			{
				_Use_Retainage_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseRetainageColtype2
		{
			get => Use_Retainage_Col_type_2;
			set => Use_Retainage_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Misc_Deduction_Col_type_2
		{
			get
			{
				return _Use_Misc_Deduction_Col_type_2;
			}
			set
			{
				_Use_Misc_Deduction_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscDeductionColtype2
		{
			get => Use_Misc_Deduction_Col_type_2;
			set => Use_Misc_Deduction_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Dist_Code_Col_type_2
		{
			get
			{
				return _Use_Dist_Code_Col_type_2;
			}
			set
			{
				_Use_Dist_Code_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDistCodeColtype2
		{
			get => Use_Dist_Code_Col_type_2;
			set => Use_Dist_Code_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Draw_Col_type_2
		{
			get
			{
				return _Use_Draw_Col_type_2;
			}
			set
			{
				_Use_Draw_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDrawColtype2
		{
			get => Use_Draw_Col_type_2;
			set => Use_Draw_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Misc_Entry_1_Col_type_2
		{
			get
			{
				return _Use_Misc_Entry_1_Col_type_2;
			}
			set
			{
				_Use_Misc_Entry_1_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscEntry1Coltype2
		{
			get => Use_Misc_Entry_1_Col_type_2;
			set => Use_Misc_Entry_1_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Misc_Entry_2_Col_type_2
		{
			get
			{
				return _Use_Misc_Entry_2_Col_type_2;
			}
			set
			{
				_Use_Misc_Entry_2_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMiscEntry2Coltype2
		{
			get => Use_Misc_Entry_2_Col_type_2;
			set => Use_Misc_Entry_2_Col_type_2 = value;
		}

		/// <summary>
		/// Meter, description and authorization flags for type_2 each have their own field and
		/// stamp the record when set.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Meter_Col_type_2
		{
			get
			{
				return _Use_Meter_Col_type_2;
			}
			set
			{
				_Use_Meter_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseMeterColtype2
		{
			get => Use_Meter_Col_type_2;
			set => Use_Meter_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Desc_Col_type_2
		{
			get
			{
				return _Use_Desc_Col_type_2;
			}
			set
			{
				_Use_Desc_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDescColtype2
		{
			get => Use_Desc_Col_type_2;
			set => Use_Desc_Col_type_2 = value;
		}

		[JsonIgnore]
		public System.Boolean? Use_Authorization_Col_type_2
		{
			get
			{
				return _Use_Authorization_Col_type_2;
			}
			set
			{
				_Use_Authorization_Col_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseAuthorizationColtype2
		{
			get => Use_Authorization_Col_type_2;
			set => Use_Authorization_Col_type_2 = value;
		}

		/// <summary>
		/// Ends the type_2 group with the same "_type_2" spelling, without "Col", as the type_1
		/// member.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Default_Payment_Type_type_2
		{
			get
			{
				return _Use_Default_Payment_Type_type_2;
			}
			set
			{
				_Use_Default_Payment_Type_type_2 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public System.Boolean? UseDefaultPaymentTypetype2
		{
			get => Use_Default_Payment_Type_type_2;
			set => Use_Default_Payment_Type_type_2 = value;
		}

		/// <summary>
		/// A type_3 flag following the same pattern: the value is stored, _Modified is stamped, and
		/// there is no validation.
		/// </summary>
		[JsonIgnore]
		public System.Boolean? Use_Commitment_Col_type_3
		{
			get
			{
				return _Use_Commitment_Col_type_3;
			}
			set
			{
				_Use_Commitment_Col_type_3 = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Forwards to Use_Commitment_Col_type_3, so JSON reads and writes this flag under the key
		/// UseCommitmentColtype3.
		/// </summary>
		public System.Boolean? UseCommitmentColtype3
		{
			get => Use_Commitment_Col_type_3;
			set => Use_Commitment_Col_type_3 = value;
		}
	}
}
