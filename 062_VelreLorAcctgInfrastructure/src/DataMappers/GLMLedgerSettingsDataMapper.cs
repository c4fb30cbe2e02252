/*
 * Maps GLMLedgerSettings entities to and from records whose columns are named by short codes. Each
 * of the 24 properties maps to exactly one column, and the same 24 codes appear in FieldMappings,
 * ReverseFieldMappings, GetFields and both switch statements. SetField unboxes each incoming value
 * to the property's type, and GetField returns the property boxed. GetFieldMapping turns a
 * property name into its column code. Unlike the journal mapper, this mapper defines no key
 * fields.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The column codes are repeated as separate literals in five places. Adding or renaming a
    /// column means changing every one of them, or the column will be skipped on write or read back
    /// as null.
    /// </summary>
    public class GLMLedgerSettingsDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Set once by the constructor to whatever the caller passes; it is not checked for null.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public GLMLedgerSettingsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Holds 24 property-to-column pairs, one per settings property. GetFieldMapping reads from
        /// this dictionary.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
                                                          {
                                                              {"CL_Tran_Option", "CLTRAN"},
                                                              {"YTD_Tran_Option", "YTDTRAN"},
                                                              {"Spacing_Between_Accounts", "ACCTSPA"},
                                                              {"Report_Order", "RPTORD"},
                                                              {"Page_Break_Control", "PAGEBRK"},
                                                              {"Restart_Page_Numbering", "PAGENUM"},
                                                              {"Print_Prefix_Description", "PRTPRFX"},
                                                              {"Overline_Control", "OVERLIN"},
                                                              {"Font_OS_Version", "FOSVER"},
                                                              {"Font_Face_Name", "FNAME"},
                                                              {"Font_Point_Size", "FPTSIZE"},
                                                              {"Font_Point_Width", "FPTWDTH"},
                                                              {"Font_Char_Set", "FCHARST"},
                                                              {"Font_Average_Width", "FAVWDTH"},
                                                              {"Font_Attributes", "FATTRIB"},
                                                              {"Font_Modifiers", "FMODIFY"},
                                                              {"Orientation", "ORIENT"},
                                                              {"Activity_Summarization", "ACTVSUM"},
                                                              {"Print_Activity", "PRTACTV"},
                                                              {"Print_Credits", "PRNTCR"},
                                                              {"Print_References", "PRNTREF"},
                                                              {"Print_Batch_Numbers", "PRTBTCH"},
                                                              {"Justification", "JUSTFY"},
                                                              {"Footer_Text", "FOOTER"}
                                                          };

        /// <summary>
        /// Inverse of FieldMappings, keyed by column code. Each of its 24 pairs must mirror a pair
        /// in FieldMappings, or lookups in the two directions will disagree.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
                                                                 {
                                                                     {"CLTRAN", "CL_Tran_Option"},
                                                                     {"YTDTRAN", "YTD_Tran_Option"},
                                                                     {"ACCTSPA", "Spacing_Between_Accounts"},
                                                                     {"RPTORD", "Report_Order"},
                                                                     {"PAGEBRK", "Page_Break_Control"},
                                                                     {"PAGENUM", "Restart_Page_Numbering"},
                                                                     {"PRTPRFX", "Print_Prefix_Description"},
                                                                     {"OVERLIN", "Overline_Control"},
                                                                     {"FOSVER", "Font_OS_Version"},
                                                                     {"FNAME", "Font_Face_Name"},
                                                                     {"FPTSIZE", "Font_Point_Size"},
                                                                     {"FPTWDTH", "Font_Point_Width"},
                                                                     {"FCHARST", "Font_Char_Set"},
                                                                     {"FAVWDTH", "Font_Average_Width"},
                                                                     {"FATTRIB", "Font_Attributes"},
                                                                     {"FMODIFY", "Font_Modifiers"},
                                                                     {"ORIENT", "Orientation"},
                                                                     {"ACTVSUM", "Activity_Summarization"},
                                                                     {"PRTACTV", "Print_Activity"},
                                                                     {"PRNTCR", "Print_Credits"},
                                                                     {"PRNTREF", "Print_References"},
                                                                     {"PRTBTCH", "Print_Batch_Numbers"},
                                                                     {"JUSTFY", "Justification"},
                                                                     {"FOOTER", "Footer_Text"}
                                                                 };

        /// <summary>
        /// Passes the call on only when the object implements INotifyLoadData. Any other object,
        /// null included, is ignored.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart of BeginLoadData, with the same type check and the same silent skip.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
            {
                notifyLoadData.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on each call, in the same order as the dictionaries, so a caller may
        /// change the result without affecting later calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
                   {
                       "CLTRAN",
                       "YTDTRAN",
                       "ACCTSPA",
                       "RPTORD",
                       "PAGEBRK",
                       "PAGENUM",
                       "PRTPRFX",
                       "OVERLIN",
                       "FOSVER",
                       "FNAME",
                       "FPTSIZE",
                       "FPTWDTH",
                       "FCHARST",
                       "FAVWDTH",
                       "FATTRIB",
                       "FMODIFY",
                       "ORIENT",
                       "ACTVSUM",
                       "PRTACTV",
                       "PRNTCR",
                       "PRNTREF",
                       "PRTBTCH",
                       "JUSTFY",
                       "FOOTER"
                   };
        }

        /// <summary>
        /// Every key number throws NotImplementedException, so a caller must not ask this mapper
        /// for key columns.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            throw new NotImplementedException();
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject that is not a GLMLedgerSettings, null included, is ignored without
            // error.
            var im = dataObject as GLMLedgerSettings;
            if (im == null)
            {
                return;
            }

            // Each cast unboxes, so value must be boxed as exactly the property's type, with no
            // widening or narrowing. For example, an int 2 sent for ACCTSPA throws
            // InvalidCastException, while (object)(short)2 is accepted. A null value throws for
            // every case except FNAME and FOOTER. An unrecognised field name matches no case and
            // changes nothing.
            switch (fieldName)
            {
                // The first five cases all take a short, so a caller converting from a wider
                // integer must narrow it to short before boxing.
                case "CLTRAN":
                    im.CL_Tran_Option = (short) value;
                    break;
                case "YTDTRAN":
                    im.YTD_Tran_Option = (short) value;
                    break;
                case "ACCTSPA":
                    im.Spacing_Between_Accounts = (short) value;
                    break;
                case "RPTORD":
                    im.Report_Order = (short) value;
                    break;
                case "PAGEBRK":
                    im.Page_Break_Control = (short) value;
                    break;
                // PAGENUM, PRTPRFX and OVERLIN take a bool, not a numeric flag. A boxed 0 or 1
                // fails the cast.
                case "PAGENUM":
                    im.Restart_Page_Numbering = (bool) value;
                    break;
                case "PRTPRFX":
                    im.Print_Prefix_Description = (bool) value;
                    break;
                case "OVERLIN":
                    im.Overline_Control = (bool) value;
                    break;
                // The seven font number columns, FOSVER and FPTSIZE through FMODIFY, take an
                // unsigned uint. A boxed signed int, even one holding a value such as 10, fails
                // the cast.
                case "FOSVER":
                    im.Font_OS_Version = (uint) value;
                    break;
                // One of only two string columns, so null is accepted here and stored as given.
                case "FNAME":
                    im.Font_Face_Name = (string) value;
                    break;
                case "FPTSIZE":
                    im.Font_Point_Size = (uint) value;
                    break;
                case "FPTWDTH":
                    im.Font_Point_Width = (uint) value;
                    break;
                case "FCHARST":
                    im.Font_Char_Set = (uint) value;
                    break;
                case "FAVWDTH":
                    im.Font_Average_Width = (uint) value;
                    break;
                case "FATTRIB":
                    im.Font_Attributes = (uint) value;
                    break;
                case "FMODIFY":
                    im.Font_Modifiers = (uint) value;
                    break;
                // ORIENT, ACTVSUM, PRTACTV, PRNTCR and JUSTFY take a short, while PRNTREF and
                // PRTBTCH, which sit between them, take a bool.
                case "ORIENT":
                    im.Orientation = (short) value;
                    break;
                case "ACTVSUM":
                    im.Activity_Summarization = (short) value;
                    break;
                case "PRTACTV":
                    im.Print_Activity = (short) value;
                    break;
                case "PRNTCR":
                    im.Print_Credits = (short) value;
                    break;
                case "PRNTREF":
                    im.Print_References = (bool) value;
                    break;
                case "PRTBTCH":
                    im.Print_Batch_Numbers = (bool) value;
                    break;
                case "JUSTFY":
                    im.Justification = (short) value;
                    break;
                // The other string column, so null is accepted here as well.
                case "FOOTER":
                    im.Footer_Text = (string) value;
                    break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null when dataObject is not a GLMLedgerSettings or when fieldName matches no
            // case.
            var im = dataObject as GLMLedgerSettings;
            object value = null;

            if (im != null)
            {
                // Each case boxes the property as its own type: short, bool, uint or string. The
                // value therefore round-trips through SetField for the same field without
                // conversion.
                switch (fieldName)
                {
                    case "CLTRAN":
                        value = im.CL_Tran_Option;
                        break;
                    case "YTDTRAN":
                        value = im.YTD_Tran_Option;
                        break;
                    case "ACCTSPA":
                        value = im.Spacing_Between_Accounts;
                        break;
                    case "RPTORD":
                        value = im.Report_Order;
                        break;
                    case "PAGEBRK":
                        value = im.Page_Break_Control;
                        break;
                    case "PAGENUM":
                        value = im.Restart_Page_Numbering;
                        break;
                    case "PRTPRFX":
                        value = im.Print_Prefix_Description;
                        break;
                    case "OVERLIN":
                        value = im.Overline_Control;
                        break;
                    // The font columns come back as boxed uint. A caller that unboxes them as int
                    // will get InvalidCastException.
                    case "FOSVER":
                        value = im.Font_OS_Version;
                        break;
                    case "FNAME":
                        value = im.Font_Face_Name;
                        break;
                    case "FPTSIZE":
                        value = im.Font_Point_Size;
                        break;
                    case "FPTWDTH":
                        value = im.Font_Point_Width;
                        break;
                    case "FCHARST":
                        value = im.Font_Char_Set;
                        break;
                    case "FAVWDTH":
                        value = im.Font_Average_Width;
                        break;
                    case "FATTRIB":
                        value = im.Font_Attributes;
                        break;
                    case "FMODIFY":
                        value = im.Font_Modifiers;
                        break;
                    case "ORIENT":
                        value = im.Orientation;
                        break;
                    case "ACTVSUM":
                        value = im.Activity_Summarization;
                        break;
                    case "PRTACTV":
                        value = im.Print_Activity;
                        break;
                    case "PRNTCR":
                        value = im.Print_Credits;
                        break;
                    case "PRNTREF":
                        value = im.Print_References;
                        break;
                    case "PRTBTCH":
                        value = im.Print_Batch_Numbers;
                        break;
                    case "JUSTFY":
                        value = im.Justification;
                        break;
                    case "FOOTER":
                        value = im.Footer_Text;
                        break;
                }
            }

            // Stays null if no case matched, which a caller cannot tell apart from a string column
            // that holds null.
            return value;
        }

        /// <summary>
        /// Throws only for a null name. An unknown property name returns null instead of throwing.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }
            string returnValue;
            // TryGetValue sets returnValue to null on a miss, so its bool result is not needed
            // here.
            FieldMappings.TryGetValue(propertyName, out returnValue);
            return returnValue;
        }
    }
}
