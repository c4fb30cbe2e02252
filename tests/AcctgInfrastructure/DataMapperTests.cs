/*
 * Tests data mappers that move values between engine record fields and entities. MapperRecord
 * stands in for a record: it keeps a FieldDef and a typed value for each field, and Load calls
 * BeginLoadData, then SetField for each listed field, then EndLoadData. FieldDefOf gives a
 * mapper's constructor a lookup that calls back into that same mapper, so each test declares the
 * variable as null and assigns it afterwards. Other tests check key-field lists, write-then-read
 * round trips on entities and the list data that MetaDataField builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AcctgInfrastructure.Repositories.MetaData;
using Xunit;

namespace Backend.Tests.AcctgInfrastructure
{
    /// <summary>
    /// A record as the data folder hands it to GenericRecord: one typed value per field, each of the type its
    /// FieldDef gives (blank dates come back as DBNull), loaded into the entity the way GenericRecord does.
    /// </summary>
    internal sealed class MapperRecord
    {
        /// <summary>
        /// Both dictionaries are keyed by field name; defining a name again overwrites its
        /// definition and value.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _defs = new Dictionary<string, FieldDef>();
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public MapperRecord Field(string name, Type type, object value, int decimals = 0)
        {
            _defs[name] = new FieldDef { FieldName = name, DataType = type, NumericDecimalPlaces = decimals };
            // Null becomes DBNull, as blank dates arrive. Any other value is converted to the
            // declared type, so the int 7 is stored as the double 7.0.
            _values[name] = value == null ? DBNull.Value : Convert.ChangeType(value, type);
            return this;
        }

        /// <summary>The field definition of a property, through the mapper's own property-to-field mapping (the repositories' GetFieldDef).</summary>
        public Func<string, FieldDef> FieldDefOf(Func<IEnhancedDataMapper> mapper)
        {
            // The delegate is called on each lookup, so the mapper may be assigned after this
            // lambda is built. An unmapped or undefined field throws KeyNotFoundException.
            return propertyName => _defs[mapper().GetFieldMapping(propertyName)];
        }

        public T Load<T>(IDataMapper mapper, IEnumerable<string> fields) where T : new()
        {
            var data = new T();
            mapper.BeginLoadData(data);
            foreach (string field in fields)
            {
                // A listed field that the record never defined throws KeyNotFoundException, so a
                // record must define every field it loads.
                mapper.SetField(data, field, _values[field]);
            }
            mapper.EndLoadData(data);
            return data;
        }
    }

    public class DataMapperTests
    {
        [Fact]
        public void RfiIsReadFromItsRecord()
        {
            var record = new MapperRecord()
                .Field("RID", typeof(double), 7).Field("RJOB", typeof(double), 3).Field("RNUM", typeof(string), "RFI-12")
                .Field("RDATE", typeof(DateTime), null).Field("RCLOSE", typeof(bool), true).Field("RSUB", typeof(string), "Door hardware")
                .Field("RURGEN", typeof(string), "H").Field("RDRAW", typeof(string), "A-101").Field("RSS", typeof(string), "08 71 00")
                .Field("RQUEST", typeof(string), "Which closer?").Field("RREQDT", typeof(DateTime), new DateTime(2024, 3, 1))
                .Field("RRECNUM", typeof(string), "R1").Field("RSCHIMP", typeof(bool), false).Field("RTIME", typeof(string), "2d")
                .Field("RCOST", typeof(bool), true).Field("RAMT", typeof(string), "1200").Field("RANS", typeof(string), "LCN 4040")
                .Field("RSTAT", typeof(string), "Open").Field("RANSDT", typeof(DateTime), null).Field("RRETDT", typeof(DateTime), null)
                .Field("RFWDDT", typeof(DateTime), null).Field("RCC", typeof(string), "").Field("RFRWD", typeof(string), "Architect")
                .Field("RSRTNUM", typeof(string), "00012").Field("RCEID", typeof(double), 0).Field("ROPSTMP", typeof(string), "jdoe")
                .Field("RDTSTMP", typeof(DateTime), new DateTime(2024, 3, 5)).Field("RTMSTMP", typeof(DateTime), new DateTime(1, 1, 1, 10, 15, 30))
                .Field("RRWID", typeof(string), "row-7").Field("RRWVR", typeof(string), "v2");
            // Declaring the variable first lets the lambda capture it; the lambda is only called
            // after the assignment.
            PJRFIDataMapper mapper = null;
            mapper = new PJRFIDataMapper(record.FieldDefOf(() => mapper));

            // Loading every field from GetFields requires the record above to define each one.
            var rfi = record.Load<PJRFI>(mapper, mapper.GetFields());

            Assert.Equal(7, rfi.RFI_Index);
            Assert.Equal("RFI-12", rfi.Number);
            // RDATE was given as null, so it arrives as DBNull and the date comes out null.
            Assert.Null(rfi.Date);
            Assert.Equal(new DateTime(2024, 3, 1), rfi.Required_Date);
            Assert.Equal("00012", rfi.RNUM_Sort_Key);
            // The stamp is rebuilt from its date field and its time field.
            Assert.Equal(new DateTime(2024, 3, 5, 10, 15, 30), rfi.DateTimeStamp);
            // Key number 4 orders by job and then by the sort number.
            Assert.Equal(new[] { "RJOB", "RSRTNUM" }, mapper.GetKeyFields(4));
            Assert.Equal("RFI-12", mapper.GetField(rfi, "RNUM"));
        }

        [Fact]
        public void FieldReportIsReadFromItsRecord()
        {
            var record = new MapperRecord()
                .Field("FRID", typeof(double), 41).Field("FRJOB", typeof(string), "1001").Field("FRFIN", typeof(bool), false)
                .Field("FRDESC", typeof(string), "Pour level 2").Field("FRDATE", typeof(DateTime), new DateTime(2024, 6, 3))
                .Field("FRTYPE", typeof(string), "Daily").Field("FRNUM", typeof(string), "FR-41").Field("FRLOG", typeof(bool), true)
                .Field("FRCRBY", typeof(string), "jdoe").Field("FRCRDTE", typeof(DateTime), null).Field("FRCRTME", typeof(DateTime), null)
                .Field("FRSTMP", typeof(string), "jdoe").Field("FRDSTMP", typeof(DateTime), new DateTime(2024, 6, 4))
                .Field("FRTSTMP", typeof(DateTime), new DateTime(1, 1, 1, 17, 45, 0))
                .Field("FRRWID", typeof(string), "row-41").Field("FRRWVR", typeof(string), "v1");
            PJFRFieldReportDataMapper mapper = null;
            mapper = new PJFRFieldReportDataMapper(record.FieldDefOf(() => mapper));

            var report = record.Load<PJFRFieldReport>(mapper, mapper.GetFields());

            Assert.Equal(41, report.Field_Report_Index);
            Assert.Equal("1001", report.Job);
            Assert.Equal(new DateTime(2024, 6, 3), report.Date);
            Assert.True(report.Start_Logging);
            Assert.Null(report.Created_Date);
            // The date comes from FRDSTMP and the time of day from FRTSTMP, 17:45:00.
            Assert.Equal(new DateTime(2024, 6, 4, 17, 45, 0), report.DateTimeStamp);
            Assert.Equal("FRRWID", mapper.GetFieldMapping("Row_ID"));
        }

        [Fact]
        public void JobIsReadFromItsRecordWithTheDecimalsOfItsFieldDefinition()
        {
            var record = new MapperRecord()
                .Field("JOB", typeof(string), "1001").Field("JDESC", typeof(string), "Library addition")
                .Field("JSTATUS", typeof(short), 2).Field("JRTNPCT", typeof(double), 12.3456, decimals: 2);
            JCMJobDataMapper mapper = null;
            mapper = new JCMJobDataMapper(record.FieldDefOf(() => mapper));

            // GenericRecord may load a chosen subset of the mapper's fields (its field overrides).
            var job = record.Load<JCMJob>(mapper, new[] { "JOB", "JDESC", "JSTATUS", "JRTNPCT" });

            Assert.Equal("1001", job.Job);
            Assert.Equal("Library addition", job.Description);
            // Rounding 12.3456 to the field's 2 decimals gives 12.35.
            Assert.Equal(12.35, job.Retainage_Percent);
            // GetField returns object, so the value is converted before it is compared with a
            // short.
            Assert.Equal((short)2, Convert.ToInt16(mapper.GetField(job, "JSTATUS")));
            Assert.Contains("JRTNPCT", mapper.GetFields());
        }

        [Fact]
        public void BankAccountCashFlagsReadBackTheValueTheyWrite()
        {
            var mapper = new CMMBankAccountDataMapper();
            var saved = new CMMBankAccount { APUseBaseCashAccount = true, PMUseBaseCashAccount = false };
            // PMUseBaseCashAccount starts true here, so the false written from the saved record
            // must actually overwrite it.
            var copy = new CMMBankAccount { PMUseBaseCashAccount = true };

            mapper.SetField(copy, "BAPCABF", mapper.GetField(saved, "BAPCABF"));
            mapper.SetField(copy, "BPMCABF", mapper.GetField(saved, "BPMCABF"));

            Assert.True(copy.APUseBaseCashAccount);
            Assert.False(copy.PMUseBaseCashAccount);
        }

        [Fact]
        public void CommitmentChangeOrderPrintedFlagAndAmountsReadBackTheValueTheyWrite()
        {
            var mapper = new VelreLor.Accounting.DAL.CommitmentCODataMapper();
            // SetupAllProperties makes the mocked interface's properties keep the values the
            // mapper writes.
            var changeOrder = new Mock<VelreLor.Accounting.Domain.ICommitmentCO>().SetupAllProperties().Object;

            mapper.SetField(changeOrder, "UPRNTED", true);
            mapper.SetField(changeOrder, "UTAXAMT", 12.5);
            mapper.SetField(changeOrder, "UAMT", 250.0);

            // GetField returns a boxed value, which is compared against the boxed expected value.
            Assert.Equal(true, mapper.GetField(changeOrder, "UPRNTED"));
            Assert.Equal(12.5, mapper.GetField(changeOrder, "UTAXAMT"));
            Assert.Equal(250.0, mapper.GetField(changeOrder, "UAMT"));
        }

        [Fact]
        public void MeetingMinutesItemKey16SortsBySubject()
        {
            // A null constructor argument is enough here; GetKeyFields(16) needs no field
            // definitions.
            var mapper = new PJDMeetingMinutesItemDataMapper(null);

            Assert.Equal(new[] { "MIMID", "MISUBJ", "MINUM" }, mapper.GetKeyFields(16));
        }

        [Fact]
        public void ChoiceFieldListsEachItemsIdAbbreviationAndDescription()
        {
            var items = new[]
            {
                new ItemAlpha { ItemID = 1, Value = "O", Description = "Open" },
                new ItemAlpha { ItemID = 2, Value = "C", Description = "Closed" }
            };

            // X_COMBO marks a choice field; its items fill ListData.
            var field = new MetaDataField(new FieldDef { FieldName = "STATUS", FieldType = "X_COMBO" }, items);

            var rows = field.ListData.Tables[0].Rows;
            Assert.Equal(2, field.NumItems);
            // Row 1 holds the second item, with its ItemID given as the string "2".
            Assert.Equal(new object[] { "2", "C", "Closed" }, rows[1].ItemArray);
        }
    }
}
