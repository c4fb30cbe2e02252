namespace VelreLor.AcctgInfrastructure.DataMappers
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using VelreLor.AccountingCore.Entities;
   using Sage.Data.CRE;

   /// <summary>
   /// Maps unformatted field data from JCM database to JCMJob
   /// </summary>
   public class JCMJobForExistenceCheckDataMapper : IDataMapper
   {
      /// <summary>
      /// Mapping of property names to field names
      /// </summary>
      public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
				{ "Job", "JOB" }
			};

      /// <summary>
      /// Notifies the data object that the load has begun
      /// </summary>
      /// <param name="dataObject">The data object to notify</param>
      public void BeginLoadData(object dataObject)
      {
         // Objects that do not implement INotifyLoadData are accepted and simply get no
         // notification, so any data object can pass through this mapper.
         INotifyLoadData asLoadNotifyableObject = dataObject as INotifyLoadData;
         if (asLoadNotifyableObject != null)
         {
            asLoadNotifyableObject.BeginLoadData();
         }
      }

      /// <summary>
      /// Notifies the data object that the load has finished
      /// </summary>
      /// <param name="dataObject">The data object to notify</param>
      public void EndLoadData(object dataObject)
      {
         // Must be paired with BeginLoadData on the same object. As with the begin call, objects
         // without INotifyLoadData are skipped silently.
         INotifyLoadData asLoadNotifyableObject = dataObject as INotifyLoadData;
         if (asLoadNotifyableObject != null)
         {
            asLoadNotifyableObject.EndLoadData();
         }
      }

      /// <summary>
      /// Returns a collection of the fields that should be read from the database.
      /// </summary>
      /// <returns>Collection of fields that should be read from the database</returns>
      public IEnumerable<string> GetFields()
      {
         // Only the job key and the two halves of the stamp are read, which is all an existence
         // check needs. A new list is built on each call, so callers may change it freely.
         return new List<string> {
                "JOB",
                "JDSTAMP",
                "JTSTAMP"
            };
      }

      /// <summary>
      ///  Returns a collection of the 'key' fields for a certain key
      /// </summary>
      /// <param name="keyNum"></param>
      /// <returns></returns>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
         // Each case lists an index's fields in key order, and the order has to match the stored
         // index. Several of these fields, such as JCNT, are not in GetFields and are ignored by
         // SetField.
         var keyFields = new List<string>();

         switch (keyNum)
         {
            case 0:
               keyFields.Add("JOB");
               break;
            case 9:
               keyFields.Add("JCNT");
               break;
            case 16:
               keyFields.Add("JORDER1");
               break;
            case 17:
               keyFields.Add("JORDER2");
               break;
            case 23:
               keyFields.Add("JDESC");
               break;
            case 27:
               keyFields.Add("JCOMETH");
               keyFields.Add("JOB");
               break;
            case 55:
               keyFields.Add("JRWID");
               break;
            case 56:
               keyFields.Add("JRWVR");
               break;
            // Any index number not listed here throws, so adding a new index means adding a case.
            default:
               throw new System.NotImplementedException();
         }
         return keyFields;
      }

      /// <summary>
      /// Sets the field on the data object with a formatted value
      /// </summary>
      /// <param name="dataObject">The data object to set a property on</param>
      /// <param name="fieldName">The property name to assign the value of</param>
      /// <param name="value">The value that should be assigned</param>
      public void SetField(object dataObject, string fieldName, object value)
      {
         // A null or wrongly typed object, or an unknown field name, is ignored without error.
         JCMJobForExistenceCheck setObject = dataObject as JCMJobForExistenceCheck;
         if (setObject != null)
         {
            switch (fieldName)
            {
               case "JOB":
                  // A null value is assigned as null. A value that is not a string throws
                  // InvalidCastException.
                  setObject.Job = (string)value;
                  return;
               case "JDSTAMP":
                  {
                     // The unbox throws if the value is null or is not a boxed DateTime.
                     DateTime value_JDSTAMP = (DateTime)value;
                     // Only the date part comes from the stored field, and the time already on the
                     // object is kept. This lets JDSTAMP and JTSTAMP be applied in either order.
                     // For example, with a stamp already at 14:30:05, the new date takes that
                     // time. Milliseconds are dropped.
                     setObject.DateTimeStamp = new DateTime(value_JDSTAMP.Year, value_JDSTAMP.Month, value_JDSTAMP.Day, setObject.DateTimeStamp.Hour, setObject.DateTimeStamp.Minute, setObject.DateTimeStamp.Second);
                  }
                  return;
               case "JTSTAMP":
                  {
                     DateTime value_JTSTAMP = (DateTime)value;
                     // Only the time part comes from the stored field, and the date already on the
                     // object is kept. Time at 09:15:42 on an existing date gives that same date
                     // at 09:15:42. Seconds are the finest unit kept.
                     setObject.DateTimeStamp = new DateTime(setObject.DateTimeStamp.Year, setObject.DateTimeStamp.Month, setObject.DateTimeStamp.Day, value_JTSTAMP.Hour, value_JTSTAMP.Minute, value_JTSTAMP.Second);
                  }
                  return;
            }
         }
      }

      /// <summary>
      /// Gets a formatted value from a data object for saving to the database.
      /// </summary>
      /// <param name="dataObject">The data object to get a value from</param>
      /// <param name="fieldName">Name of the field to get the value for</param>
      /// <returns>The value to be saved in the database</returns>
      public object GetField(object dataObject, string fieldName)
      {
         // Returns null for a wrong object type or an unknown field name, rather than throwing.
         JCMJobForExistenceCheck getObject = dataObject as JCMJobForExistenceCheck;
         object value = null;
         if (getObject != null)
         {
            switch (fieldName)
            {
               case "JOB":
                  value = getObject.Job;
                  break;
               case "JDSTAMP":
                  // Both stamp fields return the whole combined DateTime, not just the date or
                  // time part.
                  value = getObject.DateTimeStamp;
                  break;
               case "JTSTAMP":
                  value = getObject.DateTimeStamp;
                  break;
               default:
                  break;
            }
         }
         return value;
      }

      /// <summary>
      /// Gets the field name corresponding to the property name
      /// </summary>
      /// <param name="propertyName"></param>
      /// <returns></returns>
      public string GetFieldMapping(string propertyName)
      {
         // A null name is rejected here because TryGetValue would throw on a null key anyway.
         if (propertyName == null)
         {
            throw new ArgumentNullException("propertyName");
         }

         string result;
         // The stamp fields have no entry in FieldMappings, so they and any other unknown name
         // give null.
         FieldMappings.TryGetValue(propertyName, out result);
         return result;
      }
   }
}
