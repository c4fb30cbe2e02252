/*
 * Stores and reads job-cost commitment records in a file-based data folder, mapping each
 * JCMCommitment entity to record type 12 through a lazily built JCMCommitmentDataMapper. Every
 * data operation first checks the file number taken at construction and quietly does nothing, or
 * returns null, false or an empty result, when it is zero. Each call builds a fresh GenericRecord,
 * loads the key or entity into it and then fetches, inserts, updates or deletes. Update compares
 * the stored DateTimeStamp and Row_ID with the caller's copy before writing. The same record
 * dictionary also supplies field definitions, item lists and display names for property names, and
 * field definitions found there are cached per repository instance.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    using AccountingCore.Entities;
    using AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;

    /// <summary>
    /// Repository for commitments that also serves field metadata, so UI code can ask for lengths,
    /// combo items and labels by entity property name instead of by stored field name.
    /// </summary>
    public class JCMCommitmentRepository : RepositoryBase<JCMCommitment, JCMCommitmentKey>, IJCMCommitmentRepository
    {

        #region Data Members

        /// <summary>
        /// Given to entities read back by Get and returned by QualifiedName, so the two always
        /// agree.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCommitmentRepository";


        //
        // Better known as the table number in marketing speak
        //

        private const int RecordNum = 12;

        //
        // This is so we do not lookup the dictionary everytime
        private VelreLor.AcctgInfrastructure.DataMappers.JCMCommitmentDataMapper _dataMapper;
        /// <summary>
        /// Cache of field definitions keyed by property name; only lookups that succeed are added,
        /// so a name that fails is looked up again on each request.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Maps entity property names, with underscores, to display labels, some of them shortened,
        /// for example "Approved_Commitment_CO_Amount" to "Approved Commtmnt CO Amnt"; lookups use
        /// the default comparer and so are case-sensitive.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            /*Basic Data*/
            {"Commitment", "Commitment"},
            {"Commitment_Type", "Commitment Type"},
            {"Description", "Description"},
            {"Vendor", "Vendor"},
            {"Date", "Date"},
            {"Unit_Price_Commitment", "Unit Price Commitment"},
            {"Job", "Job"},
            {"Extra", "Extra"},
            {"Retainage_Percent", "Retainage Percent"},
            {"Tax", "Tax"},
            {"Amount", "Amount"},
            {"Release_to_Accounting", "Release to Accounting"},
            {"Committed_to_JC", "Committed to JC"},
            {"On_Hold", "On Hold"},
            {"Closed", "Closed"},
            {"Printed", "Printed"},
            {"Approved_Commitment_CO_Amount", "Approved Commtmnt CO Amnt"},
            {"Approved_Commitment_CO_Tax_Amount", "Apprvd Commtmn CO Tax Amn"},
            {"Pending_Commitment_CO_Amount", "Pending Commitmnt CO Amnt"},
            {"Pending_Commitment_CO_Tax_Amount", "Pndng Commtmnt CO Tax Amn"},

            /*Historical*/
            {"Amount_Invoiced", "Amount Invoiced"},
            {"Amount_Being_Retained", "Amount Being Retained"},
            {"Amount_Paid", "Amount Paid"},
            {"Contract_Amount_Cancelled", "Contract Amount Cancelled"},
            {"Approved_Commitment_CO_Cancelled", "Apprvd Commtmnt CO Cnclld"},
            {"Pending_Commitment_CO_Cancelled", "Pendng Commtmnt CO Cnclld"},
            {"Last_Invoice", "Last Invoice"},
            {"Last_Bank_Account", "Last Bank Account"},
            {"Last_Check", "Last Check"},
            {"Last_Check_Date", "Last Check Date"},

            /*MisCellaneous*/
            {"To_Address_1", "To Address 1"},
            {"To_Address_2", "To Address 2"},
            {"To_City", "To City"},
            {"To_State", "To State"},
            {"To_ZIP_Code", "To ZIP Code"},
            {"Ship_To_Address_1", "Ship To Address 1"},
            {"Ship_To_Address_2", "Ship To Address 2"},
            {"Ship_To_City", "Ship To City"},
            {"Ship_To_State", "Ship To State"},
            {"Ship_To_ZIP_Code", "Ship To ZIP Code"},
            {"Ordered_By", "Ordered By"},
            {"Terms", "Terms"},
            {"Ship_Via", "Ship Via"},
            {"Free_on_Board", "Free on Board"},
            {"Misc_Alpha_5", "Misc Alpha 5"},
            {"Delivery_Date", "Delivery Date"},
            {"Misc_Date_2", "Misc Date 2"},
            {"Misc_Date_3", "Misc Date 3"},
            {"Scope_of_Work", "Scope of Work"},
            {"Startup_Notification_Date", "Startup Notification Date"},
            {"Scheduled_Start_Date", "Scheduled Start Date"},
            {"Actual_Start_Date", "Actual Start Date"},
            {"Scheduled_Completion_Date", "Scheduled Completion Date"},
            {"Actual_Completion_Date", "Actual Completion Date"},
            {"Workers_Comp_Required", "Workers' Comp Required"},
            {"Workers_Comp_Company", "Workers' Comp Company"},
            {"Workers_Comp_Policy", "Workers' Comp Policy"},
            {"Workers_Comp_Eff_Date", "Workers' Comp Eff Date"},
            {"Workers_Comp_Exp_Date", "Workers' Comp Exp Date"},
            {"Workers_Comp_Limit", "Workers' Comp Limit"},
            {"Workers_Comp_Received", "Workers' Comp Received"},
            {"Workers_Comp_Rec_Date", "Workers' Comp Rec Date"},
            {"Workers_Comp_Received_By", "Workers' Comp Received By"},
            {"Workers_Comp_Override", "Workers' Comp Override"},
            {"Automobile_Required", "Automobile Required"},
            {"Automobile_Company", "Automobile Company"},
            {"Automobile_Policy", "Automobile Policy"},
            {"Automobile_Effective_Date", "Automobile Effective Date"},
            {"Automobile_Exp_Date", "Automobile Exp Date"},
            {"Automobile_Limit", "Automobile Limit"},
            {"Automobile_Received", "Automobile Received"},
            {"Automobile_Received_Date", "Automobile Received Date"},
            {"Automobile_Received_By", "Automobile Received By"},
            {"Automobile_Override", "Automobile Override"},
            {"Gen_Liability_Required", "Gen Liability Required"},
            {"General_Liability_Company", "General Liability Company"},
            {"General_Liability_Policy", "General Liability Policy"},
            {"Gen_Liability_Eff_Date", "Gen Liability Eff Date"},
            {"Gen_Liability_Exp_Date", "Gen Liability Exp Date"},
            {"General_Liability_Limit", "General Liability Limit"},
            {"Gen_Liability_Received", "Gen Liability Received"},
            {"Gen_Liability_Rec_Date", "Gen Liability Rec Date"},
            {"Gen_Liability_Received_By", "Gen Liability Received By"},
            {"Gen_Liability_Override", "Gen Liability Override"},
            {"Umbrella_Required", "Umbrella Required"},
            {"Umbrella_Company", "Umbrella Company"},
            {"Umbrella_Policy", "Umbrella Policy"},
            {"Umbrella_Effective_Date", "Umbrella Effective Date"},
            {"Umbrella_Expiration_Date", "Umbrella Expiration Date"},
            {"Umbrella_Limit", "Umbrella Limit"},
            {"Umbrella_Received", "Umbrella Received"},
            {"Umbrella_Received_Date", "Umbrella Received Date"},
            {"Umbrella_Received_By", "Umbrella Received By"},
            {"Umbrella_Override", "Umbrella Override"},
            {"Custom_1_Required", "Custom 1 Required"},
            {"Custom_1_Company", "Custom 1 Company"},
            {"Custom_1_Policy", "Custom 1 Policy"},
            {"Custom_1_Effective_Date", "Custom 1 Effective Date"},
            {"Custom_1_Expiration_Date", "Custom 1 Expiration Date"},
            {"Custom_1_Limit", "Custom 1 Limit"},
            {"Custom_1_Received", "Custom 1 Received"},
            {"Custom_1_Received_Date", "Custom 1 Received Date"},
            {"Custom_1_Received_By", "Custom 1 Received By"},
            {"Custom_1_Override", "Custom 1 Override"},
            {"Custom_2_Required", "Custom 2 Required"},
            {"Custom_2_Company", "Custom 2 Company"},
            {"Custom_2_Policy", "Custom 2 Policy"},
            {"Custom_2_Effective_Date", "Custom 2 Effective Date"},
            {"Custom_2_Expiration_Date", "Custom 2 Expiration Date"},
            {"Custom_2_Limit", "Custom 2 Limit"},
            {"Custom_2_Received", "Custom 2 Received"},
            {"Custom_2_Received_Date", "Custom 2 Received Date"},
            {"Custom_2_Received_By", "Custom 2 Received By"},
            {"Custom_2_Override", "Custom 2 Override"},
            {"Company_Verbal_Approval", "Company Verbal Approval"},
            {"Contract_Issued_By", "Contract Issued By"},
            {"Contract_Signed_By", "Contract Signed By"},
            {"Contract_Signed_Date", "Contract Signed Date"},
            {"Vend_Verb_Apprvl_Due_Date", "Vend Verb Apprvl Due Date"},
            {"Vendor_Verbal_Apprvl_Rec", "Vendor Verbal Apprvl Rec"},
            {"Vendor_Verbal_Approval", "Vendor Verbal Approval"},
            {"Vendor_Apprvl_Signed_By", "Vendor Apprvl Signed By"},
            {"Vendor_Apprvl_Signed_Date", "Vendor Apprvl Signed Date"},
            {"Cntrct_to_be_Issued_Date", "Cntrct to be Issued Date"},
            {"Contract_Issued", "Contract Issued"},
            {"Signed_Contract_Due_Date", "Signed Contract Due Date"},
            {"Signed_Contract_Received", "Signed Contract Received"},
            {"Ins_Certificate_Due_Date", "Ins Certificate Due Date"},
            {"Ins_Certificate_Received", "Ins Certificate Received"},
            {"Misc_Checklst_1", "Misc Checklst 1"},
            {"Misc_Checklst_1_Date", "Misc Checklst 1 Date"},
            {"Misc_Checklst_2", "Misc Checklst 2"},
            {"Misc_Checklst_2_Date", "Misc Checklst 2 Date"},
            {"Misc_Checklst_3", "Misc Checklst 3"},
            {"Misc_Checklst_3_Date", "Misc Checklst 3 Date"},
            {"Misc_Checklst_4", "Misc Checklst 4"},
            {"Misc_Checklst_4_Date", "Misc Checklst 4 Date"},
            {"Performance_Bond_Req", "Performance Bond Req"},
            {"Performance_Bond_Due_Date", "Performance Bond Due Date"},
            {"Performance_Bond_Rec", "Performance Bond Rec"},
            {"Performance_Bond_Amount", "Performance Bond Amount"},
            {"Performance_Bond_Surety", "Performance Bond Surety"},
            {"Performance_Bond_Contact", "Performance Bond Contact"},
            {"Performance_Bond_Phone", "Performance Bond Phone"},
            {"Payment_Bond_Required", "Payment Bond Required"},
            {"Payment_Bond_Due_Date", "Payment Bond Due Date"},
            {"Payment_Bond_Received", "Payment Bond Received"},
            {"Payment_Bond_Amount", "Payment Bond Amount"},
            {"Payment_Bond_Surety", "Payment Bond Surety"},
            {"Payment_Bond_Contact", "Payment Bond Contact"},
            {"Payment_Bond_Phone", "Payment Bond Phone"},
            {"Doc_ID", "Doc ID"},
            {"Master_Compliance_Approvl", "Master Compliance Approvl"},
            {"Cert_Report_Last_Gen_Date", "Cert Report Last Gen Date"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"}
        };

        #endregion

        #region Constructors

        public JCMCommitmentRepository()
        {
            //
            // Defaults already set in fields
            //
        }

        /// <summary>
        /// Takes both the folder path and the file number from the connection, then opens the
        /// session through the overridable OpenSession.
        /// </summary>
        public JCMCommitmentRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        /// <summary>
        /// The connection is checked before the folder, so with both null the exception names
        /// "connect", and _fileNum is already set when the folder check throws.
        /// </summary>
        public JCMCommitmentRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");
            else
                _fileNum = connect.GetFileNum("MASTER.JCM", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Replaces any folder given earlier with a new DataFolder that uses the default cursor
        /// mode, and sets the file number that every later call checks against zero.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, default(Sage.Data.CRE.Transactional.CursorMode), "", "");
            _fileNum = fileNum;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the key is filled into a new entity, so the check matches on the key alone and
        /// ignores every other value.
        /// </summary>
        public bool Exists(JCMCommitmentKey key)
        {
            if (_fileNum == 0)
                return false;

            var r = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum,
                DataMapper) { Data = new JCMCommitment { PrimaryKey = key } };

            // Passes false as the second argument, where Remove passes true to the same call.
            return r.Exists(0, false);
        }

        /// <summary>
        /// Returns null both when no file is open and when no record matches the key, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public override JCMCommitment Get(JCMCommitmentKey key)
        {
            if (_fileNum == 0)
                return null;

            var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCMCommitment { PrimaryKey = key }
            };

            if (gRec.FetchEQ(0))
            {
                // Stamps the qualified name directly and does not go through Initialize, so
                // EditedState on the returned entity is left as the mapper produced it.
                gRec.Data.RepositoryQualifiedName = QName;
                return gRec.Data;
            }

            return null;
        }

        /// <summary>
        /// With no file open the entity is dropped without an error, so the caller gets no sign
        /// that nothing was stored.
        /// </summary>
        public override void Add(JCMCommitment entity)
        {
            if (_fileNum == 0)
                return;

            // Row_ID is cleared before the insert, so any value the caller set is discarded.
            entity.Row_ID = null;
            var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };

            // If the refetch below fails, the insert has already been issued, yet the caller still
            // gets a DataException.
            gRec.Insert();

            // Refetch the record so we can get our new Key
            if (!gRec.FetchEQ(0))
                throw new DataException(
                    string.Format(CultureInfo.CurrentCulture, "Data Conflict: JCMCommitment could not be added."));
        }

        /// <summary>
        /// A missing key is not an error: the delete runs only when the record is found.
        /// </summary>
        public override void Remove(JCMCommitmentKey key)
        {
            if (_fileNum == 0)
                return;

            var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCMCommitment { PrimaryKey = key }
            };

            if (gRec.Exists(0, true))
                gRec.Delete();
        }

        /// <summary>
        /// Uses optimistic concurrency: the stored record is read and compared with the caller's
        /// copy before anything is written, so an entity read before someone else saved fails
        /// instead of overwriting that save.
        /// </summary>
        public override void Update(JCMCommitment entity)
        {
            if (_fileNum == 0)
                return;

            var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCMCommitment { PrimaryKey = entity.PrimaryKey }
            };

            // Only the key is loaded before the fetch, so after a match gRec.Data holds the stored
            // values that the checks below compare against the caller's entity.
            if (gRec.FetchEQ(0, true))
            {
                // A changed timestamp means the record was saved after the caller read it; the
                // stored copy goes into the exception so the caller can see what is there now.
                if (!gRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // Releases the locks taken by the fetch before throwing, so a rejected update
                    // leaves the record unlocked.
                    gRec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(
                        string.Format(CultureInfo.CurrentCulture, "Data Conflict:  DateTimeStamp has changed."),
                        gRec.Data);
                }

                // Row_ID may not differ between the caller's copy and the stored record, even when
                // the timestamps match.
                if (!gRec.Data.Row_ID.Equals(entity.Row_ID))
                {
                    gRec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(
                        string.Format(CultureInfo.CurrentCulture, "Data Conflict:  Row_ID cannot be changed."),
                        gRec.Data);
                }

                // Only after both checks pass is the caller's entity put in place of the fetched
                // data and written.
                gRec.Data = entity;
                gRec.Update();

                //
                // Refetch the record so we can update all timestamps.
                //
                gRec.FetchEQ(0, false);
            }
            else
                throw new DataConflictWithObjectException(
                    string.Format(CultureInfo.CurrentCulture, "Data Conflict:  JCMCommitment does not exist."), null);
        }

        /// <summary>
        /// This method gets the length of a given property on the entity.
        /// </summary>
        /// <param name="propertyName">The property name. Not the same as the field name.</param>
        /// <returns></returns>
        public ushort GetFieldLength(string propertyName)
        {
            // For an unknown property this is the length held by a default FieldDef, since
            // GetFieldDef returns one instead of throwing.
            var fieldDef = GetFieldDef(propertyName);

            // The cast to ushort takes the low 16 bits of the stored length.
            return (ushort)fieldDef.FieldLength;
        }

        /// <summary>
        /// Resolves in three steps: property name to stored field name through the mapper, field
        /// name to field number, then field number to its definition in the record dictionary.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            // Cached entries are returned without checking _fileNum, so a definition found earlier
            // is still served after the file number changes.
            if (_fieldDefs.ContainsKey(propertyName))
                return _fieldDefs[propertyName];

            // A default FieldDef is what callers get when no file is open or the lookup fails; it
            // is never cached, so a later call tries again.
            var fieldDef = new FieldDef();

            if (_fileNum != 0)
            {
                try
                {
                    // The record is built only to reach its dictionary; no key is loaded and
                    // nothing is fetched.
                    var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var f = DataMapper.GetFieldMapping(propertyName);
                    var fnum = gRec.Dictionary.GetFieldNum(f);
                    fieldDef = gRec.Dictionary.GetFieldDef(fnum);

                    // Reached only when every step above succeeded, so the cache never holds a
                    // default FieldDef.
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                    // field not found
                }
            }

            return fieldDef;
        }

        /// <summary>
        /// Returns one numbered item of a field's item list, tagged with the file, field and item
        /// numbers so the caller can trace it back.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // On any failure this fresh ItemAlpha is returned without the FieldID, FileID and
            // ItemID set below.
            var itemAlpha = new ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
                    var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var f = DataMapper.GetFieldMapping(propertyName);
                    var fnum = gRec.Dictionary.GetFieldNum(f);

                    itemAlpha = gRec.Dictionary.GetItemAlpha(fnum, itemNumber);
                    itemAlpha.FieldID = fnum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    // field not found
                }
            }

            return itemAlpha;
        }

        /// <summary>
        /// Lists every item of a field, numbered from 1 up to and including NumItems; with NumItems
        /// of 3 it asks for items 1, 2 and 3.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var items = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                // An exception part way through the loop is swallowed, so the list returned may
                // hold only the items read before the failure.
                try
                {
                    var gRec = new GenericRecord<JCMCommitment>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var f = DataMapper.GetFieldMapping(propertyName);
                    var fnum = gRec.Dictionary.GetFieldNum(f);
                    // Unlike GetFieldDef this lookup bypasses the _fieldDefs cache and reads the
                    // definition from the dictionary each time.
                    var fd = gRec.Dictionary.GetFieldDef(fnum);

                    for (var i = 1; i <= fd.NumItems; i++)
                    {
                        var itemAlpha = gRec.Dictionary.GetItemAlpha(fnum, i);
                        itemAlpha.FieldID = fnum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;

                        items.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                    // field not found
                }
            }

            return items;
        }


        /// <summary>
        /// Retrieve Human readable description for property.
        /// </summary>
        /// <param name="propertyName">name<see cref="string"/></param>
        /// <returns>string</returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            // "On_Hold" gives "On Hold", while "on_hold" gives null because the keys are matched
            // exactly.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var description);

            return description;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Marks an entity as freshly read and tags it with this repository's qualified name.
        /// </summary>
        public override void Initialize(JCMCommitment entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Read;
        }

        /// <summary>
        /// Has no try/catch, unlike the metadata methods above, so any exception from the mapper
        /// reaches the caller.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        #endregion
        #region Properties

        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }

        /// <summary>
        /// The mapper is created on first use and then reused; it is handed GetFieldDef so it can
        /// ask for field definitions through this repository and its cache.
        /// </summary>
        private JCMCommitmentDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCMCommitmentDataMapper(GetFieldDef));

        #endregion
    }
}
