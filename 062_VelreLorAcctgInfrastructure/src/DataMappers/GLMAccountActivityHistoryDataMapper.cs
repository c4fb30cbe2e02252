#region Header
//******************************** FILE DESCRIPTION ********************************
// DESCRIPTION:
// Data Mapper for the GLMAccountActivityHistory Entity
//******************************************************************************

using System;
using System.Collections.Generic;
using System.ComponentModel;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
#pragma warning disable 1591
#endregion

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps between a GLMAccountActivityHistory object and its storage field codes. Reading and
    /// writing both dispatch on the field code in a switch. Writing a numeric field also rounds the
    /// value. It first looks up the property name for the code in ReverseFieldMappings, then asks
    /// the injected delegate for that property's FieldDef, and passes its NumericDecimalPlaces to
    /// AcctgMath.Round. The single DateTimeStamp property is spread over two field codes, AHDSTMP
    /// and AHTSTMP. Neither code appears in FieldMappings or ReverseFieldMappings.
    /// </summary>
    [DesignerCategory("code")]
    public class GLMAccountActivityHistoryDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Resolves a property name, not a field code, to its FieldDef. SetField calls it once on
        /// every numeric write and keeps nothing, so each write repeats the lookup. Only the
        /// NumericDecimalPlaces of the returned FieldDef is read here.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Property name to field code, with 57 entries read by GetFieldMapping. There is no entry
        /// for DateTimeStamp, so GetFieldMapping returns null for that name. The field is public
        /// and mutable, so entries changed at run time change what GetFieldMapping returns. Credit
        /// debit codes use the AHCDP prefix while debit codes use AHDYP. Keep spellings identical
        /// here, in ReverseFieldMappings, in GetFields and in both switches.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
         {"Account", "AHACCT"},
         {"Years_Ago", "AHYEAR"},
         {"X_Years_Ago_Activity", "AHY"},
         {"Year_X_Period_1_Activity", "AHYP1"},
         {"Year_X_Period_2_Activity", "AHYP2"},
         {"Year_X_Period_3_Activity", "AHYP3"},
         {"Year_X_Period_4_Activity", "AHYP4"},
         {"Year_X_Period_5_Activity", "AHYP5"},
         {"Year_X_Period_6_Activity", "AHYP6"},
         {"Year_X_Period_7_Activity", "AHYP7"},
         {"Year_X_Period_8_Activity", "AHYP8"},
         {"Year_X_Period_9_Activity", "AHYP9"},
         {"Year_X_Period_10_Activity", "AHYP10"},
         {"Year_X_Period_11_Activity", "AHYP11"},
         {"Year_X_Period_12_Activity", "AHYP12"},
         {"Debit_X_Years_Ago", "AHDY"},
         {"Debit_X_Yr_1_Per_Ago", "AHDYP1"},
         {"Debit_X_Yr_2_Per_Ago", "AHDYP2"},
         {"Debit_X_Yr_3_Per_Ago", "AHDYP3"},
         {"Debit_X_Yr_4_Per_Ago", "AHDYP4"},
         {"Debit_X_Yr_5_Per_Ago", "AHDYP5"},
         {"Debit_X_Yr_6_Per_Ago", "AHDYP6"},
         {"Debit_X_Yr_7_Per_Ago", "AHDYP7"},
         {"Debit_X_Yr_8_Per_Ago", "AHDYP8"},
         {"Debit_X_Yr_9_Per_Ago", "AHDYP9"},
         {"Debit_X_Yr_10_Per_Ago", "AHDYP10"},
         {"Debit_X_Yr_11_Per_Ago", "AHDYP11"},
         {"Debit_X_Yr_12_Per_Ago", "AHDYP12"},
         {"CYr_X_Ago_Activity", "AHCY"},
         {"CYr_X_Period_1_Activity", "AHCYP1"},
         {"CYr_X_Period_2_Activity", "AHCYP2"},
         {"CYr_X_Period_3_Activity", "AHCYP3"},
         {"CYr_X_Period_4_Activity", "AHCYP4"},
         {"CYr_X_Period_5_Activity", "AHCYP5"},
         {"CYr_X_Period_6_Activity", "AHCYP6"},
         {"CYr_X_Period_7_Activity", "AHCYP7"},
         {"CYr_X_Period_8_Activity", "AHCYP8"},
         {"CYr_X_Period_9_Activity", "AHCYP9"},
         {"CYr_X_Period_10_Activity", "AHCYP10"},
         {"CYr_X_Period_11_Activity", "AHCYP11"},
         {"CYr_X_Period_12_Activity", "AHCYP12"},
         {"CDebit_X_Years_Ago", "AHCDY"},
         {"CDebit_X_Yr_1_Per_Ago", "AHCDP1"},
         {"CDebit_X_Yr_2_Per_Ago", "AHCDP2"},
         {"CDebit_X_Yr_3_Per_Ago", "AHCDP3"},
         {"CDebit_X_Yr_4_Per_Ago", "AHCDP4"},
         {"CDebit_X_Yr_5_Per_Ago", "AHCDP5"},
         {"CDebit_X_Yr_6_Per_Ago", "AHCDP6"},
         {"CDebit_X_Yr_7_Per_Ago", "AHCDP7"},
         {"CDebit_X_Yr_8_Per_Ago", "AHCDP8"},
         {"CDebit_X_Yr_9_Per_Ago", "AHCDP9"},
         {"CDebit_X_Yr_10_Per_Ago", "AHCDP10"},
         {"CDebit_X_Yr_11_Per_Ago", "AHCDP11"},
         {"CDebit_X_Yr_12_Per_Ago", "AHCDP12"},
         {"Operator_Stamp", "AHOSTMP"},
         {"Row_ID", "AHRWID"},
         {"Row_Version", "AHRWVR"}};

        /// <summary>
        /// Field code to property name, the exact inverse of FieldMappings. SetField reads it with
        /// the indexer for every numeric code. A numeric code added to the switch but not to this
        /// dictionary throws KeyNotFoundException before any assignment happens. Keep both
        /// dictionaries in step when adding or renaming a field.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> {
         {"AHACCT", "Account"},
         {"AHYEAR", "Years_Ago"},
         {"AHY", "X_Years_Ago_Activity"},
         {"AHYP1", "Year_X_Period_1_Activity"},
         {"AHYP2", "Year_X_Period_2_Activity"},
         {"AHYP3", "Year_X_Period_3_Activity"},
         {"AHYP4", "Year_X_Period_4_Activity"},
         {"AHYP5", "Year_X_Period_5_Activity"},
         {"AHYP6", "Year_X_Period_6_Activity"},
         {"AHYP7", "Year_X_Period_7_Activity"},
         {"AHYP8", "Year_X_Period_8_Activity"},
         {"AHYP9", "Year_X_Period_9_Activity"},
         {"AHYP10", "Year_X_Period_10_Activity"},
         {"AHYP11", "Year_X_Period_11_Activity"},
         {"AHYP12", "Year_X_Period_12_Activity"},
         {"AHDY", "Debit_X_Years_Ago"},
         {"AHDYP1", "Debit_X_Yr_1_Per_Ago"},
         {"AHDYP2", "Debit_X_Yr_2_Per_Ago"},
         {"AHDYP3", "Debit_X_Yr_3_Per_Ago"},
         {"AHDYP4", "Debit_X_Yr_4_Per_Ago"},
         {"AHDYP5", "Debit_X_Yr_5_Per_Ago"},
         {"AHDYP6", "Debit_X_Yr_6_Per_Ago"},
         {"AHDYP7", "Debit_X_Yr_7_Per_Ago"},
         {"AHDYP8", "Debit_X_Yr_8_Per_Ago"},
         {"AHDYP9", "Debit_X_Yr_9_Per_Ago"},
         {"AHDYP10", "Debit_X_Yr_10_Per_Ago"},
         {"AHDYP11", "Debit_X_Yr_11_Per_Ago"},
         {"AHDYP12", "Debit_X_Yr_12_Per_Ago"},
         {"AHCY", "CYr_X_Ago_Activity"},
         {"AHCYP1", "CYr_X_Period_1_Activity"},
         {"AHCYP2", "CYr_X_Period_2_Activity"},
         {"AHCYP3", "CYr_X_Period_3_Activity"},
         {"AHCYP4", "CYr_X_Period_4_Activity"},
         {"AHCYP5", "CYr_X_Period_5_Activity"},
         {"AHCYP6", "CYr_X_Period_6_Activity"},
         {"AHCYP7", "CYr_X_Period_7_Activity"},
         {"AHCYP8", "CYr_X_Period_8_Activity"},
         {"AHCYP9", "CYr_X_Period_9_Activity"},
         {"AHCYP10", "CYr_X_Period_10_Activity"},
         {"AHCYP11", "CYr_X_Period_11_Activity"},
         {"AHCYP12", "CYr_X_Period_12_Activity"},
         {"AHCDY", "CDebit_X_Years_Ago"},
         {"AHCDP1", "CDebit_X_Yr_1_Per_Ago"},
         {"AHCDP2", "CDebit_X_Yr_2_Per_Ago"},
         {"AHCDP3", "CDebit_X_Yr_3_Per_Ago"},
         {"AHCDP4", "CDebit_X_Yr_4_Per_Ago"},
         {"AHCDP5", "CDebit_X_Yr_5_Per_Ago"},
         {"AHCDP6", "CDebit_X_Yr_6_Per_Ago"},
         {"AHCDP7", "CDebit_X_Yr_7_Per_Ago"},
         {"AHCDP8", "CDebit_X_Yr_8_Per_Ago"},
         {"AHCDP9", "CDebit_X_Yr_9_Per_Ago"},
         {"AHCDP10", "CDebit_X_Yr_10_Per_Ago"},
         {"AHCDP11", "CDebit_X_Yr_11_Per_Ago"},
         {"AHCDP12", "CDebit_X_Yr_12_Per_Ago"},
         {"AHOSTMP", "Operator_Stamp"},
         {"AHRWID", "Row_ID"},
         {"AHRWVR", "Row_Version"}};

        /// <summary>
        /// The delegate is stored without a null check. A null delegate is only noticed on the
        /// first numeric SetField, as a NullReferenceException. String, byte and date fields never
        /// call it.
        /// </summary>
        public GLMAccountActivityHistoryDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        // Begin or EndLoadData functions to call the Begin or EndLoadData method on the business object
        public void BeginLoadData(Object dataObject)
        {
            // Only data objects that implement INotifyLoadData are notified. Any other object,
            // including null, is skipped without an exception. This method and EndLoadData just
            // forward the call, so any pairing or nesting rules are up to the data object.
            if (dataObject is INotifyLoadData)
            {
                ((INotifyLoadData)dataObject).BeginLoadData();
            }
        }

        /// <summary>
        /// Mirrors BeginLoadData. Objects without INotifyLoadData, and null, are ignored.
        /// </summary>
        public void EndLoadData(Object dataObject)
        {
            if (dataObject is INotifyLoadData)
            {
                ((INotifyLoadData)dataObject).EndLoadData();
            }
        }
        /// <summary>
        /// Return a list of all controller fields here to prevent EndLoadData calls on field export.
        /// </summary>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        public IEnumerable<string> GetFields()
        {
            // Lists 59 codes: the 57 in the mapping dictionaries plus AHDSTMP and AHTSTMP, placed
            // after AHOSTMP. Every code listed has a case in both SetField and GetField. A new
            // list is built on each call, so a caller may change it without affecting later calls.
            return new List<string> { //get all fields here
                "AHACCT" , 
                "AHYEAR" , 
                "AHY" , 
                "AHYP1" , 
                "AHYP2" , 
                "AHYP3" , 
                "AHYP4" , 
                "AHYP5" , 
                "AHYP6" , 
                "AHYP7" , 
                "AHYP8" , 
                "AHYP9" , 
                "AHYP10" , 
                "AHYP11" , 
                "AHYP12" , 
                "AHDY" , 
                "AHDYP1" , 
                "AHDYP2" , 
                "AHDYP3" , 
                "AHDYP4" , 
                "AHDYP5" , 
                "AHDYP6" , 
                "AHDYP7" , 
                "AHDYP8" , 
                "AHDYP9" , 
                "AHDYP10" , 
                "AHDYP11" , 
                "AHDYP12" , 
                "AHCY" , 
                "AHCYP1" , 
                "AHCYP2" , 
                "AHCYP3" , 
                "AHCYP4" , 
                "AHCYP5" , 
                "AHCYP6" , 
                "AHCYP7" , 
                "AHCYP8" , 
                "AHCYP9" , 
                "AHCYP10" , 
                "AHCYP11" , 
                "AHCYP12" , 
                "AHCDY" , 
                "AHCDP1" , 
                "AHCDP2" , 
                "AHCDP3" , 
                "AHCDP4" , 
                "AHCDP5" , 
                "AHCDP6" , 
                "AHCDP7" , 
                "AHCDP8" , 
                "AHCDP9" , 
                "AHCDP10" , 
                "AHCDP11" , 
                "AHCDP12" , 
                "AHOSTMP" , 
                "AHDSTMP" , 
                "AHTSTMP" , 
                "AHRWID" , 
                "AHRWVR" };
        }
        /// <summary>
        /// Gets Key fields and makes a list to pass to the Controller.
        /// </summary>
        /// <param name="keyNum">The key number to get a list for.</param>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A fresh list per call, filled only by the matching case below.
            var fields = new List<string>();

            // Key 0 is the composite key AHACCT then AHYEAR, so GetKeyFields(0) returns those two
            // codes in that order. Key 26 is AHRWID alone and key 27 is AHRWVR alone. The order of
            // codes within a key is the order added here.
            switch (keyNum)
            {
                case 0:
                    fields.Add("AHACCT");
                    fields.Add("AHYEAR");
                    break;

                case 26: fields.Add("AHRWID");
                    break;

                case 27: fields.Add("AHRWVR");
                    break;

                // Every other key number throws NotImplementedException instead of returning an
                // empty list. That includes 1 through 25 and negative numbers.
                default: throw new NotImplementedException();
            }
            return fields;
        }

        public void SetField(Object dataObject, string fieldName, Object value)
        {
            // The as cast gives null for a null or differently typed data object. The whole switch
            // is then skipped and nothing is set or thrown.
            var obj = dataObject as GLMAccountActivityHistory;
            // Only the numeric cases overwrite this value, each time with a fresh lookup. The
            // starting zero is never passed to rounding.
            var decimalPlaces = 0;
            if (obj != null)
            {
                // A field code with no case falls through silently, so a misspelled code leaves
                // the object unchanged. Every cast below is a direct unboxing. The boxed value
                // must already have exactly the property's storage type.
                switch (fieldName)
                {
                    // A null value is accepted and stored as a null Account. A boxed value of any
                    // other type throws InvalidCastException.
                    case "AHACCT": obj.Account = (string)value;
                        break;

                    // The value must be a boxed byte. A boxed int such as 3 throws
                    // InvalidCastException, and null throws NullReferenceException when unboxed.
                    case "AHYEAR": obj.Years_Ago = (byte)value;
                        break;

                    // Each numeric case follows the same three steps: map the code to its property
                    // name, read that name's decimal places, then round the double before
                    // assigning. The value must be a boxed double, so a boxed decimal or int
                    // throws InvalidCastException.
                    case "AHY": 
                        // For AHY, ReverseFieldMappings gives "X_Years_Ago_Activity". The delegate
                        // is called with that name, and its FieldDef supplies
                        // NumericDecimalPlaces.
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // Rounding happens on the way in, so GetField later returns the rounded
                        // figure, not the raw input.
                        obj.X_Years_Ago_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    // The twelve period cases differ only in the code and the target property. For
                    // AHYP3, the name "Year_X_Period_3_Activity" selects the FieldDef whose
                    // decimal places round the value stored in Year_X_Period_3_Activity.
                    case "AHYP1": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_1_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP2": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_2_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP3": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_3_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP4": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_4_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP5": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_5_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP6": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_6_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP7": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_7_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP8":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_8_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP9": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_9_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP10": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_10_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP11": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_11_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHYP12": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Year_X_Period_12_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    // Debit codes start the second group of thirteen, one yearly total then
                    // periods 1 to 12. They round the same way through their own FieldDef, so
                    // debit and activity fields may round to different decimal places.
                    case "AHDY": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Years_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    // AHDYP1 reaches the delegate as "Debit_X_Yr_1_Per_Ago". The dictionary key
                    // must match this case label exactly, or the indexer throws.
                    case "AHDYP1": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_1_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP2": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_2_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP3": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_3_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP4": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_4_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP5": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_5_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP6": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_6_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP7": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_7_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP8": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_8_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP9": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_9_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP10": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_10_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP11": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_11_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHDYP12": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.Debit_X_Yr_12_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    // The third group of thirteen, AHCY and AHCYP1 to AHCYP12, maps to the CYr_
                    // properties with the same lookup and rounding.
                    case "AHCY": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Ago_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP1": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_1_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP2": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_2_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP3": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_3_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP4": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_4_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP5": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_5_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP6": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_6_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP7": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_7_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP8": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_8_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP9": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_9_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP10": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_10_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP11": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_11_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCYP12": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CYr_X_Period_12_Activity = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    // The last group of thirteen uses AHCDY and AHCDP1 to AHCDP12, without the Y
                    // before P that the debit codes have. AHCDP5, for example, must be spelled
                    // that way in ReverseFieldMappings to resolve to "CDebit_X_Yr_5_Per_Ago".
                    case "AHCDY": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Years_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP1": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_1_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP2": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_2_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP3": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_3_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP4": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_4_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP5": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_5_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP6": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_6_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP7": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_7_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP8": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_8_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP9": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_9_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP10": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_10_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP11": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_11_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    case "AHCDP12": 
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        obj.CDebit_X_Yr_12_Per_Ago = AcctgMath.Round((double)value, decimalPlaces);
                        break;

                    // Stored as given. Null is accepted, and no length or format check is made.
                    case "AHOSTMP": obj.Operator_Stamp = (string)value;
                        break;

                    // Sets only the date half of DateTimeStamp. It takes year, month and day from
                    // the value and keeps hour, minute and second from the current stamp. The
                    // constructor used has no milliseconds argument, so any fraction of a second
                    // in the old stamp is lost. For example, a stored time of 14:30:15.250 becomes
                    // 14:30:15.000. The new stamp's Kind is Unspecified whatever the inputs were.
                    case "AHDSTMP": DateTime dateTimeVariableAHDSTMP = (DateTime)value;
                        obj.DateTimeStamp = new DateTime(
                                dateTimeVariableAHDSTMP.Year,
                                dateTimeVariableAHDSTMP.Month,
                                dateTimeVariableAHDSTMP.Day,
                                obj.DateTimeStamp.Hour,
                                obj.DateTimeStamp.Minute,
                                obj.DateTimeStamp.Second);
                        break;

                    // Sets only the time half, keeping the current date. Each half preserves the
                    // other, so applying AHDSTMP and AHTSTMP in either order gives the same
                    // combined stamp. Seconds are the finest unit kept: a value with 09:05:07.999
                    // stores 09:05:07.
                    case "AHTSTMP": DateTime dateTimeVariableAHTSTMP = (DateTime)value;
                        obj.DateTimeStamp = new DateTime(
                                obj.DateTimeStamp.Year,
                                obj.DateTimeStamp.Month,
                                obj.DateTimeStamp.Day,
                                dateTimeVariableAHTSTMP.Hour,
                                dateTimeVariableAHTSTMP.Minute,
                                dateTimeVariableAHTSTMP.Second);
                        break;

                    // Stored as given, with null accepted like the other string fields.
                    case "AHRWID": obj.Row_ID = (string)value;
                        break;

                    // Like Row_ID, a plain string copy, with no rounding or conversion.
                    case "AHRWVR": obj.Row_Version = (string)value;
                        break;

                }
            }
        }

        /// <summary>
        /// Each case returns the property as stored, boxed as object. Numeric fields are not
        /// rounded here, since SetField already rounded them on input.
        /// </summary>
        public object GetField(Object dataObject, string fieldName)
        {
            // A null or differently typed data object yields null instead of an exception.
            var obj = dataObject as GLMAccountActivityHistory;
            // Stays null for an unknown field code. A caller therefore cannot tell an unknown code
            // from a null property.
            object value = null;

            if (obj != null)
            {
                switch (fieldName)
                {
                    // Account is returned as is. A null Account comes back as null, the same as an
                    // unknown code.
                    case "AHACCT": value = obj.Account;
                        break;

                    // Returned boxed as byte, the type SetField requires when the value is written
                    // back.
                    case "AHYEAR": value = obj.Years_Ago;
                        break;

                    // Numeric fields come back in whatever type the property holds. Passing one to
                    // SetField only works if that boxed type is double.
                    case "AHY": value = obj.X_Years_Ago_Activity;
                        break;

                    case "AHYP1": value = obj.Year_X_Period_1_Activity;
                        break;

                    case "AHYP2": value = obj.Year_X_Period_2_Activity;
                        break;

                    case "AHYP3": value = obj.Year_X_Period_3_Activity;
                        break;

                    case "AHYP4": value = obj.Year_X_Period_4_Activity;
                        break;

                    case "AHYP5": value = obj.Year_X_Period_5_Activity;
                        break;

                    case "AHYP6": value = obj.Year_X_Period_6_Activity;
                        break;

                    case "AHYP7": value = obj.Year_X_Period_7_Activity;
                        break;

                    case "AHYP8": value = obj.Year_X_Period_8_Activity;
                        break;

                    case "AHYP9": value = obj.Year_X_Period_9_Activity;
                        break;

                    case "AHYP10": value = obj.Year_X_Period_10_Activity;
                        break;

                    case "AHYP11": value = obj.Year_X_Period_11_Activity;
                        break;

                    case "AHYP12": value = obj.Year_X_Period_12_Activity;
                        break;

                    // The debit fields from here on use the same plain property read as the
                    // activity fields.
                    case "AHDY": value = obj.Debit_X_Years_Ago;
                        break;

                    case "AHDYP1": value = obj.Debit_X_Yr_1_Per_Ago;
                        break;

                    case "AHDYP2": value = obj.Debit_X_Yr_2_Per_Ago;
                        break;

                    case "AHDYP3": value = obj.Debit_X_Yr_3_Per_Ago;
                        break;

                    case "AHDYP4": value = obj.Debit_X_Yr_4_Per_Ago;
                        break;

                    case "AHDYP5": value = obj.Debit_X_Yr_5_Per_Ago;
                        break;

                    case "AHDYP6": value = obj.Debit_X_Yr_6_Per_Ago;
                        break;

                    case "AHDYP7": value = obj.Debit_X_Yr_7_Per_Ago;
                        break;

                    case "AHDYP8": value = obj.Debit_X_Yr_8_Per_Ago;
                        break;

                    case "AHDYP9": value = obj.Debit_X_Yr_9_Per_Ago;
                        break;

                    case "AHDYP10": value = obj.Debit_X_Yr_10_Per_Ago;
                        break;

                    case "AHDYP11": value = obj.Debit_X_Yr_11_Per_Ago;
                        break;

                    case "AHDYP12": value = obj.Debit_X_Yr_12_Per_Ago;
                        break;

                    case "AHCY": value = obj.CYr_X_Ago_Activity;
                        break;

                    case "AHCYP1": value = obj.CYr_X_Period_1_Activity;
                        break;

                    case "AHCYP2": value = obj.CYr_X_Period_2_Activity;
                        break;

                    case "AHCYP3": value = obj.CYr_X_Period_3_Activity;
                        break;

                    case "AHCYP4": value = obj.CYr_X_Period_4_Activity;
                        break;

                    case "AHCYP5": value = obj.CYr_X_Period_5_Activity;
                        break;

                    case "AHCYP6": value = obj.CYr_X_Period_6_Activity;
                        break;

                    case "AHCYP7": value = obj.CYr_X_Period_7_Activity;
                        break;

                    case "AHCYP8": value = obj.CYr_X_Period_8_Activity;
                        break;

                    case "AHCYP9": value = obj.CYr_X_Period_9_Activity;
                        break;

                    case "AHCYP10": value = obj.CYr_X_Period_10_Activity;
                        break;

                    case "AHCYP11": value = obj.CYr_X_Period_11_Activity;
                        break;

                    case "AHCYP12": value = obj.CYr_X_Period_12_Activity;
                        break;

                    case "AHCDY": value = obj.CDebit_X_Years_Ago;
                        break;

                    case "AHCDP1": value = obj.CDebit_X_Yr_1_Per_Ago;
                        break;

                    case "AHCDP2": value = obj.CDebit_X_Yr_2_Per_Ago;
                        break;

                    case "AHCDP3": value = obj.CDebit_X_Yr_3_Per_Ago;
                        break;

                    case "AHCDP4": value = obj.CDebit_X_Yr_4_Per_Ago;
                        break;

                    case "AHCDP5": value = obj.CDebit_X_Yr_5_Per_Ago;
                        break;

                    case "AHCDP6": value = obj.CDebit_X_Yr_6_Per_Ago;
                        break;

                    case "AHCDP7": value = obj.CDebit_X_Yr_7_Per_Ago;
                        break;

                    case "AHCDP8": value = obj.CDebit_X_Yr_8_Per_Ago;
                        break;

                    case "AHCDP9": value = obj.CDebit_X_Yr_9_Per_Ago;
                        break;

                    case "AHCDP10": value = obj.CDebit_X_Yr_10_Per_Ago;
                        break;

                    case "AHCDP11": value = obj.CDebit_X_Yr_11_Per_Ago;
                        break;

                    case "AHCDP12": value = obj.CDebit_X_Yr_12_Per_Ago;
                        break;

                    case "AHOSTMP": value = obj.Operator_Stamp;
                        break;

                    // Both timestamp codes return the whole DateTimeStamp. The caller must take
                    // only the date part for AHDSTMP or only the time part for AHTSTMP.
                    case "AHDSTMP": value = obj.DateTimeStamp;
                        break;

                    // Same value as AHDSTMP, so a round trip through both codes changes the stamp
                    // only by dropping its sub-second part.
                    case "AHTSTMP": value = obj.DateTimeStamp;
                        break;

                    case "AHRWID": value = obj.Row_ID;
                        break;

                    case "AHRWVR": value = obj.Row_Version;
                        break;

                }
            }
            // This is null when the data object was not a GLMAccountActivityHistory or the code
            // had no case.
            return value;
        }
        /// <summary>
        /// Used for the saved views feature to translate the property alias into the data fields needed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>string.</returns>
        /// <exception cref="System.ArgumentNullException">propertyName</exception>
        public string GetFieldMapping(string propertyName)
        {
            // Only null is rejected. An empty or unknown name is not an error.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string mappedField;
            // The boolean result is ignored. When the name is missing, TryGetValue sets
            // mappedField to null and the method returns null. Matching uses the dictionary's
            // default ordinal, case-sensitive comparer, so "account" finds nothing while "Account"
            // returns "AHACCT".
            FieldMappings.TryGetValue(propertyName, out mappedField);
            return mappedField;
        }
    }
}
#pragma warning restore 1591
