/*
 * Supplies the record-specific details that the generic field report logging base class needs for
 * PJFRJournalEntry rows. The constructor fixes the audit repository, table name and readable
 * label, and the sealed get-only overrides hand them to the base. From one PJFRJournalEntryFull,
 * the other overrides give the owning field report index, three labelled key values and a numbered
 * set of fields to log. Unlike the services for extras, labor and the field report header, this
 * one has no contact field and therefore no reserved slot.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    /// <summary>
    /// PJFRJournalEntry logging service class, describes how to disable pervasive table 
    /// and logs create/update/delete operations for PJFRJournalEntry entity
    /// </summary>
    public class PJFRJournalEntryLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRJournalEntryFull>
    {
	    /// <summary>
	    /// Maps a PJFRJournalEntry property to the metadata whose FieldLabel names it in the log.
	    /// </summary>
	    private readonly IMetadataDictionary _metadataDictionary;

	    /// <summary>
	    /// A null argument throws ArgumentNullException. The table name and label are constant for
	    /// journal entries.
	    /// </summary>
	    public PJFRJournalEntryLoggingService(IMetadataDictionary metadataDictionary, IAuditSetupRepository auditSetupRepository)
	    {
		    _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
		    AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
		    PervasiveTableName = "PJF_FIELDREPORTS_JOURNAL_ENTRY";
		    PervasiveTableHumanReadableName = "FieldReportJournalEntry";
	    }

	    /// <summary>
	    /// These are get-only and set once by the constructor. Sealing them stops a subclass of
	    /// this class from overriding them.
	    /// </summary>
	    protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
	    protected sealed override string PervasiveTableHumanReadableName { get; }
	    protected sealed override string PervasiveTableName { get; }

	    /// <summary>
	    /// Returns the index of the field report this entry belongs to, as a double, read from the
	    /// wrapped JournalEntry, which must not be null.
	    /// </summary>
	    protected sealed override double GetFieldReportIndex(PJFRJournalEntryFull entity)
	    {
		    return entity.JournalEntry.Field_Report_Index;
	    }

	    /// <summary>
	    /// The description, owning report index and entry index identify the entry. Each is
	    /// formatted with the invariant culture so the text does not depend on the current culture.
	    /// </summary>
	    protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRJournalEntryFull entity)
	    {
		    return new List<Tuple<string, string>>
		    {
			    new Tuple<string, string>(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Journal_Entry_Description))].FieldLabel, entity.JournalEntry.Journal_Entry_Description.ToString(System.Globalization.CultureInfo.InvariantCulture)),
			    new Tuple<string, string>(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Field_Report_Index))].FieldLabel, entity.JournalEntry.Field_Report_Index.ToString(System.Globalization.CultureInfo.InvariantCulture)),
				new Tuple<string, string>(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Journal_Entry_Index))].FieldLabel, entity.JournalEntry.Journal_Entry_Index.ToString(System.Globalization.CultureInfo.InvariantCulture))
		    };
	    }


	    /// <summary>
	    /// Keys run from 0 to 6 with no placeholder, because journal entries carry no contact
	    /// record.
	    /// </summary>
	    protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRJournalEntryFull entity)
	    {
		    var data = new Dictionary<int, Tuple<string, string, string>>();
		    int counter = -1;
		    
		    // Journal_Cat takes key 0. Each following line passes the field's metadata and value
		    // to the inherited GetFieldModificationInfo, so the order of the lines decides each
		    // field's key.
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Journal_Cat))], entity.JournalEntry.Journal_Cat));
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Journal_Entry_Description))], entity.JournalEntry.Journal_Entry_Description));
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Time))], entity.JournalEntry.Time));
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.FR_JRN_UD_Txt))], entity.JournalEntry.FR_JRN_UD_Txt));
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.FR_JRN_UD_Dt))], entity.JournalEntry.FR_JRN_UD_Dt));
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.FR_JRN_UD_Chk))], entity.JournalEntry.FR_JRN_UD_Chk));
		    data.Add(++counter, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.FR_JRN_UD_Num))], entity.JournalEntry.FR_JRN_UD_Num));
            
		    return data;
	    }
	}
}
