//PROJECT NAME: VelreLor.AcctgInfrastructure
using System;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Moves values between a PJTransmittal entity and a record addressed by short field names, and
    /// translates entity property names to those field names through FieldMappings. SetField and
    /// GetField handle every name that GetFields lists; other names and other object types are
    /// ignored.
    /// </summary>
    public class PJTransmittalDataMapper : IDataMapper
    {
        /// <summary>
        /// Supplied by the caller at construction and readonly, so it can't be replaced afterward.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps each entity property name to its record field name and is the table GetFieldMapping
        /// reads. It is a public, mutable field, so callers can add or change entries at run time.
        /// It has no entries for OperatorStamp or DateTimeStamp, so the TOPSTP, TDTSTP and TTMSTP
        /// fields listed by GetFields can't be reached through it.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"TransmittalIndex", "TID" },
            {"JobIndex", "TJOB" },
            {"Number", "TNUM" },
            {"Date", "TTDATE" },
            {"Urgency", "TURGEN" },
            {"Subject", "TSUB" },
            {"Attached", "TATTACH" },
            {"UnderSeparateCover", "TCOVER" },
            {"TransmitVia", "TVIA" },
            {"ShopDrawing", "TSHOP" },
            {"Prints", "TPRINT" },
            {"Plans", "TPLANS" },
            {"Samples", "TSAMPLE" },
            {"Specifications", "TSPEC" },
            {"CopyOfLetter", "TLETTER" },
            {"ChangeOrder", "TCO" },
            {"SendingOther", "TOTHR" },
            {"SendingOtherDesc", "TOTHER" },
            {"ForApproval", "TFORAPP" },
            {"ApprovedasSubmitted", "TAPPAS" },
            {"Resubmit", "TRESUB" },
            {"CopiesforReview", "TCOPIES" },
            {"ForYourUse", "TFORUSE" },
            {"ApprovedasNoted", "TAPPNOT" },
            {"AsRequested", "TASREQ" },
            {"ReturnedforCorrections", "TRET" },
            {"Submit", "TSUBMIT" },
            {"CopiesforDistribution", "TCDIST" },
            {"ForReviewandComment", "TREVCOM" },
            {"PrintsRetAfterLoan", "TPRRET" },
            {"Return", "TRETN" },
            {"CorrectedPrints", "TRETPNT" },
            {"ForBidsDue", "TFBIDS" },
            {"ForBidsDueBy", "TBIDDUE" },
            {"TransmittedOther", "TOTHRD" },
            {"TransmittedOtherDesc", "TOTHRES" },
            {"Remarks", "TREMARK" },
            {"ToField", "TTO" },
            {"CCField", "TCC" },
            {"Row_ID", "TRWID" },
            {"Row_Version", "TRWVR" }
        };

        /// <summary>
        /// Inverse of FieldMappings, from record field name back to property name. The two tables
        /// are separate literals, so an entry added to one has to be added to the other by hand to
        /// keep lookups symmetric.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"TID", "TransmittalIndex"},
            {"TJOB", "JobIndex"},
            {"TNUM", "Number"},
            {"TTDATE", "Date"},
            {"TURGEN", "Urgency"},
            {"TSUB", "Subject"},
            {"TATTACH", "Attached"},
            {"TCOVER", "UnderSeparateCover"},
            {"TVIA", "TransmitVia"},
            {"TSHOP", "ShopDrawing"},
            {"TPRINT", "Prints"},
            {"TPLANS", "Plans"},
            {"TSAMPLE", "Samples"},
            {"TSPEC", "Specifications"},
            {"TLETTER", "CopyOfLetter"},
            {"TCO", "ChangeOrder"},
            {"TOTHR", "SendingOther"},
            {"TOTHER", "SendingOtherDesc"},
            {"TFORAPP", "ForApproval"},
            {"TAPPAS", "ApprovedasSubmitted"},
            {"TRESUB", "Resubmit"},
            {"TCOPIES", "CopiesforReview"},
            {"TFORUSE", "ForYourUse"},
            {"TAPPNOT", "ApprovedasNoted"},
            {"TASREQ", "AsRequested"},
            {"TRET", "ReturnedforCorrections"},
            {"TSUBMIT", "Submit"},
            {"TCDIST", "CopiesforDistribution"},
            {"TREVCOM", "ForReviewandComment"},
            {"TPRRET", "PrintsRetAfterLoan"},
            {"TRETN", "Return"},
            {"TRETPNT", "CorrectedPrints"},
            {"TFBIDS", "ForBidsDue"},
            {"TBIDDUE", "ForBidsDueBy"},
            {"TOTHRD", "TransmittedOther"},
            {"TOTHRES", "TransmittedOtherDesc"},
            {"TREMARK", "Remarks"},
            {"TTO", "ToField"},
            {"TCC", "CCField"},
            {"TRWID", "Row_ID"},
            {"TRWVR", "Row_Version"}
        };

        /// <summary>
        /// The delegate is stored as given, with no null check.
        /// </summary>
        public PJTransmittalDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Passes the start-of-load signal on only to objects that implement INotifyLoadData; for
        /// anything else, null included, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
                data.BeginLoadData();
        }

        /// <summary>
        /// Closing counterpart of BeginLoadData with the same type test, so the two calls pair up
        /// only for INotifyLoadData objects.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;
            if (data != null)
                data.EndLoadData();
        }

        /// <summary>
        /// Lists every record field this mapper reads or writes, in the order shown. The list is
        /// built fresh on each call, so a caller can change it without affecting the mapper.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>()
            {
                "TID",
                "TJOB",
                "TNUM",
                "TTDATE",
                "TURGEN",
                "TSUB",
                "TATTACH",
                "TCOVER",
                "TVIA",
                "TSHOP",
                "TPRINT",
                "TPLANS",
                "TSAMPLE",
                "TSPEC",
                "TLETTER",
                "TCO",
                "TOTHR",
                "TOTHER",
                "TFORAPP",
                "TAPPAS",
                "TRESUB",
                "TCOPIES",
                "TFORUSE",
                "TAPPNOT",
                "TASREQ",
                "TRET",
                "TSUBMIT",
                "TCDIST",
                "TREVCOM",
                "TPRRET",
                "TRETN",
                "TRETPNT",
                "TFBIDS",
                "TBIDDUE",
                "TOTHRD",
                "TOTHRES",
                "TREMARK",
                "TTO",
                "TCC",
                "TOPSTP",
                "TDTSTP",
                "TTMSTP",
                "TRWID",
                "TRWVR"
            };
        }

        /// <summary>
        /// Returns the fields of the key numbered keyNum, in key order: 0 is TID; 6 is TJOB then
        /// TNUM; 7 is TJOB, TTDATE, then TNUM; 81 is TRWID; and 82 is TRWVR. Any other number, such
        /// as 1, throws NotImplementedException rather than returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    fields.Add("TID");
                    break;
                case 6:
                    fields.Add("TJOB");
                    fields.Add("TNUM");
                    break;
                case 7:
                    fields.Add("TJOB");
                    fields.Add("TTDATE");
                    fields.Add("TNUM");
                    break;
                case 81:
                    fields.Add("TRWID");
                    break;
                case 82:
                    fields.Add("TRWVR");
                    break;

                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Writes one record value into the entity. Each case unboxes value to the property's exact
        /// type, so a boxed int for a byte field such as TCOPIES, or a DBNull for a non-date field,
        /// throws InvalidCastException. A non-PJTransmittal object or an unknown name leaves
        /// everything unchanged.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJTransmittal entity = dataObject as PJTransmittal;
            if (entity == null)
                return;

            switch (fieldName)
            {
                // Both indexes are doubles, so the record must supply a boxed double; a whole
                // number boxed as int fails the cast.
                case "TID":
                    entity.TransmittalIndex = (double)value;
                    break;
                case "TJOB":
                    entity.JobIndex = (double)value;
                    break;
                case "TNUM":
                    entity.Number = (string)value;
                    break;
                // The transmittal date is nullable: DBNull becomes null, and otherwise the cast
                // accepts either a boxed DateTime or a null reference.
                case "TTDATE":
                    if (value is DBNull)
                        entity.Date = null;
                    else
                        entity.Date = (Nullable<DateTime>)value;
                    break;
                case "TURGEN":
                    entity.Urgency = (string)value;
                    break;
                case "TSUB":
                    entity.Subject = (string)value;
                    break;
                // Checkbox-style flags are held as bool, so the record value for each must be a
                // boxed bool.
                case "TATTACH":
                    entity.Attached = (bool)value;
                    break;
                case "TCOVER":
                    entity.UnderSeparateCover = (bool)value;
                    break;
                case "TVIA":
                    entity.TransmitVia = (string)value;
                    break;
                case "TSHOP":
                    entity.ShopDrawing = (bool)value;
                    break;
                case "TPRINT":
                    entity.Prints = (bool)value;
                    break;
                case "TPLANS":
                    entity.Plans = (bool)value;
                    break;
                case "TSAMPLE":
                    entity.Samples = (bool)value;
                    break;
                case "TSPEC":
                    entity.Specifications = (bool)value;
                    break;
                case "TLETTER":
                    entity.CopyOfLetter = (bool)value;
                    break;
                case "TCO":
                    entity.ChangeOrder = (bool)value;
                    break;
                case "TOTHR":
                    entity.SendingOther = (bool)value;
                    break;
                case "TOTHER":
                    entity.SendingOtherDesc = (string)value;
                    break;
                case "TFORAPP":
                    entity.ForApproval = (bool)value;
                    break;
                case "TAPPAS":
                    entity.ApprovedasSubmitted = (bool)value;
                    break;
                case "TRESUB":
                    entity.Resubmit = (bool)value;
                    break;
                // Copy counts are held as byte, so the record value must be a boxed byte in the
                // range 0 to 255.
                case "TCOPIES":
                    entity.CopiesforReview = (byte)value;
                    break;
                case "TFORUSE":
                    entity.ForYourUse = (bool)value;
                    break;
                case "TAPPNOT":
                    entity.ApprovedasNoted = (bool)value;
                    break;
                case "TASREQ":
                    entity.AsRequested = (bool)value;
                    break;
                case "TRET":
                    entity.ReturnedforCorrections = (bool)value;
                    break;
                case "TSUBMIT":
                    entity.Submit = (bool)value;
                    break;
                case "TCDIST":
                    entity.CopiesforDistribution = (byte)value;
                    break;
                case "TREVCOM":
                    entity.ForReviewandComment = (bool)value;
                    break;
                case "TPRRET":
                    entity.PrintsRetAfterLoan = (bool)value;
                    break;
                case "TRETN":
                    entity.Return = (bool)value;
                    break;
                case "TRETPNT":
                    entity.CorrectedPrints = (byte)value;
                    break;
                case "TFBIDS":
                    entity.ForBidsDue = (bool)value;
                    break;
                // Handled like TTDATE: DBNull clears the due date, and anything else is cast to a
                // nullable DateTime.
                case "TBIDDUE":
                    if (value is DBNull)
                        entity.ForBidsDueBy = null;
                    else
                        entity.ForBidsDueBy = (Nullable<DateTime>)value;
                    break;
                case "TOTHRD":
                    entity.TransmittedOther = (bool)value;
                    break;
                case "TOTHRES":
                    entity.TransmittedOtherDesc = (string)value;
                    break;
                case "TREMARK":
                    entity.Remarks = (string)value;
                    break;
                case "TTO":
                    entity.ToField = (string)value;
                    break;
                case "TCC":
                    entity.CCField = (string)value;
                    break;
                // The three stamp fields have no FieldMappings entry, but they are read and
                // written here like the others.
                case "TOPSTP":
                    entity.OperatorStamp = (string)value;
                    break;
                // TDTSTP and TTMSTP share the single DateTimeStamp property. This case replaces
                // only year, month and day and keeps the stored hour, minute and second. Say the
                // stamp holds 09:30:00 and value's date is day D; the result is D at 09:30:00.
                // Seconds are the finest part kept, so any milliseconds are lost.
                case "TDTSTP":
                    DateTime datepart = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(
                        datepart.Year,
                        datepart.Month,
                        datepart.Day,
                        entity.DateTimeStamp.Hour,
                        entity.DateTimeStamp.Minute,
                        entity.DateTimeStamp.Second
                        );
                    break;
                // Mirror of TDTSTP: the stored day stays and only hour, minute and second come
                // from value, so the two halves give the same result in either order.
                case "TTMSTP":
                    DateTime timepart = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(
                        entity.DateTimeStamp.Year,
                        entity.DateTimeStamp.Month,
                        entity.DateTimeStamp.Day,
                        timepart.Hour,
                        timepart.Minute,
                        timepart.Second
                        );
                    break;
                // Row identity and version are carried as strings, and GetKeyFields exposes each
                // one as its own key, 81 and 82.
                case "TRWID":
                    entity.Row_ID = (string)value;
                    break;
                case "TRWVR":
                    entity.Row_Version = (string)value;
                    break;


                // Unknown field names fall through without error, so a misspelled name is silently
                // ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads one entity property as a boxed value, or null for a non-PJTransmittal object or an
        /// unknown name. Nullable dates with no value box to a null reference, not DBNull, so an
        /// empty TTDATE or TBIDDUE reads back as null; SetField accepts that null as well as
        /// DBNull.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJTransmittal entity = dataObject as PJTransmittal;
            object value = null;
            if (entity == null)
                return value;

            switch (fieldName)
            {
                // The indexes come back as boxed doubles, the same type that SetField unboxes, so
                // a value read here can be written back unchanged.
                case "TID":
                    value = entity.TransmittalIndex;
                    break;
                case "TJOB":
                    value = entity.JobIndex;
                    break;
                case "TNUM":
                    value = entity.Number;
                    break;
                case "TTDATE":
                    value = entity.Date;
                    break;
                case "TURGEN":
                    value = entity.Urgency;
                    break;
                case "TSUB":
                    value = entity.Subject;
                    break;
                case "TATTACH":
                    value = entity.Attached;
                    break;
                case "TCOVER":
                    value = entity.UnderSeparateCover;
                    break;
                case "TVIA":
                    value = entity.TransmitVia;
                    break;
                case "TSHOP":
                    value = entity.ShopDrawing;
                    break;
                case "TPRINT":
                    value = entity.Prints;
                    break;
                case "TPLANS":
                    value = entity.Plans;
                    break;
                case "TSAMPLE":
                    value = entity.Samples;
                    break;
                case "TSPEC":
                    value = entity.Specifications;
                    break;
                case "TLETTER":
                    value = entity.CopyOfLetter;
                    break;
                case "TCO":
                    value = entity.ChangeOrder;
                    break;
                case "TOTHR":
                    value = entity.SendingOther;
                    break;
                case "TOTHER":
                    value = entity.SendingOtherDesc;
                    break;
                case "TFORAPP":
                    value = entity.ForApproval;
                    break;
                case "TAPPAS":
                    value = entity.ApprovedasSubmitted;
                    break;
                case "TRESUB":
                    value = entity.Resubmit;
                    break;
                // Copy counts come back as boxed bytes, matching the cast in SetField.
                case "TCOPIES":
                    value = entity.CopiesforReview;
                    break;
                case "TFORUSE":
                    value = entity.ForYourUse;
                    break;
                case "TAPPNOT":
                    value = entity.ApprovedasNoted;
                    break;
                case "TASREQ":
                    value = entity.AsRequested;
                    break;
                case "TRET":
                    value = entity.ReturnedforCorrections;
                    break;
                case "TSUBMIT":
                    value = entity.Submit;
                    break;
                case "TCDIST":
                    value = entity.CopiesforDistribution;
                    break;
                case "TREVCOM":
                    value = entity.ForReviewandComment;
                    break;
                case "TPRRET":
                    value = entity.PrintsRetAfterLoan;
                    break;
                case "TRETN":
                    value = entity.Return;
                    break;
                case "TRETPNT":
                    value = entity.CorrectedPrints;
                    break;
                case "TFBIDS":
                    value = entity.ForBidsDue;
                    break;
                case "TBIDDUE":
                    value = entity.ForBidsDueBy;
                    break;
                case "TOTHRD":
                    value = entity.TransmittedOther;
                    break;
                case "TOTHRES":
                    value = entity.TransmittedOtherDesc;
                    break;
                case "TREMARK":
                    value = entity.Remarks;
                    break;
                case "TTO":
                    value = entity.ToField;
                    break;
                case "TCC":
                    value = entity.CCField;
                    break;
                case "TOPSTP":
                    value = entity.OperatorStamp;
                    break;
                // Both stamp fields return the full DateTimeStamp, date and time together, because
                // the entity keeps them as one value.
                case "TDTSTP":
                    value = entity.DateTimeStamp;
                    break;
                case "TTMSTP":
                    value = entity.DateTimeStamp;
                    break;
                case "TRWID":
                    value = entity.Row_ID;
                    break;
                case "TRWVR":
                    value = entity.Row_Version;
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Looks up the record field name for an entity property in FieldMappings. A null name
        /// throws ArgumentNullException, and an unknown name returns null because TryGetValue
        /// leaves the out value at its default. For example, "Number" gives "TNUM", while
        /// "OperatorStamp" gives null because it has no entry.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string sqlName;
            FieldMappings.TryGetValue(propertyName, out sqlName);
            return sqlName;
        }
    }
}
