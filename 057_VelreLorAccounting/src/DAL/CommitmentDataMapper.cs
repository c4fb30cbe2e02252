  /*
   * Maps between the named columns of a commitment record and the properties of an ICommitment
   * object, letting a caller read and write a row one column name at a time. GetFields supplies
   * the column names, GetKeyFields names the key column, SetField copies one incoming value into
   * the matching property, and GetField reads one property back out as an object. The mapper keeps
   * no state of its own. BeginLoadData and EndLoadData only forward to the data object when it
   * implements INotifyLoadData, and do nothing otherwise. SetField and GetField switch on the same
   * strings, so a column has to appear in the field list and in both switches to be both read and
   * written.
   */
  using System;
  using System.Collections.Generic;
  using Sage.Data.CRE;
  using VelreLor.Accounting.Domain;
  
  namespace VelreLor.Accounting.DAL
  {
      /// <summary>
      /// Data mapper for the commitment datatable
      /// </summary>
      public class CommitmentDataMapper : IDataMapper
      {
          ///<inheritdoc/>
          public void BeginLoadData(object dataObject)
          {
              (dataObject as INotifyLoadData)?.BeginLoadData();
          }
  
          ///<inheritdoc/>
          public void EndLoadData(object dataObject)
          {
              (dataObject as INotifyLoadData)?.EndLoadData();
          }
  
          ///<inheritdoc/>
          public IEnumerable<string> GetFields()
          {
              // A new list is built on every call, so a caller may change the returned list
              // without affecting later calls. The switch statements in SetField and GetField
              // match these names case-sensitively. A name listed here but missing from a switch
              // is ignored on write and reads back as null.
              var fieldNames = new List<string>
              {
  "SUB",
  "SVENDOR",
  "SJOB",
  "SACTSD",
  "SACTCD",
  "SCRLGDT",
  "SAMT",
  "SITXAMT",
  "SAPPRCO",
  "SAMTINV",
  "SAMTPD",
  "SMSTRCA",
  "STYPE",
  "SCMMTED",
  "SCVAP",
  "SCISS",
  "SCISSBY",
  "SCSGNBY",
  "SCSGNDT",
  "SCISSDT",
  "SDATE",
  "SEXTRA",
  "SMSCCL1",
  "SMSCDT1",
  "SMSCCL2",
  "SMSCDT2",
  "SMSCCL3",
  "SMSCDT3",
  "SMSCCL4",
  "SMSCDT4",
  "SPMBAMT",
  "SPMBCNT",
  "SPMBDDT",
  "SPMBPHN",
  "SPMBREC",
  "SPMBREQ",
  "SPMBSUR",
  "SPRBAMT",
  "SPRBCNT",
  "SPRBDDT",
  "SPRBPHN",
  "SPRBREC",
  "SPRBREQ",
  "SPRBSUR",
  "SUPRICE",
  "SVVAPDT",
  "SVVAPRC",
  "SVVAP",
  "SVVAPSB",
  "SVVAPSD",
  "SPRNTED",
  "SRETPCT",
  "SSCHCD",
  "SSCHSD",
  "SSCOPE",
  "SSGNCDT",
  "SSGNCR",
  "SNOTFDT",
  "SMSDAT1",
  "SMSALP4",
  "SMSALP5",
  "SMSDAT2",
  "SMSDAT3",
  "SMSALP1",
  "SSTADD1",
  "SSTADD2",
  "SSTCITY",
  "SSTSTAT",
  "SSTZIP",
  "SMSALP3",
  "SMSALP2",
  "STADD1",
  "STADD2",
  "STCITY",
  "STSTATE",
  "STZIP",
              };
              return fieldNames;
          }
  
          ///<inheritdoc/>
          public IEnumerable<string> GetKeyFields(int keyNum)
          {
              // Only key number 0 is supported, and its key is the single column SUB. For example,
              // GetKeyFields(0) yields a one-element list, while GetKeyFields(1) or a negative
              // number throws NotImplementedException before any list is returned.
              var fields = new List<string>();
              if (keyNum == 0)
              {
                  fields.Add("SUB");
              }
              else
              {
                  throw new NotImplementedException();
              }
              return fields;
          }
  
          ///<inheritdoc/>
          public void SetField(object dataObject, string fieldName, object value)
          {
              // Objects that do not implement ICommitment are skipped without error, and so are
              // field names that match no case below. A misspelled column name therefore leaves
              // the object unchanged instead of failing.
              if (dataObject is ICommitment d)
              {
                  // Each case unboxes value with an explicit cast, which needs the exact boxed
                  // type. A boxed int passed for a double column throws InvalidCastException, and
                  // so does a DBNull passed to any column without a DBNull check.
                  switch (fieldName)
                  {
                      // The key is cast straight to string with no DBNull test. A database null
                      // here throws, while a plain null reference assigns null.
                      case "SUB":
                          d.CommitmentKey = (string)value;
                          break;
  // Vendor, Job and the date columns are the only ones that turn DBNull into a null property. For
  // these columns value.GetType() is called first, so passing a null reference instead of
  // DBNull.Value throws NullReferenceException.
  case "SVENDOR":
  if (value.GetType() == typeof(DBNull)) { d.Vendor =  null; } else {   d.Vendor = (string)value; }
  break;
  case "SJOB":
  if (value.GetType() == typeof(DBNull)) { d.Job =  null; } else {   d.Job = (string)value; }
  break;
  case "SACTSD":
  // Unboxing a boxed DateTime to DateTime? is allowed, so the incoming date lands in the nullable
  // property with its date and time unchanged.
  if (value.GetType() == typeof(DBNull)) { d.ActualStartDate =  null; } else {   d.ActualStartDate = (DateTime?)value; }
  break;
  case "SACTCD":
  if (value.GetType() == typeof(DBNull)) { d.ActualCompletionDate =  null; } else {   d.ActualCompletionDate = (DateTime?)value; }
  break;
  case "SCRLGDT":
  if (value.GetType() == typeof(DBNull)) { d.CertReportLastGenDate =  null; } else {   d.CertReportLastGenDate = (DateTime?)value; }
  break;
  // Double columns such as this one must arrive as a boxed double. A boxed double 1250.5 is stored
  // as it is, while a boxed decimal 1250.50 throws InvalidCastException.
  case "SAMT":
  d.OriginalAmount = (double)value;
  break;
  case "SITXAMT":
  d.TaxAmount = (double)value;
  break;
  case "SAPPRCO":
  d.ApprovedCOAmount = (double)value;
  break;
  case "SAMTINV":
  d.AmountInvoiced = (double)value;
  break;
  case "SAMTPD":
  d.AmountPaid = (double)value;
  break;
  case "SMSTRCA":
  d.MasterComplianceApproval = (Boolean)value;
  break;
  // CommitmentType must arrive as a boxed Int16. A boxed int such as 1 throws here even though the
  // number fits in 16 bits.
  case "STYPE":
  d.CommitmentType = (Int16)value;
  break;
  case "SCMMTED":
  d.CommittedToJC = (Boolean)value;
  break;
  // String columns other than the key, Vendor and Job go through a plain cast. They accept a null
  // reference but throw on DBNull.
  case "SCVAP":
  d.CompanyVerbalApproval = (string)value;
  break;
  case "SCISS":
  d.ContractIssued = (Boolean)value;
  break;
  case "SCISSBY":
  d.ContractIssuedBy = (string)value;
  break;
  case "SCSGNBY":
  d.ContractSignedBy = (string)value;
  break;
  case "SCSGNDT":
  if (value.GetType() == typeof(DBNull)) { d.ContractSignedDate =  null; } else {   d.ContractSignedDate = (DateTime?)value; }
  break;
  case "SCISSDT":
  if (value.GetType() == typeof(DBNull)) { d.ContractToBeIssuedDate =  null; } else {   d.ContractToBeIssuedDate = (DateTime?)value; }
  break;
  case "SDATE":
  if (value.GetType() == typeof(DBNull)) { d.Date =  null; } else {   d.Date = (DateTime?)value; }
  break;
  case "SEXTRA":
  d.Extra = (string)value;
  break;
  case "SMSCCL1":
  d.MiscCheck1 = (Boolean)value;
  break;
  case "SMSCDT1":
  if (value.GetType() == typeof(DBNull)) { d.MiscCheck1Date =  null; } else {   d.MiscCheck1Date = (DateTime?)value; }
  break;
  case "SMSCCL2":
  d.MiscCheck2 = (Boolean)value;
  break;
  case "SMSCDT2":
  if (value.GetType() == typeof(DBNull)) { d.MiscCheck2Date =  null; } else {   d.MiscCheck2Date = (DateTime?)value; }
  break;
  case "SMSCCL3":
  d.MiscCheck3 = (Boolean)value;
  break;
  case "SMSCDT3":
  if (value.GetType() == typeof(DBNull)) { d.MiscCheck3Date =  null; } else {   d.MiscCheck3Date = (DateTime?)value; }
  break;
  case "SMSCCL4":
  d.MiscCheck4 = (Boolean)value;
  break;
  case "SMSCDT4":
  if (value.GetType() == typeof(DBNull)) { d.MiscCheck4Date =  null; } else {   d.MiscCheck4Date = (DateTime?)value; }
  break;
  case "SPMBAMT":
  d.PaymentBondAmount = (double)value;
  break;
  case "SPMBCNT":
  d.PaymentBondContact = (string)value;
  break;
  case "SPMBDDT":
  if (value.GetType() == typeof(DBNull)) { d.PaymentBondDueDate =  null; } else {   d.PaymentBondDueDate = (DateTime?)value; }
  break;
  case "SPMBPHN":
  d.PaymentBondPhone = (string)value;
  break;
  case "SPMBREC":
  d.PaymentBondReceived = (Boolean)value;
  break;
  case "SPMBREQ":
  d.PaymentBondRequired = (Boolean)value;
  break;
  case "SPMBSUR":
  d.PaymentBondSurety = (string)value;
  break;
  case "SPRBAMT":
  d.PerformanceBondAmount = (double)value;
  break;
  case "SPRBCNT":
  d.PerformanceBondContact = (string)value;
  break;
  case "SPRBDDT":
  if (value.GetType() == typeof(DBNull)) { d.PerformanceBondDueDate =  null; } else {   d.PerformanceBondDueDate = (DateTime?)value; }
  break;
  case "SPRBPHN":
  d.PerformanceBondPhone = (string)value;
  break;
  case "SPRBREC":
  d.PerformanceBondReceived = (Boolean)value;
  break;
  case "SPRBREQ":
  d.PerformanceBondRequired = (Boolean)value;
  break;
  case "SPRBSUR":
  d.PerformanceBondSurety = (string)value;
  break;
  case "SPRNTED":
  d.Printed = (Boolean)value;
  break;
  case "SRETPCT":
  d.RetainagePercent = (double)value;
  break;
  case "SSCHCD":
  if (value.GetType() == typeof(DBNull)) { d.ScheduledCompletionDate =  null; } else {   d.ScheduledCompletionDate = (DateTime?)value; }
  break;
  case "SSCHSD":
  if (value.GetType() == typeof(DBNull)) { d.ScheduledStartDate =  null; } else {   d.ScheduledStartDate = (DateTime?)value; }
  break;
  case "SSCOPE":
  d.ScopeOfWork = (string)value;
  break;
  case "SSGNCDT":
  if (value.GetType() == typeof(DBNull)) { d.SignedContractDueDate =  null; } else {   d.SignedContractDueDate = (DateTime?)value; }
  break;
  case "SSGNCR":
  d.SignedContractReceived = (Boolean)value;
  break;
  case "SNOTFDT":
  if (value.GetType() == typeof(DBNull)) { d.StartupNotificationDate =  null; } else {   d.StartupNotificationDate = (DateTime?)value; }
  break;
  case "SUPRICE":
  d.UnitPriceCommitment = (Boolean)value;
  break;
  case "SVVAPDT":
  if (value.GetType() == typeof(DBNull)) { d.VendorVerbalAppDueDate =  null; } else {   d.VendorVerbalAppDueDate = (DateTime?)value; }
  break;
  case "SVVAPRC":
  d.VendorVerbalApprovalRec = (Boolean)value;
  break;
  case "SVVAP":
  d.VendorVerbalApproval = (string)value;
  break;
  case "SVVAPSB":
  d.VendorApprovalSignedBy = (string)value;
  break;
  case "SVVAPSD":
  if (value.GetType() == typeof(DBNull)) { d.VendorApprovalSignedDate =  null; } else {   d.VendorApprovalSignedDate = (DateTime?)value; }
  break;
  // Several generic column names map to descriptively named properties, for example SMSDAT1 to
  // DeliveryDate and SMSALP4 to FreeOnBoard. GetField uses the same pairing, so a change to one
  // switch has to be made in the other as well.
  case "SMSDAT1":
  if (value.GetType() == typeof(DBNull)) { d.DeliveryDate =  null; } else {   d.DeliveryDate = (DateTime?)value; }
  break;
  case "SMSALP4":
  d.FreeOnBoard = (string)value;
  break;
  case "SMSALP5":
  d.MiscAlpha5 = (string)value;
  break;
  case "SMSDAT2":
  if (value.GetType() == typeof(DBNull)) { d.MiscDate2 =  null; } else {   d.MiscDate2 = (DateTime?)value; }
  break;
  case "SMSDAT3":
  if (value.GetType() == typeof(DBNull)) { d.MiscDate3 =  null; } else {   d.MiscDate3 = (DateTime?)value; }
  break;
  case "SMSALP1":
  d.OrderedBy = (string)value;
  break;
  case "SSTADD1":
  d.ShipToAddress1 = (string)value;
  break;
  case "SSTADD2":
  d.ShipToAddress2 = (string)value;
  break;
  case "SSTCITY":
  d.ShipToCity = (string)value;
  break;
  case "SSTSTAT":
  d.ShipToState = (string)value;
  break;
  case "SSTZIP":
  d.ShipToZip = (string)value;
  break;
  case "SMSALP3":
  d.ShipVia = (string)value;
  break;
  case "SMSALP2":
  d.Terms = (string)value;
  break;
  case "STADD1":
  d.ToAddress1 = (string)value;
  break;
  case "STADD2":
  d.ToAddress2 = (string)value;
  break;
  case "STCITY":
  d.ToCity = (string)value;
  break;
  case "STSTATE":
  d.ToState = (string)value;
  break;
  // STZIP is the last mapped column. A column appended to GetFields needs its own case here and in
  // GetField, or its value is silently dropped.
  case "STZIP":
  d.ToZip = (string)value;
  break;
                  }
              }
          }
  
          ///<inheritdoc/>
          public object GetField(object dataObject, string fieldName)
          {
              // Starts as null, so a non-ICommitment object or an unrecognised field name returns
              // null instead of throwing.
              object field = null;
              if (dataObject is ICommitment d)
              {
                  switch (fieldName)
                  {
                      // Properties are returned as they are, with no conversion to DBNull. A date
                      // property holding no value comes back as null, so a caller writing to a
                      // database has to map null to DBNull itself.
                      case "SUB":
                          field = d.CommitmentKey;
                          break;
  case "SVENDOR":
  field = d.Vendor;
  break;
  case "SJOB":
  field = d.Job;
  break;
  case "SACTSD":
  field = d.ActualStartDate;
  break;
  case "SACTCD":
  field = d.ActualCompletionDate;
  break;
  case "SCRLGDT":
  field = d.CertReportLastGenDate;
  break;
  // Value-type properties come back boxed. A caller passing the result back into SetField should
  // hand it over unconverted, because the casts there need the exact boxed type.
  case "SAMT":
  field = d.OriginalAmount;
  break;
  case "SITXAMT":
  field = d.TaxAmount;
  break;
  case "SAPPRCO":
  field = d.ApprovedCOAmount;
  break;
  case "SAMTINV":
  field = d.AmountInvoiced;
  break;
  case "SAMTPD":
  field = d.AmountPaid;
  break;
  case "SMSTRCA":
  field = d.MasterComplianceApproval;
  break;
  case "STYPE":
  field = d.CommitmentType;
  break;
  case "SCMMTED":
  field = d.CommittedToJC;
  break;
  case "SCVAP":
  field = d.CompanyVerbalApproval;
  break;
  case "SCISS":
  field = d.ContractIssued;
  break;
  case "SCISSBY":
  field = d.ContractIssuedBy;
  break;
  case "SCSGNBY":
  field = d.ContractSignedBy;
  break;
  case "SCSGNDT":
  field = d.ContractSignedDate;
  break;
  case "SCISSDT":
  field = d.ContractToBeIssuedDate;
  break;
  case "SDATE":
  field = d.Date;
  break;
  case "SEXTRA":
  field = d.Extra;
  break;
  case "SMSCCL1":
  field = d.MiscCheck1;
  break;
  case "SMSCDT1":
  field = d.MiscCheck1Date;
  break;
  case "SMSCCL2":
  field = d.MiscCheck2;
  break;
  case "SMSCDT2":
  field = d.MiscCheck2Date;
  break;
  case "SMSCCL3":
  field = d.MiscCheck3;
  break;
  case "SMSCDT3":
  field = d.MiscCheck3Date;
  break;
  case "SMSCCL4":
  field = d.MiscCheck4;
  break;
  case "SMSCDT4":
  field = d.MiscCheck4Date;
  break;
  case "SPMBAMT":
  field = d.PaymentBondAmount;
  break;
  case "SPMBCNT":
  field = d.PaymentBondContact;
  break;
  case "SPMBDDT":
  field = d.PaymentBondDueDate;
  break;
  case "SPMBPHN":
  field = d.PaymentBondPhone;
  break;
  case "SPMBREC":
  field = d.PaymentBondReceived;
  break;
  case "SPMBREQ":
  field = d.PaymentBondRequired;
  break;
  case "SPMBSUR":
  field = d.PaymentBondSurety;
  break;
  case "SPRBAMT":
  field = d.PerformanceBondAmount;
  break;
  case "SPRBCNT":
  field = d.PerformanceBondContact;
  break;
  case "SPRBDDT":
  field = d.PerformanceBondDueDate;
  break;
  case "SPRBPHN":
  field = d.PerformanceBondPhone;
  break;
  case "SPRBREC":
  field = d.PerformanceBondReceived;
  break;
  case "SPRBREQ":
  field = d.PerformanceBondRequired;
  break;
  case "SPRBSUR":
  field = d.PerformanceBondSurety;
  break;
  case "SPRNTED":
  field = d.Printed;
  break;
  case "SRETPCT":
  field = d.RetainagePercent;
  break;
  case "SSCHCD":
  field = d.ScheduledCompletionDate;
  break;
  case "SSCHSD":
  field = d.ScheduledStartDate;
  break;
  case "SSCOPE":
  field = d.ScopeOfWork;
  break;
  case "SSGNCDT":
  field = d.SignedContractDueDate;
  break;
  case "SSGNCR":
  field = d.SignedContractReceived;
  break;
  case "SNOTFDT":
  field = d.StartupNotificationDate;
  break;
  case "SUPRICE":
  field = d.UnitPriceCommitment;
  break;
  case "SVVAPDT":
  field = d.VendorVerbalAppDueDate;
  break;
  case "SVVAPRC":
  field = d.VendorVerbalApprovalRec;
  break;
  case "SVVAP":
  field = d.VendorVerbalApproval;
  break;
  case "SVVAPSB":
  field = d.VendorApprovalSignedBy;
  break;
  case "SVVAPSD":
  field = d.VendorApprovalSignedDate;
  break;
  case "SMSDAT1":
  field = d.DeliveryDate;
  break;
  case "SMSALP4":
  field = d.FreeOnBoard;
  break;
  case "SMSALP5":
  field = d.MiscAlpha5;
  break;
  case "SMSDAT2":
  field = d.MiscDate2;
  break;
  case "SMSDAT3":
  field = d.MiscDate3;
  break;
  case "SMSALP1":
  field = d.OrderedBy;
  break;
  case "SSTADD1":
  field = d.ShipToAddress1;
  break;
  case "SSTADD2":
  field = d.ShipToAddress2;
  break;
  case "SSTCITY":
  field = d.ShipToCity;
  break;
  case "SSTSTAT":
  field = d.ShipToState;
  break;
  case "SSTZIP":
  field = d.ShipToZip;
  break;
  case "SMSALP3":
  field = d.ShipVia;
  break;
  case "SMSALP2":
  field = d.Terms;
  break;
  case "STADD1":
  field = d.ToAddress1;
  break;
  case "STADD2":
  field = d.ToAddress2;
  break;
  case "STCITY":
  field = d.ToCity;
  break;
  case "STSTATE":
  field = d.ToState;
  break;
  case "STZIP":
  field = d.ToZip;
  break;
                  }
              }
              // The result is null both for an unmatched name and for a property whose own value
              // is null. Callers cannot tell these two cases apart from the return value alone.
              return field;
          }
      }
  }
