/*
 * Holds one contract item row as an entity whose values all sit in a single private struct. Each
 * public property reads and writes one field of that struct, and each setter then passes its own
 * property name to the inherited OnPropertyChanged. The composite key is rebuilt on demand from
 * Contract and Contract_Item and can be written back through those same two properties. A static
 * dictionary maps property names to display labels, and GetHumanReadableDescription looks a label
 * up by exact name. Nothing in the class computes one value from another: totals, percentages and
 * units are stored exactly as assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Derives from EntityBase keyed by CNActiveContractItemKey; PrimaryKey, DateTimeStamp and
	/// Row_ID are overrides of base members, while every other property is declared only here.
	/// </summary>
	public class CNActiveContractItem : EntityBase<CNActiveContractItemKey>
	{
		#region Instance Data
		
		/// <summary>
		/// Every column value lives in this one struct field. Because it is a field and not a
		/// property, assignments such as _data.Contract = value change the stored struct in place
		/// rather than a temporary copy. Until a setter runs, strings read null, numbers 0, bools
		/// false, nullable dates null and DateTimeStamp reads DateTime.MinValue.
		/// </summary>
		private CNActiveContractItemData _data;
		
		#endregion

		#region Keys

		/// <summary>
		/// The key is not stored separately; it always reflects the current Contract and
		/// Contract_Item values.
		/// </summary>
		public override CNActiveContractItemKey PrimaryKey
		{
			get
			{
				// A fresh key object is built on every read, so changing the returned object's
				// members leaves this entity unchanged; assign a whole key to the setter instead.
				return new CNActiveContractItemKey
				{
					Contract = Contract,
					Contract_Item = Contract_Item,
				};
			}
			// The setter goes through the public Contract and Contract_Item setters, so one
			// assignment makes three OnPropertyChanged calls: Contract, Contract_Item and then
			// PrimaryKey.
			set
			{
				// The value must not be null: reading value.Contract throws NullReferenceException
				// before either part has changed.
				Contract = value.Contract;
				Contract_Item = value.Contract_Item;
				OnPropertyChanged("PrimaryKey");
			}
		}

		#endregion

		#region Field mappings
		
		/// <summary>
		/// Keys match the property names exactly, and the labels are returned verbatim. The
		/// dictionary is static, so every instance shares it, and readonly fixes only the
		/// reference, so entries added or removed at run time affect every later lookup.
		/// DateTimeStamp has no entry, so its lookup returns null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
		{
			{ "Contract", "Contract" },
			{ "Contract_Item", "Contract Item" },
			{ "Description", "Description" },
			{ "Job", "Job" },
			{ "Extra", "Extra" },
			{ "Customer", "Customer" },
			{ "Work_Started", "Work Started" },
			{ "Work_Completed", "Work Completed" },
			{ "Status", "Status" },
			{ "Billing_Type", "Billing Type" },
			{ "Format", "Format" },
			{ "Send_Cost_to_Billing", "Send Cost to Billing" },
			{ "Bill_Commitment", "Bill Commitment" },
			{ "Type_of_Salary_Cost", "Type of Salary Cost" },
			{ "Retainage_Percent", "Retainage Percent" },
			{ "Markup_Table", "Markup Table" },
			{ "Rate_Table_Labor", "Rate Table Labor" },
			{ "Rate_Table_Material", "Rate Table Material" },
			{ "Rate_Table_Subcontract", "Rate Table Subcontract" },
			{ "Rate_Table_Equipment", "Rate Table Equipment" },
			{ "Rate_Table_Overhead", "Rate Table Overhead" },
			{ "Rate_Table_Other", "Rate Table Other" },
			{ "Billing_Onhold", "Billing On-hold" },
			{ "Misc_1", "Misc 1" },
			{ "Misc_2", "Misc 2" },
			{ "Exempt_from_Finance_Charge", "Exempt from Finance Charg" },
			{ "Finance_Charge_Type", "Finance Charge Type" },
			{ "Finance_Charge_Percentage", "Finance Charge Percentage" },
			{ "Finance_Charge_Flat_Rate", "Finance Charge Flat Rate" },
			{ "Original_Contract_Labor", "Original Contract Labor" },
			{ "Original_Contract_Material", "Original Contract Materl" },
			{ "Original_Contract_Subcontract", "Original Contrct Sbcntrct" },
			{ "Original_Contract_Equipment", "Original Contract Eqpment" },
			{ "Original_Contract_Overhead", "Original Contract Overhd" },
			{ "Original_Contract_Other", "Original Contract Other" },
			{ "Original_Contract_Total", "Original Contract Total" },
			{ "Units_Contracted", "Units Contracted" },
			{ "Unit_of_Measure", "Unit of Measure" },
			{ "Unit_Price", "Unit Price" },
			{ "Stored_Materials", "Stored Materials" },
			{ "Reported_Percent_Complete", "Reported Percent Complete" },
			{ "Units_Complete", "Units Complete" },
			{ "Scope", "Scope" },
			{ "Account_Prefix", "Account Prefix" },
			{ "Accounts_Receivable_Account", "Accounts Receivable Accnt" },
			{ "Retainage_Receivable_Account", "Retainage Receivabl Accnt" },
			{ "Default_Revenue_Account", "Default Revenue Account" },
			{ "Revenue_Account_Labor", "Revenue Account Labor" },
			{ "Revenue_Account_Material", "Revenue Account Material" },
			{ "Revenue_Account_Subcontract", "Revenue Account Subcntrct" },
			{ "Revenue_Account_Equipment", "Revenue Account Equipment" },
			{ "Revenue_Account_Overhead", "Revenue Account Overhead" },
			{ "Revenue_Account_Other", "Revenue Account Other" },
			{ "Exempt_Status_Total_Billed", "Exempt Status Total Billd" },
			{ "Exempt_Status_Labor", "Exempt Status Labor" },
			{ "Exempt_Status_Material", "Exempt Status Material" },
			{ "Exempt_Status_Subcontract", "Exempt Status Subcontract" },
			{ "Exempt_Status_Equipment", "Exempt Status Equipment" },
			{ "Exempt_Status_Overhead", "Exempt Status Overhead" },
			{ "Exempt_Status_Other", "Exempt Status Other" },
			{ "Tax_Group_Total_Billed", "Tax Group Total Billed" },
			{ "Tax_Group_Labor", "Tax Group Labor" },
			{ "Tax_Group_Materials", "Tax Group Materials" },
			{ "Tax_Group_Subcontractor", "Tax Group Subcontractor" },
			{ "Tax_Group_Equipment", "Tax Group Equipment" },
			{ "Tax_Group_Overhead", "Tax Group Overhead" },
			{ "Tax_Group_Other", "Tax Group Other" },
			{ "Origin", "Origin" },
			{ "Approval_Date", "Approval Date" },
			{ "Operator_Stamp", "Operator Stamp" },
			{ "Row_ID", "Row ID" },
			{ "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Returns the label for a property name, or null when the name is not a key. Matching uses
		/// the default string comparer, which is ordinal and case-sensitive: "Retainage_Percent"
		/// gives "Retainage Percent", while "retainage_percent" and "Retainage Percent" both give
		/// null.
		/// </summary>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// Dictionary.TryGetValue throws on a null key anyway; this check rejects null first
			// and names the parameter in the exception.
			if (propertyName == null)
			{
				throw new System.ArgumentNullException("propertyName");
			}

			string result;
			// The Boolean result is ignored. On a miss TryGetValue sets result to null, and that
			// null is returned.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);

			return result;
		}
		
		#endregion

		#region Properties
		
		/// <summary>
		/// Contract and Contract_Item together form the primary key, yet each setter raises only
		/// its own name and not PrimaryKey, even though the key it reports has changed.
		/// </summary>
		public string Contract
		{
			get { return _data.Contract; }
			set
			{
				_data.Contract = value;
				OnPropertyChanged("Contract");
			}
		}
		
		public string Contract_Item
		{
			get { return _data.Contract_Item; }
			set
			{
				_data.Contract_Item = value;
				OnPropertyChanged("Contract_Item");
			}
		}
		
		/// <summary>
		/// Like the other string properties, Description accepts null, empty or any length; no
		/// trimming or limit is applied here.
		/// </summary>
		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}
		
		public string Job
		{
			get { return _data.Job; }
			set
			{
				_data.Job = value;
				OnPropertyChanged("Job");
			}
		}
		
		public string Extra
		{
			get { return _data.Extra; }
			set
			{
				_data.Extra = value;
				OnPropertyChanged("Extra");
			}
		}
		
		public string Customer
		{
			get { return _data.Customer; }
			set
			{
				_data.Customer = value;
				OnPropertyChanged("Customer");
			}
		}
		
		/// <summary>
		/// Work_Started and Work_Completed are nullable, so an unset date is null rather than
		/// DateTime.MinValue. No order between the two is enforced, so Work_Completed may be set
		/// earlier than Work_Started or without it.
		/// </summary>
		public System.DateTime? Work_Started
		{
			get { return _data.Work_Started; }
			set
			{
				_data.Work_Started = value;
				OnPropertyChanged("Work_Started");
			}
		}
		
		public System.DateTime? Work_Completed
		{
			get { return _data.Work_Completed; }
			set
			{
				_data.Work_Completed = value;
				OnPropertyChanged("Work_Completed");
			}
		}
		
		/// <summary>
		/// Status is a raw short code, like Billing_Type, Type_of_Salary_Cost, Finance_Charge_Type
		/// and Origin; the setters accept any short value with no range check or mapping.
		/// </summary>
		public short Status
		{
			get { return _data.Status; }
			set
			{
				_data.Status = value;
				OnPropertyChanged("Status");
			}
		}
		
		public short Billing_Type
		{
			get { return _data.Billing_Type; }
			set
			{
				_data.Billing_Type = value;
				OnPropertyChanged("Billing_Type");
			}
		}
		
		public string Format
		{
			get { return _data.Format; }
			set
			{
				_data.Format = value;
				OnPropertyChanged("Format");
			}
		}
		
		/// <summary>
		/// Send_Cost_to_Billing and Bill_Commitment are independent flags that default to false,
		/// and setting one never changes the other.
		/// </summary>
		public bool Send_Cost_to_Billing
		{
			get { return _data.Send_Cost_to_Billing; }
			set
			{
				_data.Send_Cost_to_Billing = value;
				OnPropertyChanged("Send_Cost_to_Billing");
			}
		}
		
		public bool Bill_Commitment
		{
			get { return _data.Bill_Commitment; }
			set
			{
				_data.Bill_Commitment = value;
				OnPropertyChanged("Bill_Commitment");
			}
		}
		
		public short Type_of_Salary_Cost
		{
			get { return _data.Type_of_Salary_Cost; }
			set
			{
				_data.Type_of_Salary_Cost = value;
				OnPropertyChanged("Type_of_Salary_Cost");
			}
		}
		
		/// <summary>
		/// Stored exactly as given, with no range check, so nothing here settles whether 10 percent
		/// is held as 10 or 0.1.
		/// </summary>
		public double Retainage_Percent
		{
			get { return _data.Retainage_Percent; }
			set
			{
				_data.Retainage_Percent = value;
				OnPropertyChanged("Retainage_Percent");
			}
		}
		
		public string Markup_Table
		{
			get { return _data.Markup_Table; }
			set
			{
				_data.Markup_Table = value;
				OnPropertyChanged("Markup_Table");
			}
		}
		
		/// <summary>
		/// The six Rate_Table_ properties hold one table name each for Labor, Material,
		/// Subcontract, Equipment, Overhead and Other, the same six categories used by the
		/// Original_Contract_, Revenue_Account_, Exempt_Status_ and Tax_Group_ groups below.
		/// </summary>
		public string Rate_Table_Labor
		{
			get { return _data.Rate_Table_Labor; }
			set
			{
				_data.Rate_Table_Labor = value;
				OnPropertyChanged("Rate_Table_Labor");
			}
		}
		
		public string Rate_Table_Material
		{
			get { return _data.Rate_Table_Material; }
			set
			{
				_data.Rate_Table_Material = value;
				OnPropertyChanged("Rate_Table_Material");
			}
		}
		
		public string Rate_Table_Subcontract
		{
			get { return _data.Rate_Table_Subcontract; }
			set
			{
				_data.Rate_Table_Subcontract = value;
				OnPropertyChanged("Rate_Table_Subcontract");
			}
		}
		
		public string Rate_Table_Equipment
		{
			get { return _data.Rate_Table_Equipment; }
			set
			{
				_data.Rate_Table_Equipment = value;
				OnPropertyChanged("Rate_Table_Equipment");
			}
		}
		
		public string Rate_Table_Overhead
		{
			get { return _data.Rate_Table_Overhead; }
			set
			{
				_data.Rate_Table_Overhead = value;
				OnPropertyChanged("Rate_Table_Overhead");
			}
		}
		
		public string Rate_Table_Other
		{
			get { return _data.Rate_Table_Other; }
			set
			{
				_data.Rate_Table_Other = value;
				OnPropertyChanged("Rate_Table_Other");
			}
		}
		
		/// <summary>
		/// Billing_Onhold is a plain flag; setting it does not change any other property.
		/// </summary>
		public bool Billing_Onhold
		{
			get { return _data.Billing_Onhold; }
			set
			{
				_data.Billing_Onhold = value;
				OnPropertyChanged("Billing_Onhold");
			}
		}
		
		/// <summary>
		/// Misc_1 and Misc_2 are free strings that nothing in this class reads or checks.
		/// </summary>
		public string Misc_1
		{
			get { return _data.Misc_1; }
			set
			{
				_data.Misc_1 = value;
				OnPropertyChanged("Misc_1");
			}
		}
		
		public string Misc_2
		{
			get { return _data.Misc_2; }
			set
			{
				_data.Misc_2 = value;
				OnPropertyChanged("Misc_2");
			}
		}
		
		/// <summary>
		/// Exempt_from_Finance_Charge, Finance_Charge_Type, Finance_Charge_Percentage and
		/// Finance_Charge_Flat_Rate are stored independently; setting the exemption does not clear
		/// the rates, and setting one rate does not clear the other.
		/// </summary>
		public bool Exempt_from_Finance_Charge
		{
			get { return _data.Exempt_from_Finance_Charge; }
			set
			{
				_data.Exempt_from_Finance_Charge = value;
				OnPropertyChanged("Exempt_from_Finance_Charge");
			}
		}
		
		public short Finance_Charge_Type
		{
			get { return _data.Finance_Charge_Type; }
			set
			{
				_data.Finance_Charge_Type = value;
				OnPropertyChanged("Finance_Charge_Type");
			}
		}
		
		public double Finance_Charge_Percentage
		{
			get { return _data.Finance_Charge_Percentage; }
			set
			{
				_data.Finance_Charge_Percentage = value;
				OnPropertyChanged("Finance_Charge_Percentage");
			}
		}
		
		public double Finance_Charge_Flat_Rate
		{
			get { return _data.Finance_Charge_Flat_Rate; }
			set
			{
				_data.Finance_Charge_Flat_Rate = value;
				OnPropertyChanged("Finance_Charge_Flat_Rate");
			}
		}
		
		/// <summary>
		/// Each Original_Contract_ amount is a double stored as assigned, so sums across these
		/// fields carry ordinary binary floating-point rounding.
		/// </summary>
		public double Original_Contract_Labor
		{
			get { return _data.Original_Contract_Labor; }
			set
			{
				_data.Original_Contract_Labor = value;
				OnPropertyChanged("Original_Contract_Labor");
			}
		}
		
		public double Original_Contract_Material
		{
			get { return _data.Original_Contract_Material; }
			set
			{
				_data.Original_Contract_Material = value;
				OnPropertyChanged("Original_Contract_Material");
			}
		}
		
		public double Original_Contract_Subcontract
		{
			get { return _data.Original_Contract_Subcontract; }
			set
			{
				_data.Original_Contract_Subcontract = value;
				OnPropertyChanged("Original_Contract_Subcontract");
			}
		}
		
		public double Original_Contract_Equipment
		{
			get { return _data.Original_Contract_Equipment; }
			set
			{
				_data.Original_Contract_Equipment = value;
				OnPropertyChanged("Original_Contract_Equipment");
			}
		}
		
		public double Original_Contract_Overhead
		{
			get { return _data.Original_Contract_Overhead; }
			set
			{
				_data.Original_Contract_Overhead = value;
				OnPropertyChanged("Original_Contract_Overhead");
			}
		}
		
		public double Original_Contract_Other
		{
			get { return _data.Original_Contract_Other; }
			set
			{
				_data.Original_Contract_Other = value;
				OnPropertyChanged("Original_Contract_Other");
			}
		}
		
		/// <summary>
		/// Original_Contract_Total is its own field, not a sum of the six category amounts.
		/// Changing Original_Contract_Labor from 100 to 150 leaves Original_Contract_Total at
		/// whatever value it already held.
		/// </summary>
		public double Original_Contract_Total
		{
			get { return _data.Original_Contract_Total; }
			set
			{
				_data.Original_Contract_Total = value;
				OnPropertyChanged("Original_Contract_Total");
			}
		}
		
		/// <summary>
		/// Units_Contracted, Unit_Price and Units_Complete are independent doubles; no product such
		/// as Units_Contracted times Unit_Price is computed or stored here.
		/// </summary>
		public double Units_Contracted
		{
			get { return _data.Units_Contracted; }
			set
			{
				_data.Units_Contracted = value;
				OnPropertyChanged("Units_Contracted");
			}
		}
		
		public string Unit_of_Measure
		{
			get { return _data.Unit_of_Measure; }
			set
			{
				_data.Unit_of_Measure = value;
				OnPropertyChanged("Unit_of_Measure");
			}
		}
		
		public double Unit_Price
		{
			get { return _data.Unit_Price; }
			set
			{
				_data.Unit_Price = value;
				OnPropertyChanged("Unit_Price");
			}
		}
		
		public double Stored_Materials
		{
			get { return _data.Stored_Materials; }
			set
			{
				_data.Stored_Materials = value;
				OnPropertyChanged("Stored_Materials");
			}
		}
		
		/// <summary>
		/// Stored as entered and not derived from Units_Complete and Units_Contracted; with 40 of
		/// 100 units complete, this still reads whatever value was last assigned.
		/// </summary>
		public double Reported_Percent_Complete
		{
			get { return _data.Reported_Percent_Complete; }
			set
			{
				_data.Reported_Percent_Complete = value;
				OnPropertyChanged("Reported_Percent_Complete");
			}
		}
		
		public double Units_Complete
		{
			get { return _data.Units_Complete; }
			set
			{
				_data.Units_Complete = value;
				OnPropertyChanged("Units_Complete");
			}
		}
		
		public string Scope
		{
			get { return _data.Scope; }
			set
			{
				_data.Scope = value;
				OnPropertyChanged("Scope");
			}
		}
		
		/// <summary>
		/// Account_Prefix and the account properties below are plain strings with no format check
		/// and no link between them.
		/// </summary>
		public string Account_Prefix
		{
			get { return _data.Account_Prefix; }
			set
			{
				_data.Account_Prefix = value;
				OnPropertyChanged("Account_Prefix");
			}
		}
		
		public string Accounts_Receivable_Account
		{
			get { return _data.Accounts_Receivable_Account; }
			set
			{
				_data.Accounts_Receivable_Account = value;
				OnPropertyChanged("Accounts_Receivable_Account");
			}
		}
		
		public string Retainage_Receivable_Account
		{
			get { return _data.Retainage_Receivable_Account; }
			set
			{
				_data.Retainage_Receivable_Account = value;
				OnPropertyChanged("Retainage_Receivable_Account");
			}
		}
		
		/// <summary>
		/// Default_Revenue_Account sits beside the six per-category revenue accounts; this class
		/// never substitutes one for another when a value is empty.
		/// </summary>
		public string Default_Revenue_Account
		{
			get { return _data.Default_Revenue_Account; }
			set
			{
				_data.Default_Revenue_Account = value;
				OnPropertyChanged("Default_Revenue_Account");
			}
		}
		
		public string Revenue_Account_Labor
		{
			get { return _data.Revenue_Account_Labor; }
			set
			{
				_data.Revenue_Account_Labor = value;
				OnPropertyChanged("Revenue_Account_Labor");
			}
		}
		
		public string Revenue_Account_Material
		{
			get { return _data.Revenue_Account_Material; }
			set
			{
				_data.Revenue_Account_Material = value;
				OnPropertyChanged("Revenue_Account_Material");
			}
		}
		
		public string Revenue_Account_Subcontract
		{
			get { return _data.Revenue_Account_Subcontract; }
			set
			{
				_data.Revenue_Account_Subcontract = value;
				OnPropertyChanged("Revenue_Account_Subcontract");
			}
		}
		
		public string Revenue_Account_Equipment
		{
			get { return _data.Revenue_Account_Equipment; }
			set
			{
				_data.Revenue_Account_Equipment = value;
				OnPropertyChanged("Revenue_Account_Equipment");
			}
		}
		
		public string Revenue_Account_Overhead
		{
			get { return _data.Revenue_Account_Overhead; }
			set
			{
				_data.Revenue_Account_Overhead = value;
				OnPropertyChanged("Revenue_Account_Overhead");
			}
		}
		
		public string Revenue_Account_Other
		{
			get { return _data.Revenue_Account_Other; }
			set
			{
				_data.Revenue_Account_Other = value;
				OnPropertyChanged("Revenue_Account_Other");
			}
		}
		
		/// <summary>
		/// The Exempt_Status_ group has a Total_Billed entry plus one entry per cost category, each
		/// a separate string.
		/// </summary>
		public string Exempt_Status_Total_Billed
		{
			get { return _data.Exempt_Status_Total_Billed; }
			set
			{
				_data.Exempt_Status_Total_Billed = value;
				OnPropertyChanged("Exempt_Status_Total_Billed");
			}
		}
		
		public string Exempt_Status_Labor
		{
			get { return _data.Exempt_Status_Labor; }
			set
			{
				_data.Exempt_Status_Labor = value;
				OnPropertyChanged("Exempt_Status_Labor");
			}
		}
		
		public string Exempt_Status_Material
		{
			get { return _data.Exempt_Status_Material; }
			set
			{
				_data.Exempt_Status_Material = value;
				OnPropertyChanged("Exempt_Status_Material");
			}
		}
		
		public string Exempt_Status_Subcontract
		{
			get { return _data.Exempt_Status_Subcontract; }
			set
			{
				_data.Exempt_Status_Subcontract = value;
				OnPropertyChanged("Exempt_Status_Subcontract");
			}
		}
		
		public string Exempt_Status_Equipment
		{
			get { return _data.Exempt_Status_Equipment; }
			set
			{
				_data.Exempt_Status_Equipment = value;
				OnPropertyChanged("Exempt_Status_Equipment");
			}
		}
		
		public string Exempt_Status_Overhead
		{
			get { return _data.Exempt_Status_Overhead; }
			set
			{
				_data.Exempt_Status_Overhead = value;
				OnPropertyChanged("Exempt_Status_Overhead");
			}
		}
		
		public string Exempt_Status_Other
		{
			get { return _data.Exempt_Status_Other; }
			set
			{
				_data.Exempt_Status_Other = value;
				OnPropertyChanged("Exempt_Status_Other");
			}
		}
		
		/// <summary>
		/// The Tax_Group_ names use Materials and Subcontractor where the other groups use Material
		/// and Subcontract, so dictionary lookups and string-based property references must spell
		/// them exactly.
		/// </summary>
		public string Tax_Group_Total_Billed
		{
			get { return _data.Tax_Group_Total_Billed; }
			set
			{
				_data.Tax_Group_Total_Billed = value;
				OnPropertyChanged("Tax_Group_Total_Billed");
			}
		}
		
		public string Tax_Group_Labor
		{
			get { return _data.Tax_Group_Labor; }
			set
			{
				_data.Tax_Group_Labor = value;
				OnPropertyChanged("Tax_Group_Labor");
			}
		}
		
		public string Tax_Group_Materials
		{
			get { return _data.Tax_Group_Materials; }
			set
			{
				_data.Tax_Group_Materials = value;
				OnPropertyChanged("Tax_Group_Materials");
			}
		}
		
		public string Tax_Group_Subcontractor
		{
			get { return _data.Tax_Group_Subcontractor; }
			set
			{
				_data.Tax_Group_Subcontractor = value;
				OnPropertyChanged("Tax_Group_Subcontractor");
			}
		}
		
		public string Tax_Group_Equipment
		{
			get { return _data.Tax_Group_Equipment; }
			set
			{
				_data.Tax_Group_Equipment = value;
				OnPropertyChanged("Tax_Group_Equipment");
			}
		}
		
		public string Tax_Group_Overhead
		{
			get { return _data.Tax_Group_Overhead; }
			set
			{
				_data.Tax_Group_Overhead = value;
				OnPropertyChanged("Tax_Group_Overhead");
			}
		}
		
		public string Tax_Group_Other
		{
			get { return _data.Tax_Group_Other; }
			set
			{
				_data.Tax_Group_Other = value;
				OnPropertyChanged("Tax_Group_Other");
			}
		}
		
		public short Origin
		{
			get { return _data.Origin; }
			set
			{
				_data.Origin = value;
				OnPropertyChanged("Origin");
			}
		}
		
		/// <summary>
		/// Approval_Date is nullable like the work dates, so an unset value reads null.
		/// </summary>
		public System.DateTime? Approval_Date
		{
			get { return _data.Approval_Date; }
			set
			{
				_data.Approval_Date = value;
				OnPropertyChanged("Approval_Date");
			}
		}
		
		/// <summary>
		/// Operator_Stamp is a plain string; this class never fills it in on change.
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}
		
		/// <summary>
		/// Overrides a base member and, unlike the other dates, is a non-nullable DateTime, so an
		/// unset value reads DateTime.MinValue rather than null.
		/// </summary>
		public override System.DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
		
		/// <summary>
		/// Row_ID overrides a base member while Row_Version is declared only here; both are
		/// unchecked strings.
		/// </summary>
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}
		
		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}
		#endregion

		/// <summary>
		/// A private value type for the backing fields. Because it is private, code outside the
		/// class can change these values only through the properties above, each of which calls
		/// OnPropertyChanged.
		/// </summary>
		private struct CNActiveContractItemData
		{
			internal string Contract;
			internal string Contract_Item;
			internal string Description;
			internal string Job;
			internal string Extra;
			internal string Customer;
			internal System.DateTime? Work_Started;
			internal System.DateTime? Work_Completed;
			internal short Status;
			internal short Billing_Type;
			internal string Format;
			internal bool Send_Cost_to_Billing;
			internal bool Bill_Commitment;
			internal short Type_of_Salary_Cost;
			internal double Retainage_Percent;
			internal string Markup_Table;
			internal string Rate_Table_Labor;
			internal string Rate_Table_Material;
			internal string Rate_Table_Subcontract;
			internal string Rate_Table_Equipment;
			internal string Rate_Table_Overhead;
			internal string Rate_Table_Other;
			internal bool Billing_Onhold;
			internal string Misc_1;
			internal string Misc_2;
			internal bool Exempt_from_Finance_Charge;
			internal short Finance_Charge_Type;
			internal double Finance_Charge_Percentage;
			internal double Finance_Charge_Flat_Rate;
			internal double Original_Contract_Labor;
			internal double Original_Contract_Material;
			internal double Original_Contract_Subcontract;
			internal double Original_Contract_Equipment;
			internal double Original_Contract_Overhead;
			internal double Original_Contract_Other;
			internal double Original_Contract_Total;
			internal double Units_Contracted;
			internal string Unit_of_Measure;
			internal double Unit_Price;
			internal double Stored_Materials;
			internal double Reported_Percent_Complete;
			internal double Units_Complete;
			internal string Scope;
			internal string Account_Prefix;
			internal string Accounts_Receivable_Account;
			internal string Retainage_Receivable_Account;
			internal string Default_Revenue_Account;
			internal string Revenue_Account_Labor;
			internal string Revenue_Account_Material;
			internal string Revenue_Account_Subcontract;
			internal string Revenue_Account_Equipment;
			internal string Revenue_Account_Overhead;
			internal string Revenue_Account_Other;
			internal string Exempt_Status_Total_Billed;
			internal string Exempt_Status_Labor;
			internal string Exempt_Status_Material;
			internal string Exempt_Status_Subcontract;
			internal string Exempt_Status_Equipment;
			internal string Exempt_Status_Overhead;
			internal string Exempt_Status_Other;
			internal string Tax_Group_Total_Billed;
			internal string Tax_Group_Labor;
			internal string Tax_Group_Materials;
			internal string Tax_Group_Subcontractor;
			internal string Tax_Group_Equipment;
			internal string Tax_Group_Overhead;
			internal string Tax_Group_Other;
			internal short Origin;
			internal System.DateTime? Approval_Date;
			internal string Operator_Stamp;
			internal System.DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
	}

	/// <summary>
	/// A plain two-part key with no Equals or GetHashCode override, so two keys holding the same
	/// Contract and Contract_Item are still unequal objects and act as different dictionary keys;
	/// compare their members instead.
	/// </summary>
	public class CNActiveContractItemKey
	{
		public string Contract
		{
			get;
			set;
		}
		public string Contract_Item
		{
			get;
			set;
		}
	}
}
