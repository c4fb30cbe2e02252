/*
 * Maps between named record fields and the properties of a PRSUnionLocal entity, so generic
 * data-access code can read and write union local records by field name. GetFields and
 * GetKeyFields describe the record layout. SetField and GetField move single values in and out of
 * an entity through a switch on the field name. BeginLoadData and EndLoadData bracket a load on
 * entities that opt in to notification. The two public dictionaries translate property names to
 * field names and back, and GetFieldMapping looks up the first direction.
 */
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers{
   /// <summary>
   /// The field-name switches here, GetFields and the two dictionaries all list the same field
   /// names, so adding a field means touching each of them.
   /// </summary>
   public class PRSUnionLocalDataMapper: IEnhancedDataMapper {
       private readonly Func<string, FieldDef> _getFieldDefDelegate;

       public PRSUnionLocalDataMapper(Func<string, FieldDef> getFieldDefDelegate) {
           _getFieldDefDelegate = getFieldDefDelegate;
       }

       /// <summary>
       /// Does nothing unless the object implements INotifyLoadData, so plain entities can be
       /// loaded without implementing it.
       /// </summary>
       public void BeginLoadData(object dataObject) {
           var x = dataObject as INotifyLoadData;
           if (x != null) {
               x.BeginLoadData();
           }
       }

       /// <summary>
       /// Pairs with BeginLoadData and is likewise skipped for objects without INotifyLoadData.
       /// </summary>
       public void EndLoadData(object dataObject) {
           var x = dataObject as INotifyLoadData;
           if (x != null) {
               x.EndLoadData();
           }
       }

       /// <summary>
       /// Builds a new list of all 18 field names on each call, so callers may change the result
       /// without affecting later calls.
       /// </summary>
       public IEnumerable<string> GetFields() {
           return new List<string>
               {
                   "LOCUNID"
                  ,"LOCID"
                  ,"LOCDESC"
                  ,"LOCADR1"
                  ,"LOCADR2"
                  ,"LOCCITY"
                  ,"LOCST"
                  ,"LOCZIP"
                  ,"LOCREP"
                  ,"LOCPHON"
                  ,"LOCFAX"
                  ,"LOCEFFD"
                  ,"LOCGTD"
                  ,"LOCOSTP"
                  ,"LOCDSTP"
                  ,"LOCTSTP"
                  ,"LOCRWID"
                  ,"LOCRWVR"
               };
       }

       /// <summary>
       /// Returns the fields of the index numbered keyNum, in key order.
       /// </summary>
       public IEnumerable<string> GetKeyFields(int keyNum) {
           var result = new List<string>();

                     switch (keyNum)
                     {
                       // Key 0 is a composite key: union ID first, then local ID.
                       case 0:
                            result.Add("LOCUNID");
                            result.Add("LOCID");
                            break;
                       // Keys 16 and 17 each hold a single row field.
                       case 16:
                            result.Add("LOCRWID");
                            break;
                       case 17:
                            result.Add("LOCRWVR");
                            break;
                       // Any key number other than 0, 16 or 17 throws instead of returning an
                       // empty list.
                       default:
                           throw new NotImplementedException();
                     }
            return result;
        }

       /// <summary>
       /// Silently ignores objects that are not PRSUnionLocal and field names that match no case; a
       /// value of the wrong type throws InvalidCastException from the cast.
       /// </summary>
       public void SetField(object dataObject, string fieldName, object value) {
           var obj = dataObject as PRSUnionLocal;
           if (obj != null) {
             switch (fieldName) {
               case "LOCUNID": {
                 obj.Union_ID = (string) value;
                         break;
                   }
               case "LOCID": {
                 obj.Union_Local = (string) value;
                         break;
                   }
               case "LOCDESC": {
                 obj.Union_Local_Description = (string) value;
                         break;
                   }
               case "LOCADR1": {
                 obj.Address_1 = (string) value;
                         break;
                   }
               case "LOCADR2": {
                 obj.Address_2 = (string) value;
                         break;
                   }
               case "LOCCITY": {
                 obj.City = (string) value;
                         break;
                   }
               case "LOCST": {
                 obj.State = (string) value;
                         break;
                   }
               case "LOCZIP": {
                 obj.Zip_Code = (string) value;
                         break;
                   }
               case "LOCREP": {
                 obj.Contact_Name = (string) value;
                         break;
                   }
               case "LOCPHON": {
                 obj.Contact_Phone_Number = (string) value;
                         break;
                   }
               case "LOCFAX": {
                 obj.Contact_FAX_Number = (string) value;
                         break;
                   }
               // A database null becomes a null date; any other value must be a boxed DateTime.
               case "LOCEFFD": {
                  if(value is DBNull){
                    obj.Effective_Date = null;
                  }
                  else{
                    obj.Effective_Date = (DateTime?)value;
                  }
                         break;
                   }
               case "LOCGTD": {
                  if(value is DBNull){
                    obj.Good_Thru_Date = null;
                  }
                  else{
                    obj.Good_Thru_Date = (DateTime?)value;
                  }
                         break;
                   }
               case "LOCOSTP": {
                 obj.Operator_Stamp = (string) value;
                         break;
                   }
               // The date field and the time field share one DateTimeStamp property, so each keeps
               // the other half of the current stamp. If the stamp holds 14:05:09 and the value is
               // day D, the result is D at 14:05:09. The two fields can be set in either order;
               // fractional seconds are dropped, and the result has DateTimeKind.Unspecified.
               case "LOCDSTP": {
                  var date = (DateTime)value;
                  var oldvalue = obj.DateTimeStamp;
                  var newvalue = new DateTime(date.Year,date.Month,date.Day,oldvalue.Hour,oldvalue.Minute,oldvalue.Second);
                  obj.DateTimeStamp = newvalue;
                         break;
                   }
               // Keeps the year, month and day already in DateTimeStamp and takes only the hour,
               // minute and second from the value.
               case "LOCTSTP": {
                  var time = (DateTime)value;
                  var oldvalue = obj.DateTimeStamp;
                  var newvalue = new DateTime(oldvalue.Year,oldvalue.Month,oldvalue.Day,time.Hour,time.Minute,time.Second);
                  obj.DateTimeStamp = newvalue;
                         break;
                   }
               case "LOCRWID": {
                 obj.Row_ID = (string) value;
                         break;
                   }
               case "LOCRWVR": {
                 obj.Row_Version = (string) value;
                         break;
                   }
             }
           }
  

       }

       /// <summary>
       /// Returns null for objects that are not PRSUnionLocal and for unknown field names, the same
       /// as for a field whose value is null.
       /// </summary>
       public object GetField(object dataObject, string fieldName) {
           var obj = dataObject as PRSUnionLocal;
           object result = null;
           if (obj != null) {
               switch (fieldName) {
               case "LOCUNID": {
                   result = obj.Union_ID;
                   break;
               }
               case "LOCID": {
                   result = obj.Union_Local;
                   break;
               }
               case "LOCDESC": {
                   result = obj.Union_Local_Description;
                   break;
               }
               case "LOCADR1": {
                   result = obj.Address_1;
                   break;
               }
               case "LOCADR2": {
                   result = obj.Address_2;
                   break;
               }
               case "LOCCITY": {
                   result = obj.City;
                   break;
               }
               case "LOCST": {
                   result = obj.State;
                   break;
               }
               case "LOCZIP": {
                   result = obj.Zip_Code;
                   break;
               }
               case "LOCREP": {
                   result = obj.Contact_Name;
                   break;
               }
               case "LOCPHON": {
                   result = obj.Contact_Phone_Number;
                   break;
               }
               case "LOCFAX": {
                   result = obj.Contact_FAX_Number;
                   break;
               }
               // Nullable dates come back either as null or as a boxed DateTime.
               case "LOCEFFD": {
                   result = obj.Effective_Date;
                   break;
               }
               case "LOCGTD": {
                   result = obj.Good_Thru_Date;
                   break;
               }
               case "LOCOSTP": {
                   result = obj.Operator_Stamp;
                   break;
               }
               // The date field and the time field both return the whole DateTimeStamp; the caller
               // takes the part it needs.
               case "LOCDSTP": {
                   result = obj.DateTimeStamp;
                   break;
               }
               case "LOCTSTP": {
                   result = obj.DateTimeStamp;
                   break;
               }
               case "LOCRWID": {
                   result = obj.Row_ID;
                   break;
               }
               case "LOCRWVR": {
                   result = obj.Row_Version;
                   break;
               }
               }
           }
           return result;
       }

       /// <summary>
       /// Returns null for a property name with no mapping, including DateTimeStamp, which has no
       /// entry because it maps to two fields.
       /// </summary>
       public string GetFieldMapping(string propertyName) {
           if (propertyName == null) {
               throw new ArgumentNullException("propertyName");
           }
           string result;
           FieldMappings.TryGetValue(propertyName, out result);
           return result;
       }

       /// <summary>
       /// Public and per instance; GetFieldMapping reads it at call time, so changes made to it
       /// through the instance affect later lookups.
       /// </summary>
       public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
          {
            {"Union_ID", "LOCUNID"}
           ,{"Union_Local", "LOCID"}
           ,{"Union_Local_Description", "LOCDESC"}
           ,{"Address_1", "LOCADR1"}
           ,{"Address_2", "LOCADR2"}
           ,{"City", "LOCCITY"}
           ,{"State", "LOCST"}
           ,{"Zip_Code", "LOCZIP"}
           ,{"Contact_Name", "LOCREP"}
           ,{"Contact_Phone_Number", "LOCPHON"}
           ,{"Contact_FAX_Number", "LOCFAX"}
           ,{"Effective_Date", "LOCEFFD"}
           ,{"Good_Thru_Date", "LOCGTD"}
           ,{"Operator_Stamp", "LOCOSTP"}
           ,{"Row_ID", "LOCRWID"}
           ,{"Row_Version", "LOCRWVR"}
          };

       /// <summary>
       /// The inverse of FieldMappings, with the same 16 pairs; the date and time stamp fields have
       /// no entry here.
       /// </summary>
       public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
          {
            {"LOCUNID", "Union_ID"}
           ,{"LOCID", "Union_Local"}
           ,{"LOCDESC", "Union_Local_Description"}
           ,{"LOCADR1", "Address_1"}
           ,{"LOCADR2", "Address_2"}
           ,{"LOCCITY", "City"}
           ,{"LOCST", "State"}
           ,{"LOCZIP", "Zip_Code"}
           ,{"LOCREP", "Contact_Name"}
           ,{"LOCPHON", "Contact_Phone_Number"}
           ,{"LOCFAX", "Contact_FAX_Number"}
           ,{"LOCEFFD", "Effective_Date"}
           ,{"LOCGTD", "Good_Thru_Date"}
           ,{"LOCOSTP", "Operator_Stamp"}
           ,{"LOCRWID", "Row_ID"}
           ,{"LOCRWVR", "Row_Version"}
          };
   }
}
