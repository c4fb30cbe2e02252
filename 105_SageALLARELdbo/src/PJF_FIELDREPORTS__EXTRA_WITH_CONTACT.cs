using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Text;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo
{
	[GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__EXTRA_WITH_CONTACT : GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{	
		#region Columns ###########################################################################################
					
			private int? _Extra_Index;
			[JsonIgnore]
			public int? Extra_Index
			{
				get { return this._Extra_Index; }
				set
				{
					this._Extra_Index = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'ExtraIndex' is accessible as a property.
			/// </summary>
			public int? ExtraIndex { get { return this.Extra_Index; } set { this.Extra_Index = value; } }
		
			private int? _Field_Report_Index;
			[JsonIgnore]
			public int? Field_Report_Index
			{
				get { return this._Field_Report_Index; }
				set
				{
					this._Field_Report_Index = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'FieldReportIndex' is accessible as a property.
			/// </summary>
			public int? FieldReportIndex { get { return this.Field_Report_Index; } set { this.Field_Report_Index = value; } }
		
			private string _Extra_Type;
			[JsonIgnore]
			public string Extra_Type
			{
				get { return this._Extra_Type; }
				set
				{
					if(value != null && value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("Extra_Type", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Extra_Type.Length cannot be greater than 55.");
					}
					this._Extra_Type = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'ExtraType' is accessible as a property.
			/// </summary>
			public string ExtraType { get { return this.Extra_Type; } set { this.Extra_Type = value; } }
		
			private string _Identification_Number;
			[JsonIgnore]
			public string Identification_Number
			{
				get { return this._Identification_Number; }
				set
				{
					if(value != null && value.Length > 17)
					{
						throw new ArgumentOutOfRangeException("Identification_Number", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Identification_Number.Length cannot be greater than 17.");
					}
					this._Identification_Number = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'IdentificationNumber' is accessible as a property.
			/// </summary>
			public string IdentificationNumber { get { return this.Identification_Number; } set { this.Identification_Number = value; } }
		
			private string _Description;
			public string Description
			{
				get { return this._Description; }
				set
				{
					if(value != null && value.Length > 55)
					{
						throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Description.Length cannot be greater than 55.");
					}
					this._Description = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
		
			private string _FR_XWC_UD_Txt;
			[JsonIgnore]
			public string FR_XWC_UD_Txt
			{
				get { return this._FR_XWC_UD_Txt; }
				set
				{
					if(value != null && value.Length > 105)
					{
						throw new ArgumentOutOfRangeException("FR_XWC_UD_Txt", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.FR_XWC_UD_Txt.Length cannot be greater than 105.");
					}
					this._FR_XWC_UD_Txt = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'FRXWCUDTxt' is accessible as a property.
			/// </summary>
			public string FRXWCUDTxt { get { return this.FR_XWC_UD_Txt; } set { this.FR_XWC_UD_Txt = value; } }
		
			private DateTime? _FR_XWC_UD_Dt;
			[JsonIgnore]
			public DateTime? FR_XWC_UD_Dt
			{
				get { return this._FR_XWC_UD_Dt; }
				set
				{
					this._FR_XWC_UD_Dt = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'FRXWCUDDt' is accessible as a property.
			/// </summary>
			public DateTime? FRXWCUDDt { get { return this.FR_XWC_UD_Dt; } set { this.FR_XWC_UD_Dt = value; } }
		
			private bool? _FR_XWC_UD_Chk;
			[JsonIgnore]
			public bool? FR_XWC_UD_Chk
			{
				get { return this._FR_XWC_UD_Chk; }
				set
				{
					this._FR_XWC_UD_Chk = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'FRXWCUDChk' is accessible as a property.
			/// </summary>
			public bool? FRXWCUDChk { get { return this.FR_XWC_UD_Chk; } set { this.FR_XWC_UD_Chk = value; } }
		
			private decimal? _FR_XWC_UD_Num;
			[JsonIgnore]
			public decimal? FR_XWC_UD_Num
			{
				get { return this._FR_XWC_UD_Num; }
				set
				{
					this._FR_XWC_UD_Num = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'FRXWCUDNum' is accessible as a property.
			/// </summary>
			public decimal? FRXWCUDNum { get { return this.FR_XWC_UD_Num; } set { this.FR_XWC_UD_Num = value; } }
		
			private string _Operator_Stamp;
			[JsonIgnore]
			public string Operator_Stamp
			{
				get { return this._Operator_Stamp; }
				set
				{
					if(value != null && value.Length > 25)
					{
						throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Operator_Stamp.Length cannot be greater than 25.");
					}
					this._Operator_Stamp = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'OperatorStamp' is accessible as a property.
			/// </summary>
			public string OperatorStamp { get { return this.Operator_Stamp; } set { this.Operator_Stamp = value; } }
		
			private DateTime? _Date_Stamp;
			[JsonIgnore]
			public DateTime? Date_Stamp
			{
				get { return this._Date_Stamp; }
				set
				{
					this._Date_Stamp = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'DateStamp' is accessible as a property.
			/// </summary>
			public DateTime? DateStamp { get { return this.Date_Stamp; } set { this.Date_Stamp = value; } }
		
			private TimeSpan? _Time_Stamp;
			[JsonIgnore]
			public TimeSpan? Time_Stamp
			{
				get { return this._Time_Stamp; }
				set
				{
					this._Time_Stamp = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'TimeStamp' is accessible as a property.
			/// </summary>
			public TimeSpan? TimeStamp { get { return this.Time_Stamp; } set { this.Time_Stamp = value; } }
		
			private string _Row_ID;
			public string Row_ID
			{
				get { return this._Row_ID; }
				set
				{
					if(value != null && value.Length > 41)
					{
						throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Row_ID.Length cannot be greater than 41.");
					}
					this._Row_ID = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
		
			private string _Row_Version;
			public string Row_Version
			{
				get { return this._Row_Version; }
				set
				{
					if(value != null && value.Length > 25)
					{
						throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Row_Version.Length cannot be greater than 25.");
					}
					this._Row_Version = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
		
			private string _Extra_Notes;
			[JsonIgnore]
			public string Extra_Notes
			{
				get { return this._Extra_Notes; }
				set
				{
					this._Extra_Notes = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'ExtraNotes' is accessible as a property.
			/// </summary>
			public string ExtraNotes { get { return this.Extra_Notes; } set { this.Extra_Notes = value; } }
		
			private string _Subcontractor_Contact_Name;
			[JsonIgnore]
			public string Subcontractor_Contact_Name
			{
				get { return this._Subcontractor_Contact_Name; }
				set
				{
					if(value != null && value.Length > 69)
					{
						throw new ArgumentOutOfRangeException("Subcontractor_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Subcontractor_Contact_Name.Length cannot be greater than 69.");
					}
					this._Subcontractor_Contact_Name = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'SubcontractorContactName' is accessible as a property.
			/// </summary>
			public string SubcontractorContactName { get { return this.Subcontractor_Contact_Name; } set { this.Subcontractor_Contact_Name = value; } }
		
			private string _Subcontractor_Contact_ID;
			[JsonIgnore]
			public string Subcontractor_Contact_ID
			{
				get { return this._Subcontractor_Contact_ID; }
				set
				{
					if(value != null && value.Length > 41)
					{
						throw new ArgumentOutOfRangeException("Subcontractor_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Subcontractor_Contact_ID.Length cannot be greater than 41.");
					}
					this._Subcontractor_Contact_ID = value;
					this._Modified = DateTime.UtcNow;
				}
			}
			
			/// <summary>
			/// The mobile synonym 'SubcontractorContactID' is accessible as a property.
			/// </summary>
			public string SubcontractorContactID { get { return this.Subcontractor_Contact_ID; } set { this.Subcontractor_Contact_ID = value; } }
		
		#endregion

		#region Properties ########################################################################################
			
			private int? __AttachmentsCount;
			public int? _AttachmentsCount
			{
				get { return this.__AttachmentsCount; }
				set
				{
					this.__AttachmentsCount = value;
					this._Modified = DateTime.UtcNow;
				}
			}
		
		#endregion
	
		#region Select ############################################################################################
			
			public static new PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
										
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦S]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}
				
				result._Dirty = false;
		
				return result;
			}
		#endregion
	
		#region Select List ############################################################################################
			
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦S]"))
					{
						if (reader.HasRows)
						{					
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		#endregion
			
		#region SelectOne_By_Id ####################################################################################
			
			public static PJF_FIELDREPORTS__EXTRA_WITH_CONTACT SelectOne_By_Id(Transaction transaction, Guid id)
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("_Id", id);

					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦_Id]"))
					{
						if (reader.HasRows && reader.Read())
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT result = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT();
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
							return result;
						}
					}
				}
				
				return null;
			}
			
		#endregion
		#region Select By Individual Columns ########################################################################

			public static PrimaryKeyContainer Select_By_Extra_Index(Transaction transaction, int? Extra_Index, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Extra_Index", Extra_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Extra_Index]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Field_Report_Index", Field_Report_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Field_Report_Index]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_Extra_Type(Transaction transaction, string Extra_Type, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Extra_Type", Extra_Type);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Extra_Type]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_Identification_Number(Transaction transaction, string Identification_Number, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Identification_Number", Identification_Number);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Identification_Number]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Description", Description);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Description]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_FR_XWC_UD_Txt(Transaction transaction, string FR_XWC_UD_Txt, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Txt", FR_XWC_UD_Txt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Txt]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_FR_XWC_UD_Dt(Transaction transaction, DateTime? FR_XWC_UD_Dt, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Dt", FR_XWC_UD_Dt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Dt]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_FR_XWC_UD_Chk(Transaction transaction, bool? FR_XWC_UD_Chk, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Chk", FR_XWC_UD_Chk);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Chk]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_FR_XWC_UD_Num(Transaction transaction, decimal? FR_XWC_UD_Num, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Num", FR_XWC_UD_Num);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Num]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
			public static PrimaryKeyContainer Select_By_Subcontractor_Contact_Name(Transaction transaction, string Subcontractor_Contact_Name, int skip = 0, int take = int.MaxValue)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Subcontractor_Contact_Name", Subcontractor_Contact_Name);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Subcontractor_Contact_Name]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
			
		#endregion
		#region Select One By Individual Columns ########################################################################

			public static PJF_FIELDREPORTS__EXTRA_WITH_CONTACT SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
			{
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Row_ID", Row_ID);
					command.SetParameter("_Skip", 0);
					command.SetParameter("_Take", 1);
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Row_ID]"))
					{
						if (reader.HasRows && reader.Read())
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT result = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT();
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
							return result;
						}
					}
				}	
				
				return null;
			}
			
		#endregion

		#region Select List By Individual Columns ########################################################################

			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_Extra_Index(Transaction transaction, int? Extra_Index, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Extra_Index", Extra_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Extra_Index]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Field_Report_Index", Field_Report_Index);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Field_Report_Index]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_Extra_Type(Transaction transaction, string Extra_Type, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Extra_Type", Extra_Type);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Extra_Type]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_Identification_Number(Transaction transaction, string Identification_Number, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Identification_Number", Identification_Number);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Identification_Number]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Description", Description);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Description]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_FR_XWC_UD_Txt(Transaction transaction, string FR_XWC_UD_Txt, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Txt", FR_XWC_UD_Txt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Txt]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_FR_XWC_UD_Dt(Transaction transaction, DateTime? FR_XWC_UD_Dt, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Dt", FR_XWC_UD_Dt);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Dt]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_FR_XWC_UD_Chk(Transaction transaction, bool? FR_XWC_UD_Chk, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Chk", FR_XWC_UD_Chk);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Chk]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_FR_XWC_UD_Num(Transaction transaction, decimal? FR_XWC_UD_Num, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("FR_XWC_UD_Num", FR_XWC_UD_Num);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦FR_XWC_UD_Num]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_By_Subcontractor_Contact_Name(Transaction transaction, string Subcontractor_Contact_Name, int skip = 0, int take = int.MaxValue)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
					command.SetParameter("Subcontractor_Contact_Name", Subcontractor_Contact_Name);
					command.SetParameter("_Skip", skip);
					command.SetParameter("_Take", take);
					
					using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦Subcontractor_Contact_Name]"))
					{
						if (reader.HasRows)
						{
							PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						}
					}
				}	
				
				return result;
			}
		
		#endregion

		#region Search Helpers ########################################################################################
		
			/// <summary>
			/// Selects all records that match the specified criteria.
			/// </summary>		
			/// <remarks>
			/// Use the whereTerms collection to dynamically build search queries.
			/// </remarks>
			public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
			{
				PrimaryKeyContainer result = new PrimaryKeyContainer();
				
				using (var command = transaction.CreateCommand())
				{
					if (whereTerms == null) whereTerms = new WhereTerms();
					if (orderBy == null)
					{
					    orderBy = new OrderByTerms(0, int.MaxValue);
					    orderBy.Add("_Id");
					}
	
					bool needTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
					
					//prepare the parameters
		            whereTerms.BindParameters(command);
		            
		            //is a date/time now declaration needed?
		            string declareDateNow = string.Empty;
		            if (whereTerms.NeedsDateNow())
		            {
	                    declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
		            }

				    //are we limiting our result set?
				    string countStatement = string.Empty;
				    if (needTotalCount)
				    {
				        countStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] {0};", whereTerms);
				    }

				    // (two steps to help ensure approximately equal number of params for params caching)
					string cmdText = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦_Ids] @_Ids;",
					    whereTerms, orderBy, declareDateNow, countStatement);

                    //the collation of the values we're passing in should match the current database
                    cmdText = transaction.Connection.Database.AdjustCollation(cmdText);

					using (var reader = command.ExecuteQuery(cmdText))
					{		
						if (needTotalCount)
					    {
					        if (reader.HasRows && reader.Read())
					        {
					            orderBy.TotalRowCount = reader.GetInt64(0);
					        }

					        //return the next result set
					        if (reader.NextResult() && reader.HasRows)
					        {
					            PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
					        }
					    }
					    else
					    {
						    if (reader.HasRows)
						    {					
							    PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						    }
							
						    orderBy.TotalRowCount = result.Count;
					    }                    
					}
				}
				
				return result;
			}
		#endregion

		#region SelectList ############################################################################################
			
			/// <summary>
			/// Selects all records that match the specified criteria.
			/// </summary>		
			/// <remarks>
			/// Use the whereTerms collection to dynamically build search queries.
			/// </remarks>
			public static List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
			{
				List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> result = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();
				using (var command = transaction.CreateCommand())
				{
				    if (whereTerms == null) whereTerms = new WhereTerms();
                    if (orderBy == null)
                    {
					    orderBy = new OrderByTerms(0, int.MaxValue);
                        orderBy.Add("_Id");
                    }

                    bool needTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				    
					//prepare the parameters
		            whereTerms.BindParameters(command);
		            
		            //is a date/time now declaration needed?
		            string declareDateNow = string.Empty;
		            if (whereTerms.NeedsDateNow())
		            {
	                    declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
		            }

				    //are we limiting our result set?
				    string countStatement = string.Empty;
				    if (needTotalCount)
				    {
				        countStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] {0};", whereTerms);
				    }

				    // (two steps to help ensure approximately equal number of params for params caching)
					string cmdText = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦B¦_Ids] @_Ids;",
					    whereTerms, orderBy, declareDateNow, countStatement);

                    //the collation of the values we're passing in should match the current database
                    cmdText = transaction.Connection.Database.AdjustCollation(cmdText);

					using (var reader = command.ExecuteQuery(cmdText))
					{		
					    if (needTotalCount)
					    {
					        if (reader.HasRows && reader.Read())
					        {
					            orderBy.TotalRowCount = reader.GetInt64(0);
					        }

					        //return the next result set
					        if (reader.NextResult() && reader.HasRows)
					        {
					            PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
					        }
					    }
					    else
					    {
						    if (reader.HasRows)
						    {					
							    PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.Read(reader, result);
						    }
						
						    orderBy.TotalRowCount = result.Count;
					    }    
					}
				}
				
				return result;
			}
		#endregion
		
		#region SelectEnhancedList ############################################################################################
		
			/// <summary>
			/// Selects all records that match the specified criteria.
			/// </summary>		
			/// <remarks>
			/// Use the whereTerms collection to dynamically build search queries.
			/// </remarks>
			public static PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
			{
				if (orderBy == null)
                {
					orderBy = new OrderByTerms();
					orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
                }

				EnhancedList enumerator = new EnhancedList(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
                {
                    TotalRowCount = orderBy.TotalRowCount
                };

                return enumerator;
			}
			
		#endregion
	
		#region GridSearch ############################################################################################
		
			public static PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
			{
				//split the criteria string up into terms
				System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
				var terms = regEx.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

				//prepare the where terms
				WhereTerms orTerms = new WhereTerms(DyadicOperator.Or);
				
				//each column needs to be checked against any term
				foreach (IndexedSQLColumns sc in searchColumns)
				{
					//each term needs to be present
					WhereTerms andTerms = new WhereTerms(DyadicOperator.And);
					foreach (var t in terms.Where(x => !string.IsNullOrEmpty(x)))	
					{
						andTerms.Add(sc, ComparisonOperator.Contains, t);
					}
					
					//set the parameters from the passed in criteria
					orTerms.Add(andTerms);
				}
				
				//mix the passed in terms and the or terms
				WhereTerms combinedTerms = new WhereTerms(DyadicOperator.And);
				if (whereTerms != null && whereTerms.ToString().Length > 0)
				{
					combinedTerms.Add(whereTerms);
				}
				if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
				{
					combinedTerms.Add(orTerms);
				}
			    return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
			}
		#endregion

		#region Get_Id(rowId) ############################################################################################
		
			public static Guid Get_Id(Transaction transaction, string rowId)
			{
				using (Command command = transaction.CreateCommand())
				{
					command.SetParameter("Row_ID", rowId);
					
					string cmdText = @"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] WHERE [Row_ID] = @Row_ID;";					

					return (Guid)command.ExecuteScalar(cmdText);
				}
			}
		#endregion
		
		#region Count ############################################################################################
		
			/// <summary>
			/// Returns the total count all rows that match the provided where terms.
			/// </summary>
			/// <param name="transaction">A pre-existing database transaction.</param>
			/// <param name="whereTerms">A collection of criteria to filter the count statement with.</param>
			/// <returns>A row count.</returns>
			public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
			{
				using (Command command = transaction.CreateCommand())
				{	
					if (whereTerms == null) whereTerms = new WhereTerms();
					whereTerms.BindParameters(command);
					
					string cmdText = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] {0};", whereTerms);
					if (whereTerms.NeedsDateNow()) cmdText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + cmdText;

					//the collation of the values we're passing in should match the current database
                    cmdText = transaction.Connection.Database.AdjustCollation(cmdText);

					return (long) command.ExecuteScalar(cmdText);
				}
			}
		#endregion
		
		#region Exists ############################################################################################
		
			/// <summary>
			/// Determines whether or not a row exists that match the provided where terms.
			/// </summary>
			/// <param name="transaction">A pre-existing database transaction.</param>
			/// <param name="whereTerms">A collection of criteria to filter the rows with.</param>
			/// <returns>Whether a matching row exists.</returns>
			public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
			{
				using (Command command = transaction.CreateCommand())
				{
					if (whereTerms == null) whereTerms = new WhereTerms();
					whereTerms.BindParameters(command);
					
					string cmdText = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__EXTRA_WITH_CONTACT] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
					if (whereTerms.NeedsDateNow()) cmdText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + cmdText;
					
					//the collation of the values we're passing in should match the current database
                    cmdText = transaction.Connection.Database.AdjustCollation(cmdText);

					return (bool) command.ExecuteScalar(cmdText);
				}
			}
		#endregion

		#region poco helpers ############################################################################################

            public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

            public static string[] SQLColumnNames { get; } = new string[]
            {
                //base
                "_Id", "_RowVersion",
                
                //indexed columns
                "Extra_Index", "Field_Report_Index", "Extra_Type", "Identification_Number", "Description", "FR_XWC_UD_Txt", "FR_XWC_UD_Dt", "FR_XWC_UD_Chk", "FR_XWC_UD_Num", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Extra_Notes", "Subcontractor_Contact_Name", "Subcontractor_Contact_ID",
                 
                //non-indexed columns
                "_AttachmentsCount",
            };

            public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
            {
                if (mobilePropertyName == "ExtraIndex") { return "Extra_Index"; }
                if (mobilePropertyName == "FieldReportIndex") { return "Field_Report_Index"; }
                if (mobilePropertyName == "ExtraType") { return "Extra_Type"; }
                if (mobilePropertyName == "IdentificationNumber") { return "Identification_Number"; }
                if (mobilePropertyName == "FRXWCUDTxt") { return "FR_XWC_UD_Txt"; }
                if (mobilePropertyName == "FRXWCUDDt") { return "FR_XWC_UD_Dt"; }
                if (mobilePropertyName == "FRXWCUDChk") { return "FR_XWC_UD_Chk"; }
                if (mobilePropertyName == "FRXWCUDNum") { return "FR_XWC_UD_Num"; }
                if (mobilePropertyName == "OperatorStamp") { return "Operator_Stamp"; }
                if (mobilePropertyName == "DateStamp") { return "Date_Stamp"; }
                if (mobilePropertyName == "TimeStamp") { return "Time_Stamp"; }
                if (mobilePropertyName == "ExtraNotes") { return "Extra_Notes"; }
                if (mobilePropertyName == "SubcontractorContactName") { return "Subcontractor_Contact_Name"; }
                if (mobilePropertyName == "SubcontractorContactID") { return "Subcontractor_Contact_ID"; }
              
                return mobilePropertyName;
            }
            
            public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
            {
                var sqlName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
                if (sqlName == "Row_ID") { return true; }
                if (sqlName == "Extra_Index") { return true; }
                if (sqlName == "Field_Report_Index") { return true; }
                if (sqlName == "Extra_Type") { return true; }
                if (sqlName == "Identification_Number") { return true; }
                if (sqlName == "Description") { return true; }
                if (sqlName == "FR_XWC_UD_Txt") { return true; }
                if (sqlName == "FR_XWC_UD_Dt") { return true; }
                if (sqlName == "FR_XWC_UD_Chk") { return true; }
                if (sqlName == "FR_XWC_UD_Num") { return true; }
                if (sqlName == "Subcontractor_Contact_Name") { return true; }
                return false;
            }

            public static void Read(Reader reader, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, ref int columnIndex)
            {
                //read the base columns
                item._Id = reader.GetGuid(columnIndex++);
                item._RowVersion = reader.GetByteArray(columnIndex++, 8);
                
                //read the table columns
                if (!reader.IsDBNull(columnIndex)) { item.Extra_Index = reader.GetInt32(columnIndex); } else { item.Extra_Index = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Field_Report_Index = reader.GetInt32(columnIndex); } else { item.Field_Report_Index = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Extra_Type = reader.GetString(columnIndex); } else { item.Extra_Type = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Identification_Number = reader.GetString(columnIndex); } else { item.Identification_Number = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Description = reader.GetString(columnIndex); } else { item.Description = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.FR_XWC_UD_Txt = reader.GetString(columnIndex); } else { item.FR_XWC_UD_Txt = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.FR_XWC_UD_Dt = reader.GetDateTime(columnIndex); } else { item.FR_XWC_UD_Dt = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.FR_XWC_UD_Chk = reader.GetBoolean(columnIndex); } else { item.FR_XWC_UD_Chk = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.FR_XWC_UD_Num = reader.GetDecimal(columnIndex); } else { item.FR_XWC_UD_Num = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Operator_Stamp = reader.GetString(columnIndex); } else { item.Operator_Stamp = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Date_Stamp = reader.GetDateTime(columnIndex); } else { item.Date_Stamp = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Time_Stamp = reader.GetTimespan(columnIndex); } else { item.Time_Stamp = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Row_ID = reader.GetString(columnIndex); } else { item.Row_ID = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Row_Version = reader.GetString(columnIndex); } else { item.Row_Version = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Extra_Notes = reader.GetString(columnIndex); } else { item.Extra_Notes = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Subcontractor_Contact_Name = reader.GetString(columnIndex); } else { item.Subcontractor_Contact_Name = null; } columnIndex++;
				if (!reader.IsDBNull(columnIndex)) { item.Subcontractor_Contact_ID = reader.GetString(columnIndex); } else { item.Subcontractor_Contact_ID = null; } columnIndex++;
                
                //read any additional columns that don't belong to the table
                if (!reader.IsDBNull(columnIndex)) { item._AttachmentsCount = reader.GetInt32(columnIndex); } else { item._AttachmentsCount = null; } columnIndex++;
                
                //enroll the record in the transaction
                reader.Command.Transaction.EnrollRecord(item);
            }

            public static void Read(Reader reader, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
            {
                int columnIndex = 0;
                Read(reader, item, ref columnIndex);
            }
        
            public static void Read(Reader reader, PrimaryKeyContainer result)
            {
                while (reader.Read())
                {
                    int columnIndex = 0;
                    PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT();
                    item.Database = reader.Command.Transaction.Connection.Database;
                    Read(reader, item, ref columnIndex);
                    result.Add(item._Id, item);
                }

                //mark the result as 'clean'
                result._Dirty = false;
            }


            public static void Read(Reader reader, List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> orderedResult)
            {
                while (reader.Read())
                {
                    int columnIndex = 0;
                    PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT();
                    item.Database = reader.Command.Transaction.Connection.Database;
                    Read(reader, item, ref columnIndex);
                    orderedResult.Add(item);
                }
            }

            private static object[] CastColumn(IndexedSQLColumns column, object[] values)
            {
                List<object> list = new List<object>(values.Length);

                foreach (var value in values)
                {
                    switch (column)
                    {
                        case IndexedSQLColumns.Extra_Index:
                            list.Add(Convert.ToInt32(value));
                            break;

                        case IndexedSQLColumns.Field_Report_Index:
                            list.Add(Convert.ToInt32(value));
                            break;

                        case IndexedSQLColumns.Extra_Type:
                            list.Add(Convert.ToString(value));
                            break;

                        case IndexedSQLColumns.Identification_Number:
                            list.Add(Convert.ToString(value));
                            break;

                        case IndexedSQLColumns.Description:
                            list.Add(Convert.ToString(value));
                            break;

                        case IndexedSQLColumns.FR_XWC_UD_Txt:
                            list.Add(Convert.ToString(value));
                            break;

                        case IndexedSQLColumns.FR_XWC_UD_Dt:
                            list.Add(Convert.ToDateTime(value));
                            break;

                        case IndexedSQLColumns.FR_XWC_UD_Chk:
                            list.Add(Convert.ToBoolean(value));
                            break;

                        case IndexedSQLColumns.FR_XWC_UD_Num:
                            list.Add(Convert.ToDecimal(value));
                            break;

                        case IndexedSQLColumns.Row_ID:
                            list.Add(Convert.ToString(value));
                            break;

                        case IndexedSQLColumns.Subcontractor_Contact_Name:
                            list.Add(Convert.ToString(value));
                            break;

                        default:
                            list.Add(value);
                            break;

                    }
                }

                return list.ToArray();
            }

            private static object[] CastColumn(SQLColumns column, object[] values)
            {
                List<object> list = new List<object>(values.Length);

                foreach (var value in values)
                {
                    switch (column)
                    {
                        case SQLColumns._Id:
                            list.Add(Guid.Parse(value.ToString()));
                            break;
                        
                        case SQLColumns.Extra_Index:
                            list.Add(Convert.ToInt32(value));
                            break;

                        case SQLColumns.Field_Report_Index:
                            list.Add(Convert.ToInt32(value));
                            break;

                        case SQLColumns.Extra_Type:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Identification_Number:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Description:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.FR_XWC_UD_Txt:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.FR_XWC_UD_Dt:
                            list.Add(Convert.ToDateTime(value));
                            break;

                        case SQLColumns.FR_XWC_UD_Chk:
                            list.Add(Convert.ToBoolean(value));
                            break;

                        case SQLColumns.FR_XWC_UD_Num:
                            list.Add(Convert.ToDecimal(value));
                            break;

                        case SQLColumns.Operator_Stamp:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Date_Stamp:
                            list.Add(Convert.ToDateTime(value));
                            break;

                        case SQLColumns.Time_Stamp:
                            list.Add(TimeSpan.Parse(value.ToString()));
                            break;

                        case SQLColumns.Row_ID:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Row_Version:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Extra_Notes:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Subcontractor_Contact_Name:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns.Subcontractor_Contact_ID:
                            list.Add(Convert.ToString(value));
                            break;

                        case SQLColumns._AttachmentsCount:
                            list.Add(Convert.ToInt32(value));
                            break;

                        default:
                            list.Add(value);
                            break;

                    }
                }

                return list.ToArray();
            }

            public enum IndexedSQLColumns
            {
                _Id,
                Extra_Index, Field_Report_Index, Extra_Type, Identification_Number, Description, FR_XWC_UD_Txt, FR_XWC_UD_Dt, FR_XWC_UD_Chk, FR_XWC_UD_Num, Row_ID, Subcontractor_Contact_Name
            }
                        
            public enum SQLColumns
            {
                _Id,
                _RowVersion,
                Extra_Index, Field_Report_Index, Extra_Type, Identification_Number, Description, FR_XWC_UD_Txt, FR_XWC_UD_Dt, FR_XWC_UD_Chk, FR_XWC_UD_Num, Operator_Stamp, Date_Stamp, Time_Stamp, Row_ID, Row_Version, Extra_Notes, Subcontractor_Contact_Name, Subcontractor_Contact_ID,
                _AttachmentsCount
            }

            public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT()
            {
            }

            private static readonly string[] metaDataTaskPermissions = new string[]
            {
                "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EXTRA_WITH_CONTACT¦UnitTest",
                "MP > Field Reports"
            };

        #endregion

		#region Primary Key Classes ###############################################################################
		
			/// <summary>
			/// Provides a type safe key for this record.
			/// </summary>
			public class PrimaryKey : GuidRecord.PrimaryKey
			{
				public PrimaryKey(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey other) : base(other) { }
				public PrimaryKey(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item) : base(item) { }
				public PrimaryKey(Guid id) : base(id) { }
				public static implicit operator PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey(Guid id) { return new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey(id); }
				public static implicit operator Guid(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey key) { return key.Id; }
				public static implicit operator PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item) { return new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey(item._Id); }
			}
			
			/// <summary>
			/// Provides a type safe list of keys for this record.
			/// </summary>
			public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>
			{
				private bool _dirty;
				private List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> _deleted = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();

				public PrimaryKeyContainer() : base() { }
				public List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> ToList() { return this.Values.ToList(); }
				public int? TotalCount { get; set; }
				public bool _Dirty
				{
					get
					{
						foreach (var r in this.Values) { if (r._Dirty) return true; }
						return _dirty;
					}
					set
					{
						_dirty = value;
					}
				}
				public void EnrollInTransaction(Transaction transaction) 
				{ 
					foreach (var i in this.Values) 
					{ 
						transaction.EnrollRecord(i);
					}
				}
				public new void Add(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey key, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item) { base.Add(key, item); _dirty = true; }
				public void Add(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item) { base.Add(new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey(item), item); _dirty = true; }
				public new void Clear() { _deleted.AddRange(Values); _dirty = true; base.Clear(); }
				public new bool Remove(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.PrimaryKey key) { if (!ContainsKey(key)) return false; _deleted.Add(base[key]); _dirty = true; return base.Remove(key);	}
			}

		#endregion

		#region EnhancedList ##########################################################################################

            [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
            public class EnhancedList
            {
                public readonly List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> list = new List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>();

				public EnhancedList()
				{ }
				public EnhancedList(int capacity)
				{ list.Capacity = capacity; }
				public EnhancedList(List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> other)
				{ list = other; }


				public void Add(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { list.Add(item); }
                public void AddRange(IEnumerable<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> items)
                { list.AddRange(items); }
                public int BinarySearch(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { return list.BinarySearch(item); }
                public int BinarySearch(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, IComparer<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> comparer)
                { return list.BinarySearch(item, comparer); }
                public int BinarySearch(int index, int count, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, IComparer<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> comparer)
                { return list.BinarySearch(index, count, item, comparer); }
                public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
                public void Clear()
                { list.Clear(); }
                public bool Contains(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { return list.Contains(item); }
                public void CopyTo(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT[] array)
                { list.CopyTo(array); }
                public void CopyTo(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT[] array, int arrayIndex)
                { list.CopyTo(array, arrayIndex); }
                public void CopyTo(int index, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT[] array, int arrayIndex, int count)
                { list.CopyTo(index, array, arrayIndex, count); }
                public int Count { get { return list.Count; } }
                public bool Exists(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.Exists(match); }
                public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT Find(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.Find(match); }
                public List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> FindAll(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindAll(match); }
                public int FindIndex(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindIndex(match); }
                public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindIndex(startIndex, match); }
                public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindIndex(startIndex, count, match); }
                public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT FindLast(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindLast(match); }
                public int FindLastIndex(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindLastIndex(match); }
                public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindLastIndex(startIndex, match); }
                public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.FindLastIndex(startIndex, count, match); }
                public void ForEach(Action<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> action)
                { list.ForEach(action); }
                public List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>.Enumerator GetEnumerator()
                { return list.GetEnumerator(); }
                public List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> GetRange(int index, int count)
                { return list.GetRange(index, count); }
                public int IndexOf(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { return list.IndexOf(item); }
                public int IndexOf(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, int index)
                { return list.IndexOf(item, index); }
                public int IndexOf(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, int index, int count)
                { return list.IndexOf(item, index, count); }
                public void Insert(int index, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { list.Insert(index, item); }
                public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> collection)
                { list.InsertRange(index, collection); }
                public int LastIndexOf(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { return list.LastIndexOf(item); }
                public int LastIndexOf(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, int index)
                { return list.LastIndexOf(item, index); }
                public int LastIndexOf(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item, int index, int count)
                { return list.LastIndexOf(item, index, count); }
                public bool Remove(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT item)
                { return list.Remove(item); }
                public int RemoveAll(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.RemoveAll(match); }
                public void RemoveAt(int index)
                { list.RemoveAt(index); }
                public void RemoveRange(int index, int count)
                { list.RemoveRange(index, count); }
                public void Reverse()
                { list.Reverse(); }
                public void Reverse(int index, int count)
                { list.Reverse(index, count); }
                public void Sort()
                { list.Sort(); }
                public void Sort(Comparison<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> comparison)
                { list.Sort(comparison); }
                public void Sort(IComparer<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> comparer)
                { list.Sort(comparer); }
                public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> comparer)
                { list.Sort(index, count, comparer); }
                public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT[] ToArray()
                { return list.ToArray(); }
                public void TrimExcess()
                { list.TrimExcess(); }
                public bool TrueForAll(Predicate<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> match)
                { return list.TrueForAll(match); }
                    
                public static implicit operator List<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT>(PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList eList) { return eList.list; }
                
                public long TotalRowCount { get; set; }
            }
			
		#endregion
		
		#region ColumnInformation #################################################################################

			public class ColumnInformation
			{
                //____________________________________________________________________________________________
				//_Id
				public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
                
                //____________________________________________________________________________________________
				//_RowVersion
				public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
                
				//Extra_Index
				public static readonly Column Extra_Index = new Column("Extra_Index", Datatype.Int, true);
				//Field_Report_Index
				public static readonly Column Field_Report_Index = new Column("Field_Report_Index", Datatype.Int, true);
				//Extra_Type
				public static readonly Column Extra_Type = new Column("Extra_Type", Datatype.NVarchar, true, 0, 55);
				//Identification_Number
				public static readonly Column Identification_Number = new Column("Identification_Number", Datatype.NVarchar, true, 0, 17);
				//Description
				public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 55);
				//FR_XWC_UD_Txt
				public static readonly Column FR_XWC_UD_Txt = new Column("FR_XWC_UD_Txt", Datatype.NVarchar, true, 0, 105);
				//FR_XWC_UD_Dt
				public static readonly Column FR_XWC_UD_Dt = new Column("FR_XWC_UD_Dt", Datatype.DateTime2, true);
				//FR_XWC_UD_Chk
				public static readonly Column FR_XWC_UD_Chk = new Column("FR_XWC_UD_Chk", Datatype.Bit, true);
				//FR_XWC_UD_Num
				public static readonly Column FR_XWC_UD_Num = new Column("FR_XWC_UD_Num", Datatype.Decimal, true);
				//Operator_Stamp
				public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
				//Date_Stamp
				public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
				//Time_Stamp
				public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
				//Row_ID
				public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
				//Row_Version
				public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
				//Extra_Notes
				public static readonly Column Extra_Notes = new Column("Extra_Notes", Datatype.NVarchar, true);
				//Subcontractor_Contact_Name
				public static readonly Column Subcontractor_Contact_Name = new Column("Subcontractor_Contact_Name", Datatype.NVarchar, true, 0, 69);
				//Subcontractor_Contact_ID
				public static readonly Column Subcontractor_Contact_ID = new Column("Subcontractor_Contact_ID", Datatype.NVarchar, true, 0, 41);
                
				//_AttachmentsCount
				public static readonly Column _AttachmentsCount = new Column("_AttachmentsCount", Datatype.Int, true);

			
				public static Column GetFromName(string columnName, bool ignoreCase = false)
				{
					return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
				}

				public static Column GetFromEnum(SQLColumns column)
				{
					switch (column)
					{
						case SQLColumns._Id: return _Id;
						case SQLColumns._RowVersion: return _RowVersion;
						case SQLColumns.Extra_Index: return Extra_Index;
						case SQLColumns.Field_Report_Index: return Field_Report_Index;
						case SQLColumns.Extra_Type: return Extra_Type;
						case SQLColumns.Identification_Number: return Identification_Number;
						case SQLColumns.Description: return Description;
						case SQLColumns.FR_XWC_UD_Txt: return FR_XWC_UD_Txt;
						case SQLColumns.FR_XWC_UD_Dt: return FR_XWC_UD_Dt;
						case SQLColumns.FR_XWC_UD_Chk: return FR_XWC_UD_Chk;
						case SQLColumns.FR_XWC_UD_Num: return FR_XWC_UD_Num;
						case SQLColumns.Operator_Stamp: return Operator_Stamp;
						case SQLColumns.Date_Stamp: return Date_Stamp;
						case SQLColumns.Time_Stamp: return Time_Stamp;
						case SQLColumns.Row_ID: return Row_ID;
						case SQLColumns.Row_Version: return Row_Version;
						case SQLColumns.Extra_Notes: return Extra_Notes;
						case SQLColumns.Subcontractor_Contact_Name: return Subcontractor_Contact_Name;
						case SQLColumns.Subcontractor_Contact_ID: return Subcontractor_Contact_ID;
						case SQLColumns._AttachmentsCount: return _AttachmentsCount;
							
						default: throw new InvalidOperationException("Unknown SQL column Name");
					}
				}
				
				public static Column GetFromIndexedEnum(IndexedSQLColumns column)
				{
					switch (column)
					{
						case IndexedSQLColumns._Id: return _Id;
						case IndexedSQLColumns.Extra_Index: return Extra_Index;
						case IndexedSQLColumns.Field_Report_Index: return Field_Report_Index;
						case IndexedSQLColumns.Extra_Type: return Extra_Type;
						case IndexedSQLColumns.Identification_Number: return Identification_Number;
						case IndexedSQLColumns.Description: return Description;
						case IndexedSQLColumns.FR_XWC_UD_Txt: return FR_XWC_UD_Txt;
						case IndexedSQLColumns.FR_XWC_UD_Dt: return FR_XWC_UD_Dt;
						case IndexedSQLColumns.FR_XWC_UD_Chk: return FR_XWC_UD_Chk;
						case IndexedSQLColumns.FR_XWC_UD_Num: return FR_XWC_UD_Num;
						case IndexedSQLColumns.Row_ID: return Row_ID;
						case IndexedSQLColumns.Subcontractor_Contact_Name: return Subcontractor_Contact_Name;
						
						default: throw new InvalidOperationException("Unknown indexed SQL column Name");
					}
				}
			}
			
		#endregion
		
		#region WhereTerm ##########################################################################################
		
			public class WhereTerm : Sage.SQL.WhereTerm
	        {
	            public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
	            public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
	            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
	            public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
	        }

			public class WhereTerms : List<WhereTerm>
			{
				DyadicOperator dyadic = DyadicOperator.And;
				List<WhereTerms> innerTerms = new List<WhereTerms>();

				public WhereTerms() { }
				public WhereTerms(string dyadicOperator) { this.dyadic = (DyadicOperator)dyadicOperator; }
				public WhereTerms(DyadicOperator dyadicOperator) { this.dyadic = dyadicOperator; }

				public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }
				public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
				public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }
				public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }

				public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (ComparisonOperator)op, false, values); }
				public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
				public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }
				public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
				{
					var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
					term.CaseSensitive = caseSensitive;
					base.Add(term);
				}

				public void Add(WhereTerms inner)
				{
					this.innerTerms.Add(inner);
				}

				public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
				{
					var orTerms = new WhereTerms(DyadicOperator.Or);
					foreach (var c in columns)
					{
						orTerms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
					}

					Add(orTerms);
				}

				public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
				{
					var orTerms = new WhereTerms(DyadicOperator.Or);
					foreach (var c in columns)
					{
						orTerms.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
					}

					Add(orTerms);
				}

				public void SearchAllColumns(string criteria, bool caseSensitive)
				{
					var orTerms = new WhereTerms(DyadicOperator.Or);
					foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
					{
						orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
					}

					Add(orTerms);
				}

				public override string ToString()
				{
					if (Count == 0 && innerTerms.Count == 0) return string.Empty;

					return string.Format("WHERE (({0}))", CreateClause());
				}

				public string CreateClause()
				{
					List<string> terms = new List<string>();
					foreach (var x in this)
					{
						terms.Add(x.ToString());
					}

					foreach (var w in innerTerms)
					{
						terms.Add(w.CreateClause());
					}

					return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
				}

				public void BindParameters(Command command)
				{
					foreach (WhereTerm whereTerm in this)
					{
						whereTerm.BindParameters(command);
					}

					foreach (WhereTerms inner in innerTerms)
					{
						inner.BindParameters(command);
					}
				}
				
				public bool NeedsDateNow()
				{
				    foreach (WhereTerm whereTerm in this)
					{
					    if (whereTerm.NeedsDateNowDeclaration())
					    {
					        return true;
					    }
					}
					
				    foreach (WhereTerms inner in innerTerms)
					{
						if (inner.NeedsDateNow())
						{
						    return true;
						}
					}
						
				    return false;
			    }
			}
			
		#endregion
		
		#region OrderBy ############################################################################################
		
			public class OrderByTerm : Sage.SQL.OrderByTerm
			{
				public OrderByTerm(string columnName, string direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), (columnName))).ToString(), direction) { }
				public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
	            public OrderByTerm(string columnName, OrderByDirection direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), (columnName))).ToString(), direction) { }
	            public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
			}
			
			public class OrderByTerms : List<OrderByTerm>
			{
				public OrderByTerms() { Skip = 0; Take = int.MaxValue; TotalRowCount = 0; }
				public OrderByTerms(int skip, int take) { Skip = skip; Take = take; }
				public int Skip { get; set; }
                public int Take { get; protected set; }
                public long TotalRowCount { get; set; }

                public void Add(string columnName) { this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
				public void Add(string columnName, string direction) { this.Add(new OrderByTerm(columnName, direction)); }
				public void Add(SQLColumns column, string direction = "ASC") { this.Add(new OrderByTerm(column, direction)); }
	            public void Add(string columnName, OrderByDirection direction) { this.Add(new OrderByTerm(columnName, direction)); }
	            public void Add(SQLColumns column, OrderByDirection direction) { this.Add(new OrderByTerm(column, direction)); }
				public override string ToString()
				{
					if (this.Count == 0) return string.Empty;
					
					//generate a simple orderby statement
					string sql = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
					
					//only actually use OFFSET / FETCH if we're not using the default terms
					if (Skip != 0 || Take != int.MaxValue)
					{
                        sql += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
					}

					return sql;
				}	
			}
			
		#endregion
		
		#region Subtable ############################################################################################
		
			public class SubTable : Sage.SQL.Table
			{
				public SubTable(string name) : base(name) { }
		        public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
			}
			
		#endregion
	}
}
