/*
 * Maps field names to ARCustomerAddress properties in both directions, so generic callers can read
 * and write the entity by name. GetFields and GetKeyFields describe the layout, and SetField and
 * GetField route each name through a switch to a property. An object that is not an
 * ARCustomerAddress is ignored by SetField, and GetField returns null for it. BeginLoadData and
 * EndLoadData pass the load bracket on to the entity when it implements INotifyLoadData. CDSTAMP
 * and CTSTAMP share the single DateTimeStamp property, each filling one half of it.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
   /// <summary>
   /// A data dictionary-based implementation of IDataMapper that can handle AR Customer Address
   /// </summary>
   public class ARCustomerAddressDataMapper : IDataMapper
   {
      /// <summary>
      /// The values match the key numbers GetKeyFields accepts: 0 yields CUST and 11 yields
      /// CCOMPID.
      /// </summary>
      public enum AlternateKey
      {
         Primary_Key = 0,
         CCOMPID = 11,
      }

      /// <summary>
      /// Forwards to INotifyLoadData.BeginLoadData only when the object implements that interface;
      /// any other object, or null, is passed over without error.
      /// </summary>
      public void BeginLoadData(object dataObject)
      {
         INotifyLoadData notify = dataObject as INotifyLoadData;

         if (notify != null)
            notify.BeginLoadData();
      }

      /// <summary>
      /// Mirrors BeginLoadData: objects that do not implement INotifyLoadData, or null, are
      /// skipped.
      /// </summary>
      public void EndLoadData(object dataObject)
      {
         INotifyLoadData notify = dataObject as INotifyLoadData;

         if (notify != null)
            notify.EndLoadData();
      }

      /// <summary>
      /// Gets the list of field names exposed by the data object.
      /// </summary>
      /// <returns>Returns a string enumerable of field names.</returns>
      /// <remarks>
      /// The implementer may choose to not implement this method. However doing so will
      /// limit the ability of the object to be used in generic Information Zone lists that
      /// build field names dynamically.
      /// </remarks>
      public IEnumerable<string> GetFields()
      {
         // A new list is built on each call, so a caller may change it without affecting later
         // calls; names come back in the order added.
         List<string> fieldList = new List<string>();

         fieldList.Add("CUST");
         fieldList.Add("CNAME");
         fieldList.Add("CADD1");
         fieldList.Add("CADD2");
         fieldList.Add("CCITY");
         fieldList.Add("CSTATE");
         fieldList.Add("CZIP");
         fieldList.Add("CPHONE");
         fieldList.Add("CFAX");
         fieldList.Add("CEMAIL");
         fieldList.Add("CESTDT");
         fieldList.Add("CLSTINT");
         fieldList.Add("CCOMPID");
         fieldList.Add("COSTAMP");
         fieldList.Add("CDSTAMP");
         fieldList.Add("CTSTAMP");

         // This second group of names also has a matching case in both SetField and GetField,
         // giving 28 names in all; a name added here needs a case in each switch too.
         fieldList.Add("CTYPEA");
         fieldList.Add("CBFREQA");
         fieldList.Add("CTXGRTB");
         fieldList.Add("CTXGRPL");
         fieldList.Add("CTXGRPM");
         fieldList.Add("CTXGRPS");
         fieldList.Add("CTXGRPE");
         fieldList.Add("CTXGRPO");
         fieldList.Add("CTXGRPT");
         fieldList.Add("CTRADE");
         fieldList.Add("CSNDSTM");
         fieldList.Add("CCRDRTG");

         return fieldList;
      }

      /// <summary>
      /// Gets the list key field names for the specified index on the data object.
      /// </summary>
      /// <param name="keyNum">The index number of the desired key.</param>
      /// <returns>Returns a string enumerable of field names.</returns>
      /// <remarks>The returned fields are in descending order of importance, e.g.,
      /// for a key based on custno and invno, the returned list would contain
      /// [custno, invno]</remarks>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
         List<string> keyFields = new List<string>();

         // Only key numbers 0 and 11 are known, and each key has a single field; any other number,
         // for example 1, throws NotImplementedException rather than returning an empty list.
         switch (keyNum)
         {
            case 0:
               keyFields.Add("CUST");
               break;
            case 11:
               keyFields.Add("CCOMPID");
               break;

            default:
               throw new NotImplementedException();
         }

         return keyFields;
      }

      /// <summary>
      /// Change the value of the specified field on a data object.
      /// </summary>
      /// <param name="dataObject">The data object on which to set the field.</param>
      /// <param name="fieldName">The field to change.</param>
      /// <param name="value">The new value of the field.</param>
      public void SetField(object dataObject, string fieldName, object value)
      {
         // The as cast yields null for a wrong type or a null object, and the method then does
         // nothing; an unknown field name also changes nothing, since the switch has no default.
         ARCustomerAddress ARcustAddrEntity = dataObject as ARCustomerAddress;

         if (ARcustAddrEntity != null)
         {
            // Each case casts value straight to the property type, so a value of another type
            // throws InvalidCastException. Null passes the string casts, but only CESTDT turns
            // DBNull into null.
            switch (fieldName)
            {
               case "CUST":
                  ARcustAddrEntity.Customer = (string)value;
                  break;
               case "CNAME":
                  ARcustAddrEntity.Name = (string)value;
                  break;
               case "CADD1":
                  ARcustAddrEntity.Address1 = (string)value;
                  break;
               case "CADD2":
                  ARcustAddrEntity.Address2 = (string)value;
                  break;
               case "CCITY":
                  ARcustAddrEntity.City = (string)value;
                  break;
               case "CSTATE":
                  ARcustAddrEntity.State = (string)value;
                  break;
               case "CZIP":
                  ARcustAddrEntity.ZIPCode = (string)value;
                  break;
               case "CPHONE":
                  ARcustAddrEntity.Telephone = (string)value;
                  break;
               case "CFAX":
                  ARcustAddrEntity.Fax = (string)value;
                  break;
               case "CEMAIL":
                  ARcustAddrEntity.EmailAddress = (string)value;
                  break;
               case "CESTDT":
                  // DBNull is stored as null; any other value is unboxed as a nullable DateTime,
                  // which accepts a boxed DateTime or null.
                  if (value is System.DBNull)
                     ARcustAddrEntity.DateEstablished = null;
                  else
                     ARcustAddrEntity.DateEstablished = (Nullable<DateTime>)value;
                  break;
               case "CLSTINT":
                  ARcustAddrEntity.AutoText = (string)value;
                  break;
               case "CCOMPID":
                  ARcustAddrEntity.ABCompanyID = (string)value;
                  break;
               case "COSTAMP":
                  ARcustAddrEntity.OperatorStamp = (string)value;
                  break;
               case "CDSTAMP":
                  // Only the date part is replaced: year, month and day come from value, while
                  // hour, minute and second are kept from the current stamp. For example, an
                  // existing time of 14:30:15 survives. Milliseconds are dropped and the Kind
                  // becomes Unspecified, because this constructor takes neither.
                  DateTime dateStamp = (DateTime)value;
                  ARcustAddrEntity.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day,
                                            ARcustAddrEntity.DateTimeStamp.Hour, ARcustAddrEntity.DateTimeStamp.Minute, ARcustAddrEntity.DateTimeStamp.Second);
                  break;
               case "CTSTAMP":
                  // Only the time part is replaced, keeping the current year, month and day.
                  // Because CDSTAMP and CTSTAMP each keep the other's half, setting both in either
                  // order gives the same full stamp.
                  DateTime timeStamp = (DateTime)value;
                  ARcustAddrEntity.DateTimeStamp = new DateTime(ARcustAddrEntity.DateTimeStamp.Year, ARcustAddrEntity.DateTimeStamp.Month, ARcustAddrEntity.DateTimeStamp.Day,
                                            timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                  break;

               case "CTYPEA":
                  ARcustAddrEntity.CustomerType = (string)value;
                  break;
               case "CBFREQA":
                  ARcustAddrEntity.BillingFreq = (string)value;
                  break;
               case "CTXGRTB":
                  ARcustAddrEntity.TotalBilledExemptStats = (string)value;
                  break;
               case "CTXGRPL":
                  ARcustAddrEntity.LaborExemptStatus = (string)value;
                  break;
               case "CTXGRPM":
                  ARcustAddrEntity.MaterialExemptStatus = (string)value;
                  break;
               case "CTXGRPS":
                  ARcustAddrEntity.SubcontractExemptStatus = (string)value;
                  break;
               case "CTXGRPE":
                  ARcustAddrEntity.EquipmentExemptStatus = (string)value;
                  break;
               case "CTXGRPO":
                  ARcustAddrEntity.OverheadExemptStatus = (string)value;
                  break;
               case "CTXGRPT":
                  ARcustAddrEntity.OtherExemptStatus = (string)value;
                  break;
               case "CTRADE":
                  ARcustAddrEntity.Trade = (string)value;
                  break;
               case "CSNDSTM":
                  // Value must be a boxed bool; a null value or DBNull fails the unboxing here.
                  ARcustAddrEntity.SendStatement = (bool)value;
                  break;
               case "CCRDRTG":
                  ARcustAddrEntity.CreditRating = (string)value;
                  break;
            }
         }
      }

      /// <summary>
      /// Retrieve the value of the specified field from a data object.
      /// </summary>
      /// <param name="dataObject">The data object from which to retrieve the field.</param>
      /// <param name="fieldName">The field to retrieve.</param>
      /// <returns>Returns an object containing the value of the field.</returns>
      public object GetField(object dataObject, string fieldName)
      {
         // A null result can mean three things: the object is not an ARCustomerAddress, the field
         // name is unknown, or the property itself holds null.
         ARCustomerAddress ARcustAddrEntity = dataObject as ARCustomerAddress;

         object value = null;

         if (ARcustAddrEntity != null)
         {
            switch (fieldName)
            {
               case "CUST":
                  value = ARcustAddrEntity.Customer;
                  break;
               case "CNAME":
                  value = ARcustAddrEntity.Name;
                  break;
               case "CADD1":
                  value = ARcustAddrEntity.Address1;
                  break;
               case "CADD2":
                  value = ARcustAddrEntity.Address2;
                  break;
               case "CCITY":
                  value = ARcustAddrEntity.City;
                  break;
               case "CSTATE":
                  value = ARcustAddrEntity.State;
                  break;
               case "CZIP":
                  value = ARcustAddrEntity.ZIPCode;
                  break;
               case "CPHONE":
                  value = ARcustAddrEntity.Telephone;
                  break;
               case "CFAX":
                  value = ARcustAddrEntity.Fax;
                  break;
               case "CEMAIL":
                  value = ARcustAddrEntity.EmailAddress;
                  break;
               // SetField stores DBNull as null, so a missing date comes back as null here, not as
               // DBNull.
               case "CESTDT":
                  value = ARcustAddrEntity.DateEstablished;
                  break;
               case "CLSTINT":
                  value = ARcustAddrEntity.AutoText;
                  break;
               case "CCOMPID":
                  value = ARcustAddrEntity.ABCompanyID;
                  break;
               case "COSTAMP":
                  value = ARcustAddrEntity.OperatorStamp;
                  break;
               // CDSTAMP and CTSTAMP both return the whole DateTimeStamp; the caller must take the
               // date or time part it needs.
               case "CDSTAMP":
                  value = ARcustAddrEntity.DateTimeStamp;
                  break;
               case "CTSTAMP":
                  value = ARcustAddrEntity.DateTimeStamp;
                  break;

               case "CTYPEA":
                  value = ARcustAddrEntity.CustomerType;
                  break;
               case "CBFREQA":
                  value = ARcustAddrEntity.BillingFreq;
                  break;
               case "CTXGRTB":
                  value = ARcustAddrEntity.TotalBilledExemptStats;
                  break;
               case "CTXGRPL":
                  value = ARcustAddrEntity.LaborExemptStatus;
                  break;
               case "CTXGRPM":
                  value = ARcustAddrEntity.MaterialExemptStatus;
                  break;
               case "CTXGRPS":
                  value = ARcustAddrEntity.SubcontractExemptStatus;
                  break;
               case "CTXGRPE":
                  value = ARcustAddrEntity.EquipmentExemptStatus;
                  break;
               case "CTXGRPO":
                  value = ARcustAddrEntity.OverheadExemptStatus;
                  break;
               case "CTXGRPT":
                  value = ARcustAddrEntity.OtherExemptStatus;
                  break;
               case "CTRADE":
                  value = ARcustAddrEntity.Trade;
                  break;
               case "CSNDSTM":
                  // The bool is returned boxed, so a caller has to unbox it as bool.
                  value = ARcustAddrEntity.SendStatement;
                  break;
               case "CCRDRTG":
                  value = ARcustAddrEntity.CreditRating;
                  break;
            }
         }

         return value;
      }
   }

}
