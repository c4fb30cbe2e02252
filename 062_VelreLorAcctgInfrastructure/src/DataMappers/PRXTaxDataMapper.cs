/*
 * Maps a PRXTax entity to and from a record whose columns are named by short codes such as TXID
 * and TXLEV. The data layer fills an entity by calling SetField once per column and reads it by
 * calling GetField, and BeginLoadData and EndLoadData can wrap those calls. FieldMappings and
 * ReverseFieldMappings translate between property names and column codes. Five numeric columns are
 * rounded to the decimal places given by the FieldDef that the injected delegate returns. The date
 * and time columns share one DateTimeStamp, and the effective date turns DBNull into null.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Every instance has its own mapping dictionaries and delegate. No other state survives
    /// between calls, and a result depends only on the arguments and the entity passed in.
    /// </summary>
    public class PRXTaxDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Invoked only in SetField, for TXSUPP, TXRES, TXNRES, TXPCT and TXLIM. It receives the
        /// entity-side name from ReverseFieldMappings, for example "Percent" for TXPCT.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Entity property name to column code, used only by GetFieldMapping. DateTimeStamp has no
        /// entry, because its value is split over TXDSTP and TXTSTP.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            //   Entity                      CrE
            { "Tax_ID"                   ,"TXID"     }
            , { "Description"             ,"TXDESC"   }
            , { "Tax_Level"               ,"TXLEV"    }
            , { "Tax_Type"                ,"TXTYPE"   }
            , { "Local_Type"              ,"TXLTYPE"  }
            , { "Table_Type"              ,"TXTBL"    }
            , { "Employer_Tax"            ,"TXEMPLR"  }
            , { "Use_Company_Rate"        ,"TXCOMP"   }
            , { "Ohio_School_District"    ,"TXOHSD"   }
            , { "School_District_Number"  ,"TXSDNBR"  }
            , { "State_Code"              ,"TXSTCDE"  }
            , { "Compare_rates"           ,"TXCMPAR"  }
            , { "Distribute_To_GL"        ,"TXDGL"    }
            , { "Distribute_To_JC"        ,"TXDJC"    }
            , { "Distribute_To_EQ"        ,"TXDEQ"    }
            , { "Distribute_To_BL"        ,"TXDBL"    }
            , { "Liability_Account"       ,"TXCRACT"  }
            , { "Expense_Account"         ,"TXDRACT"  }
            , { "JC_Cost_Code"            ,"TXPHASE"  }
            , { "JC_Category"             ,"TXCAT"    }
            , { "EQ_Cost_Code"            ,"TXCOST"   }
            , { "Supplemental_Percent"    ,"TXSUPP"   }
            , { "Supplemental_Formula"    ,"TXSUPF"   }
            , { "Local_tax_code"          ,"TXLCCDE"  }
            , { "Local_description_1"     ,"TXDESC1"  }
            , { "Local_Description_2"     ,"TXDESC2"  }
            , { "Printed_Description"     ,"TXPDESC"  }
            , { "Resident_rate"           ,"TXRES"    }
            , { "Nonresident_rate"        ,"TXNRES"   }
            , { "Percent"                 ,"TXPCT"    }
            , { "Limit"                   ,"TXLIM"    }
            , { "Formula"                 ,"TXFID"    }
            , { "Effective_Date"          ,"TXEFF"    }
            , { "Workers_Comp_Calc"       ,"TXCALC"   }
            , { "Operator_Stamp"          ,"TXOSTP"   }
            , { "Row_ID"                  ,"TXRWID"   }
            , { "Row_Version"             ,"TXRWVR"   }
        };

        /// <summary>
        /// Column code to entity property name. Each of the five rounded columns needs an entry
        /// here, since SetField indexes this dictionary directly and a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            //   CrE                                  Entity
            { "TXID"         ,"Tax_ID"     }
            , { "TXDESC"       ,"Description"  }
            , { "TXLEV"        ,"Tax_Level"  }
            , { "TXTYPE"       ,"Tax_Type" }
            , { "TXLTYPE"      ,"Local_Type" }
            , { "TXTBL"        ,"Table_Type" }
            , { "TXEMPLR"      ,"Employer_Tax" }
            , { "TXCOMP"       ,"Use_Company_Rate" }
            , { "TXOHSD"       ,"Ohio_School_District" }
            , { "TXSDNBR"      ,"School_District_Number" }
            , { "TXSTCDE"      ,"State_Code" }
            , { "TXCMPAR"      ,"Compare_rates" }
            , { "TXDGL"        ,"Distribute_To_GL" }
            , { "TXDJC"        ,"Distribute_To_JC" }
            , { "TXDEQ"        ,"Distribute_To_EQ" }
            , { "TXDBL"        ,"Distribute_To_BL" }
            , { "TXCRACT"      ,"Liability_Account" }
            , { "TXDRACT"      ,"Expense_Account" }
            , { "TXPHASE"      ,"JC_Cost_Code" }
            , { "TXCAT"        ,"JC_Category" }
            , { "TXCOST"       ,"EQ_Cost_Code" }
            , { "TXSUPP"       ,"Supplemental_Percent" }
            , { "TXSUPF"       ,"Supplemental_Formula" }
            , { "TXLCCDE"      ,"Local_tax_code" }
            , { "TXDESC1"      ,"Local_description_1" }
            , { "TXDESC2"      ,"Local_Description_2" }
            , { "TXPDESC"      ,"Printed_Description" }
            , { "TXRES"        ,"Resident_rate" }
            , { "TXNRES"       ,"Nonresident_rate" }
            , { "TXPCT"        ,"Percent" }
            , { "TXLIM"        ,"Limit" }
            , { "TXFID"        ,"Formula" }
            , { "TXEFF"        ,"Effective_Date" }
            , { "TXCALC"       ,"Workers_Comp_Calc" }
            , { "TXOSTP"       ,"Operator_Stamp" }
            , { "TXRWID"       ,"Row_ID" }
            , { "TXRWVR"       ,"Row_Version" }
        };


        /// <summary>
        /// Constructor which injects the SmartData FieldDef delegate for mapping effects
        /// </summary>
        /// <param name="getFieldDefDelegate">Retrieves a FieldDef defined in SmartData based on the SmartData field name.</param>
        public PRXTaxDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // Stored as given, with no null check. It is first called when one of the rounded
            // columns is set.
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // The call is forwarded only when the object implements INotifyLoadData. Otherwise it
            // is a no-op.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            // This is the counterpart of BeginLoadData and follows the same INotifyLoadData rule.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            // Each call builds a fresh list, so changes a caller makes do not carry over. The list
            // includes TXDSTP and TXTSTP, which neither dictionary lists.
            return new List<string>
            {
                "TXID"
                , "TXDESC"
                , "TXLEV"
                , "TXTYPE"
                , "TXLTYPE"
                , "TXTBL"
                , "TXEMPLR"
                , "TXCOMP"
                , "TXOHSD"
                , "TXSDNBR"
                , "TXSTCDE"
                , "TXCMPAR"
                , "TXDGL"
                , "TXDJC"
                , "TXDEQ"
                , "TXDBL"
                , "TXCRACT"
                , "TXDRACT"
                , "TXPHASE"
                , "TXCAT"
                , "TXCOST"
                , "TXSUPP"
                , "TXSUPF"
                , "TXLCCDE"
                , "TXDESC1"
                , "TXDESC2"
                , "TXPDESC"
                , "TXRES"
                , "TXNRES"
                , "TXPCT"
                , "TXLIM"
                , "TXFID"
                , "TXEFF"
                , "TXCALC"
                , "TXOSTP"
                , "TXDSTP"
                , "TXTSTP"
                , "TXRWID"
                , "TXRWVR"
            };
        }

        /// <summary>
        /// The key number selects a fixed list of columns. The list order is the order of the
        /// composite key.
        /// </summary>
        public IEnumerable<string> GetKeyFields(Int32 keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                // Key 0 is TXID alone.
                case 0:
                    {
                        names.Add("TXID");
                        break;
                    }
                // Key 1 puts TXLEV before TXID, so this key orders by level first and by ID within
                // a level.
                case 1:
                    {
                        names.Add("TXLEV");
                        names.Add("TXID");
                        break;
                    }
                // Keys 8 and 9 each hold one column, TXRWID and TXRWVR.
                case 8:
                    {
                        names.Add("TXRWID");
                        break;
                    }
                case 9:
                    {
                        names.Add("TXRWVR");
                        break;
                    }
                default:
                    // Key numbers other than 0, 1, 8 and 9 throw NotImplementedException.
                    throw new NotImplementedException();
            }//end Switch
            return names;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // If the object is null or not a PRXTax, nothing is set and no exception is raised.
            PRXTax entity = dataObject as PRXTax;
            Int32 decimalPlaces = 0;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "TXID":
                        entity.Tax_ID = (string)value;
                        break;
                    case "TXDESC":
                        entity.Description = (string)value;
                        break;
                    case "TXLEV":
                        // Unboxing needs the exact boxed type. A boxed Int32 or Double here throws
                        // InvalidCastException, even when its value would fit in Int16.
                        entity.Tax_Level = (Int16)value;
                        break;
                    case "TXTYPE":
                        entity.Tax_Type = (Int16)value;
                        break;
                    case "TXLTYPE":
                        entity.Local_Type = (Int16)value;
                        break;
                    case "TXTBL":
                        entity.Table_Type = (Int16)value;
                        break;
                    case "TXEMPLR":
                        // The flag columns must arrive as boxed Boolean. A numeric 0 or 1 is not
                        // converted and throws.
                        entity.Employer_Tax = (Boolean)value;
                        break;
                    case "TXCOMP":
                        entity.Use_Company_Rate = (Boolean)value;
                        break;
                    case "TXOHSD":
                        entity.Ohio_School_District = (Boolean)value;
                        break;
                    case "TXSDNBR":
                        // This is the only unsigned column. The value must be a boxed UInt16, so a
                        // boxed Int16 or Int32 throws.
                        entity.School_District_Number = (UInt16)value;
                        break;
                    case "TXSTCDE":
                        entity.State_Code = (string)value;
                        break;
                    case "TXCMPAR":
                        entity.Compare_rates = (Boolean)value;
                        break;
                    case "TXDGL":
                        entity.Distribute_To_GL = (Boolean)value;
                        break;
                    case "TXDJC":
                        entity.Distribute_To_JC = (Boolean)value;
                        break;
                    case "TXDEQ":
                        entity.Distribute_To_EQ = (Boolean)value;
                        break;
                    case "TXDBL":
                        entity.Distribute_To_BL = (Boolean)value;
                        break;
                    case "TXCRACT":
                        entity.Liability_Account = (string)value;
                        break;
                    case "TXDRACT":
                        entity.Expense_Account = (string)value;
                        break;
                    case "TXPHASE":
                        entity.JC_Cost_Code = (string)value;
                        break;
                    case "TXCAT":
                        entity.JC_Category = (string)value;
                        break;
                    case "TXCOST":
                        entity.EQ_Cost_Code = (string)value;
                        break;
                    case "TXSUPP":
                        // The FieldDef is found by entity name through ReverseFieldMappings. If it
                        // reports 4 decimal places, Supplemental_Percent becomes
                        // AcctgMath.Round(value, 4).
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Supplemental_Percent = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TXSUPF":
                        entity.Supplemental_Formula = (string)value;
                        break;
                    case "TXLCCDE":
                        // TXLCCDE is unboxed as Double and stored without rounding, unlike the
                        // rate and percent columns.
                        entity.Local_tax_code = (Double)value;
                        break;
                    case "TXDESC1":
                        entity.Local_description_1 = (string)value;
                        break;
                    case "TXDESC2":
                        entity.Local_Description_2 = (string)value;
                        break;
                    case "TXPDESC":
                        entity.Printed_Description = (string)value;
                        break;
                    case "TXRES":
                        // The resident and nonresident rates each use the decimal places of their
                        // own FieldDef, so the two can round differently.
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Resident_rate = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TXNRES":
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Nonresident_rate = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TXPCT":
                        // Percent and Limit are rounded in the same way as the other numeric
                        // columns, to their own FieldDef's decimal places.
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Percent = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TXLIM":
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Limit = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "TXFID":
                        entity.Formula = (string)value;
                        break;
                    case "TXEFF":
                        // The effective date is the only column here that accepts DBNull, which is
                        // stored as a null date.
                        if (value is DBNull)
                        {
                            entity.Effective_Date = null;
                        }
                        else
                        {
                            // Unboxing to Nullable<DateTime> accepts a boxed DateTime or a null
                            // reference. A null reference also leaves the date empty.
                            entity.Effective_Date = (Nullable<DateTime>)value;
                        }
                        break;
                    case "TXCALC":
                        entity.Workers_Comp_Calc = (Int16)value;
                        break;
                    case "TXOSTP":
                        entity.Operator_Stamp = (string)value;
                        break;
                    case "TXDSTP":
                        DateTime newSysDate = (DateTime)value;
                        // The date part comes from the value, and hour, minute and second come
                        // from the current stamp. Milliseconds are lost because this constructor
                        // takes none.
                        entity.DateTimeStamp = new DateTime(newSysDate.Year, newSysDate.Month, newSysDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "TXTSTP":
                        DateTime newSysTime = (DateTime)value;
                        // The time part comes from the value and the date from the current stamp.
                        // Since each column keeps the other's part, TXDSTP and TXTSTP can be set
                        // in either order and still give the same combined stamp.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, newSysTime.Hour, newSysTime.Minute, newSysTime.Second);
                        break;
                    case "TXRWID":
                        entity.Row_ID = (string)value;
                        break;
                    case "TXRWVR":
                        entity.Row_Version = (string)value;
                        break;
                    default:
                        // A column code with no case is skipped, so the entity stays unchanged.
                        break;
                }//end switch on fieldName
            }//end if dataObject is an instance of PRXTax
        }//end SetField

        /// <summary>
        /// Values are returned boxed in the types SetField expects. The result is null for an
        /// unknown code or for an object that is not a PRXTax.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PRXTax entity = dataObject as PRXTax;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "TXID":
                        return entity.Tax_ID;
                    case "TXDESC":
                        return entity.Description;
                    case "TXLEV":
                        // The short values come back boxed as Int16, which matches the unboxing in
                        // SetField, so a value read here can be passed back to SetField.
                        return entity.Tax_Level;
                    case "TXTYPE":
                        return entity.Tax_Type;
                    case "TXLTYPE":
                        return entity.Local_Type;
                    case "TXTBL":
                        return entity.Table_Type;
                    case "TXEMPLR":
                        return entity.Employer_Tax;
                    case "TXCOMP":
                        return entity.Use_Company_Rate;
                    case "TXOHSD":
                        return entity.Ohio_School_District;
                    case "TXSDNBR":
                        return entity.School_District_Number;
                    case "TXSTCDE":
                        return entity.State_Code;
                    case "TXCMPAR":
                        return entity.Compare_rates;
                    case "TXDGL":
                        return entity.Distribute_To_GL;
                    case "TXDJC":
                        return entity.Distribute_To_JC;
                    case "TXDEQ":
                        return entity.Distribute_To_EQ;
                    case "TXDBL":
                        return entity.Distribute_To_BL;
                    case "TXCRACT":
                        return entity.Liability_Account;
                    case "TXDRACT":
                        return entity.Expense_Account;
                    case "TXPHASE":
                        return entity.JC_Cost_Code;
                    case "TXCAT":
                        return entity.JC_Category;
                    case "TXCOST":
                        return entity.EQ_Cost_Code;
                    case "TXSUPP":
                        // The rounded columns return the stored, already rounded value. No
                        // rounding happens on the way out.
                        return entity.Supplemental_Percent;
                    case "TXSUPF":
                        return entity.Supplemental_Formula;
                    case "TXLCCDE":
                        return entity.Local_tax_code;
                    case "TXDESC1":
                        return entity.Local_description_1;
                    case "TXDESC2":
                        return entity.Local_Description_2;
                    case "TXPDESC":
                        return entity.Printed_Description;
                    case "TXRES":
                        return entity.Resident_rate;
                    case "TXNRES":
                        return entity.Nonresident_rate;
                    case "TXPCT":
                        return entity.Percent;
                    case "TXLIM":
                        return entity.Limit;
                    case "TXFID":
                        return entity.Formula;
                    case "TXEFF":
                        // An empty Effective_Date boxes to a null reference, not to DBNull.
                        return entity.Effective_Date;
                    case "TXCALC":
                        return entity.Workers_Comp_Calc;
                    case "TXOSTP":
                        return entity.Operator_Stamp;
                    case "TXDSTP":
                        // TXDSTP and TXTSTP both return the complete DateTimeStamp.
                        return entity.DateTimeStamp;
                    case "TXTSTP":
                        return entity.DateTimeStamp;
                    case "TXRWID":
                        return entity.Row_ID;
                    case "TXRWVR":
                        return entity.Row_Version;
                    default:
                        break;
                }//end switch on fieldName
            }//end if dataObject is an instance of PRXTax

            // This is reached for an unknown column code or for an object of the wrong type.
            return null;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                // A null name throws ArgumentNullException, while an unknown name does not throw.
                throw new ArgumentNullException("propertyName");
            }
            string fieldMapping;
            // When the name is not a key, TryGetValue leaves fieldMapping null, which is then
            // returned. One example is DateTimeStamp.
            FieldMappings.TryGetValue(propertyName, out fieldMapping);
            return fieldMapping;
        }

    }
}
