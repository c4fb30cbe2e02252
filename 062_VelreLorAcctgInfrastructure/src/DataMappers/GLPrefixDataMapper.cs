/*
 * Converts a GLPrefix entity to and from a flat set of short field names, each made of a
 * two-letter type code (PA, PB or PC) followed by a core code such as DESC, PDT3 or PCT12. The
 * constructor fixes the type code and picks the few extra names that only that type lists, and
 * GetFields builds and caches the full name list from those two pieces. GetField and SetField cut
 * the first two characters off a name and dispatch on the rest through matching string switches,
 * so the stored type code is never checked when a field is read or written. SetField expects each
 * value already boxed as the property's exact type, and it accepts DBNull only for the nullable
 * date fields, clearing them to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Translates <see cref="GLPrefix"/> entities to and from named data fields
    /// </summary>
    public class GLPrefixDataMapper : GLDataMapperBase
    {
        /// <summary>
        /// Two-letter type code given to the constructor, always PA, PB or PC once construction
        /// succeeds. GetFields puts it in front of every common core code, so with PB the core DESC
        /// becomes PBDESC. GetField and SetField never read it: they only drop the first two
        /// characters of whatever name they receive.
        /// </summary>
        private readonly string _prefixFieldPrefix;
        /// <summary>
        /// Full field names, already carrying the type code, that only this mapper's type lists.
        /// Set once in the constructor and appended after the common names the first time GetFields
        /// runs. PA adds one name, PB two and PC four, so the list is never empty for a constructed
        /// instance.
        /// </summary>
        private readonly List<string> _uniqueFields;
        /// <summary>
        /// Null until the first GetFields call builds it; from then on every call returns this same
        /// list object, which the code never clears or rebuilds.
        /// </summary>
        private List<string> _fields; // lazily initialize
        /// <summary>
        /// Takes the two-letter type code. The base constructor runs first and receives a
        /// one-element list holding the code plus PRFX, for example PAPRFX, which is also the first
        /// name GetFields emits and the name GetField maps to PrimaryKey. Because that happens
        /// before the switch below, an unsupported code still reaches the base constructor before
        /// the exception is thrown; a null code gives the base the bare name PRFX, since C#
        /// concatenation treats null as empty, and then falls to the default branch.
        /// </summary>
        public GLPrefixDataMapper(string glPrefixType) : base(new List<string>
        {
            glPrefixType + "PRFX"
        })
        {
            // Saved before the switch so GetFields can prefix the common core codes with it later;
            // it is the only copy of the type code this class keeps.
            _prefixFieldPrefix = glPrefixType;
            // Chooses the extra names by exact, case-sensitive match on the code, so pa or PD
            // reach the default branch. The extra names cover FISC and the ALT codes, which
            // GetField and SetField handle for any type even though GetFields lists them only for
            // the types chosen here.
            switch (glPrefixType)
            {
                // PA lists FISC as its only extra field, so a PA mapper reports 407 names in all:
                // the 406 common ones plus PAFISC at the very end.
                case "PA":
                    _uniqueFields = new List<string> {"PAFISC"};
                    break;
                // PB lists the ALTA and ALTB codes, giving 408 names from GetFields; PBALTB reads
                // and writes the AlternateB property.
                case "PB":
                    _uniqueFields = new List<string> {"PBALTA", "PBALTB"};
                    break;
                // PC lists four ALT codes in the order A, BO, B, C, and GetFields appends them in
                // exactly that order after the common names, for 410 names in all; PCALTBO maps to
                // AlternateBO, a separate property from AlternateB.
                case "PC":
                    _uniqueFields = new List<string> { "PCALTA", "PCALTBO", "PCALTB", "PCALTC" };
                    break;
                // Any other code, null included, ends construction here, so every instance that
                // exists has _uniqueFields set and a type code of PA, PB or PC.
                default:
                    throw new NotImplementedException();
            }
        }

        #region GLDataMapperBase implementation

        /// <summary>
        /// Reads one property of a GLPrefix and returns it boxed as object. The name must be at
        /// least two characters: shorter names make Substring throw ArgumentOutOfRangeException and
        /// a null name throws NullReferenceException, while a name of exactly two characters leaves
        /// an empty core and yields null. Because only the characters after the first two are used,
        /// PBDESC, PADESC and XXDESC all return Description, whatever type code this mapper was
        /// built with.
        /// </summary>
        public override object GetField(object dataObject, string fieldName)
        {
            // lob to lop
            string coreFieldName = fieldName.Substring(2);

            // Stays null when dataObject is not a GLPrefix, so that case and an unknown core code
            // both come back as null; callers cannot tell either apart from a property whose own
            // value is null.
            object result = null;
            // Starts true and is cleared only by the default case of the switch; a dataObject that
            // is not a GLPrefix skips the switch entirely and leaves it true, with the result
            // still null.
            bool entityFound = true;
            // The as cast turns a null dataObject, or an object of any other type, into null
            // instead of throwing.
            GLPrefix glPrefix = dataObject as GLPrefix;
            // Without a GLPrefix nothing is read and the method falls through to return the
            // still-null result.
            if (glPrefix != null)
            {
                // Matching is exact and case-sensitive, so padesc gives null. Every full name
                // GetFields returns has a case here once its lead is removed; FISC and the four
                // ALT codes are also accepted for any type, for example PAALTA returns AlternateA
                // on a PA mapper although that mapper's GetFields never lists it.
                switch (coreFieldName)
                {
                    // PRFX returns PrimaryKey, the one field whose full name is also handed to the
                    // base constructor.
                    case "PRFX":
                        result = glPrefix.PrimaryKey;
                        break;
                    // Values come back exactly as the entity holds them, boxed if they are value
                    // types; this method never substitutes DBNull for a missing value, so an unset
                    // string property is returned as null.
                    case "DESC":
                        result = glPrefix.Description;
                        break;
                    // FISC is listed by GetFields only for the PA type, but any lead works here:
                    // on a PC mapper, PCFISC still returns FiscalEntityLevel, which SetField fills
                    // from a boxed short.
                    case "FISC":
                        result = glPrefix.FiscalEntityLevel;
                        break;
                    // The address and phone codes ADDR1 through PHONE read plain properties that
                    // SetField fills from strings; GetFields lists them in the same order as these
                    // cases.
                    case "ADDR1":
                        result = glPrefix.Address1;
                        break;
                    case "ADDR2":
                        result = glPrefix.Address2;
                        break;
                    case "CITY":
                        result = glPrefix.City;
                        break;
                    case "STATE":
                        result = glPrefix.State;
                        break;
                    case "ZIP":
                        result = glPrefix.ZIPCode;
                        break;
                    case "PHONE":
                        result = glPrefix.PhoneNumber;
                        break;
                    // ICPAY and ICREC return the intercompany payable and receivable properties,
                    // and SECID follows; GetFields lists all three right after PHONE.
                    case "ICPAY":
                        result = glPrefix.IntercompanyPayable;
                        break;
                    case "ICREC":
                        result = glPrefix.IntercompanyReceivable;
                        break;
                    case "SECID":
                        result = glPrefix.SecurityID;
                        break;
                    // The four ALT codes appear in GetFields only through the type-specific list:
                    // PB lists ALTA and ALTB, PC lists all four, PA none. Here they answer for any
                    // mapper, so a read of PAALTC still returns AlternateC.
                    case "ALTA":
                        result = glPrefix.AlternateA;
                        break;
                    case "ALTB":
                        result = glPrefix.AlternateB;
                        break;
                    case "ALTBO":
                        result = glPrefix.AlternateBO;
                        break;
                    case "ALTC":
                        result = glPrefix.AlternateC;
                        break;
                    // PDATE reads PeriodEndingDate, a nullable date; when it holds no value,
                    // boxing yields a null reference, so an empty date is returned as null even
                    // though SetField accepts DBNull for the same field. A value read here and
                    // written back through SetField therefore never carries DBNull.
                    case "PDATE":
                        result = glPrefix.PeriodEndingDate;
                        break;
                    // PCODE reads PeriodCode, which SetField fills only from a boxed byte.
                    case "PCODE":
                        result = glPrefix.PeriodCode;
                        break;
                    // FDATE behaves like PDATE: a nullable date that comes back as null when
                    // empty.
                    case "FDATE":
                        result = glPrefix.FiscalEndingDate;
                        break;
                    // APBNK, APRVL, FEDID and ABN are string properties, judging by the casts
                    // SetField uses; FOREN, listed between them, is a bool.
                    case "APBNK":
                        result = glPrefix.APBank;
                        break;
                    case "APRVL":
                        result = glPrefix.Approval;
                        break;
                    case "FEDID":
                        result = glPrefix.FederalID;
                        break;
                    // FOREN returns the ForeignEntity flag, which SetField requires to arrive as a
                    // boxed bool.
                    case "FOREN":
                        result = glPrefix.ForeignEntity;
                        break;
                    case "ABN":
                        result = glPrefix.ABN;
                        break;
                    // BLLVL and PRCTL both hold values that SetField unboxes as short, the same
                    // type it uses for FISC and RSTAT.
                    case "BLLVL":
                        result = glPrefix.BalanceSheetLevel;
                        break;
                    case "PRCTL":
                        result = glPrefix.PropertyControl;
                        break;
                    // U13PA returns the Using13Periods flag, a bool on the SetField side.
                    case "U13PA":
                        result = glPrefix.Using13Periods;
                        break;
                    // FBD2Y reads a nullable date; like the other date fields it returns null
                    // rather than DBNull when empty.
                    case "FBD2Y":
                        result = glPrefix.FiscalYrBegin2YrsAgo;
                        break;
                    // The P2Y codes run 1 to 13 and read properties named PeriodEnd, then the
                    // period number, then 2YrsAgo; the number is glued to the 2, so P2Y1 reads
                    // PeriodEnd12YrsAgo and P2Y10 reads PeriodEnd102YrsAgo.
                    case "P2Y1":
                        result = glPrefix.PeriodEnd12YrsAgo;
                        break;
                    case "P2Y2":
                        result = glPrefix.PeriodEnd22YrsAgo;
                        break;
                    case "P2Y3":
                        result = glPrefix.PeriodEnd32YrsAgo;
                        break;
                    case "P2Y4":
                        result = glPrefix.PeriodEnd42YrsAgo;
                        break;
                    case "P2Y5":
                        result = glPrefix.PeriodEnd52YrsAgo;
                        break;
                    case "P2Y6":
                        result = glPrefix.PeriodEnd62YrsAgo;
                        break;
                    case "P2Y7":
                        result = glPrefix.PeriodEnd72YrsAgo;
                        break;
                    case "P2Y8":
                        result = glPrefix.PeriodEnd82YrsAgo;
                        break;
                    case "P2Y9":
                        result = glPrefix.PeriodEnd92YrsAgo;
                        break;
                    // From P2Y10 on the core code is five characters, so with a type lead the full
                    // name reaches seven, for example PAP2Y10; every core code in this switch is
                    // five characters or fewer.
                    case "P2Y10":
                        result = glPrefix.PeriodEnd102YrsAgo;
                        break;
                    case "P2Y11":
                        result = glPrefix.PeriodEnd112YrsAgo;
                        break;
                    case "P2Y12":
                        result = glPrefix.PeriodEnd122YrsAgo;
                        break;
                    case "P2Y13":
                        result = glPrefix.PeriodEnd132YrsAgo;
                        break;
                    // The P1Y codes, 1 to 13, read properties named PeriodEnd, the period number,
                    // then 1YrAgo: P1Y1 reads PeriodEnd11YrAgo and P1Y12 reads PeriodEnd121YrAgo.
                    case "P1Y1":
                        result = glPrefix.PeriodEnd11YrAgo;
                        break;
                    case "P1Y2":
                        result = glPrefix.PeriodEnd21YrAgo;
                        break;
                    case "P1Y3":
                        result = glPrefix.PeriodEnd31YrAgo;
                        break;
                    case "P1Y4":
                        result = glPrefix.PeriodEnd41YrAgo;
                        break;
                    case "P1Y5":
                        result = glPrefix.PeriodEnd51YrAgo;
                        break;
                    case "P1Y6":
                        result = glPrefix.PeriodEnd61YrAgo;
                        break;
                    case "P1Y7":
                        result = glPrefix.PeriodEnd71YrAgo;
                        break;
                    case "P1Y8":
                        result = glPrefix.PeriodEnd81YrAgo;
                        break;
                    case "P1Y9":
                        result = glPrefix.PeriodEnd91YrAgo;
                        break;
                    case "P1Y10":
                        result = glPrefix.PeriodEnd101YrAgo;
                        break;
                    case "P1Y11":
                        result = glPrefix.PeriodEnd111YrAgo;
                        break;
                    case "P1Y12":
                        result = glPrefix.PeriodEnd121YrAgo;
                        break;
                    case "P1Y13":
                        result = glPrefix.PeriodEnd131YrAgo;
                        break;
                    // PDT codes 1 to 13 read the PeriodEndNCurrent properties, where N is the
                    // digits after PDT; PDT7 reads PeriodEnd7Current.
                    case "PDT1":
                        result = glPrefix.PeriodEnd1Current;
                        break;
                    case "PDT2":
                        result = glPrefix.PeriodEnd2Current;
                        break;
                    case "PDT3":
                        result = glPrefix.PeriodEnd3Current;
                        break;
                    case "PDT4":
                        result = glPrefix.PeriodEnd4Current;
                        break;
                    case "PDT5":
                        result = glPrefix.PeriodEnd5Current;
                        break;
                    case "PDT6":
                        result = glPrefix.PeriodEnd6Current;
                        break;
                    case "PDT7":
                        result = glPrefix.PeriodEnd7Current;
                        break;
                    case "PDT8":
                        result = glPrefix.PeriodEnd8Current;
                        break;
                    case "PDT9":
                        result = glPrefix.PeriodEnd9Current;
                        break;
                    case "PDT10":
                        result = glPrefix.PeriodEnd10Current;
                        break;
                    case "PDT11":
                        result = glPrefix.PeriodEnd11Current;
                        break;
                    case "PDT12":
                        result = glPrefix.PeriodEnd12Current;
                        break;
                    case "PDT13":
                        result = glPrefix.PeriodEnd13Current;
                        break;
                    // P1F codes 1 to 13 read PeriodEndNFuture, so P1F13 reads PeriodEnd13Future.
                    // These and the three date groups above are all nullable dates, as SetField's
                    // DBNull handling for them shows.
                    case "P1F1":
                        result = glPrefix.PeriodEnd1Future;
                        break;
                    case "P1F2":
                        result = glPrefix.PeriodEnd2Future;
                        break;
                    case "P1F3":
                        result = glPrefix.PeriodEnd3Future;
                        break;
                    case "P1F4":
                        result = glPrefix.PeriodEnd4Future;
                        break;
                    case "P1F5":
                        result = glPrefix.PeriodEnd5Future;
                        break;
                    case "P1F6":
                        result = glPrefix.PeriodEnd6Future;
                        break;
                    case "P1F7":
                        result = glPrefix.PeriodEnd7Future;
                        break;
                    case "P1F8":
                        result = glPrefix.PeriodEnd8Future;
                        break;
                    case "P1F9":
                        result = glPrefix.PeriodEnd9Future;
                        break;
                    case "P1F10":
                        result = glPrefix.PeriodEnd10Future;
                        break;
                    case "P1F11":
                        result = glPrefix.PeriodEnd11Future;
                        break;
                    case "P1F12":
                        result = glPrefix.PeriodEnd12Future;
                        break;
                    case "P1F13":
                        result = glPrefix.PeriodEnd13Future;
                        break;
                    // The PCL codes run 1 to 26, twice the length of each date group, and each
                    // returns a bool flag named PeriodNClosed; PCL14 reads Period14Closed.
                    case "PCL1":
                        result = glPrefix.Period1Closed;
                        break;
                    case "PCL2":
                        result = glPrefix.Period2Closed;
                        break;
                    case "PCL3":
                        result = glPrefix.Period3Closed;
                        break;
                    case "PCL4":
                        result = glPrefix.Period4Closed;
                        break;
                    case "PCL5":
                        result = glPrefix.Period5Closed;
                        break;
                    case "PCL6":
                        result = glPrefix.Period6Closed;
                        break;
                    case "PCL7":
                        result = glPrefix.Period7Closed;
                        break;
                    case "PCL8":
                        result = glPrefix.Period8Closed;
                        break;
                    case "PCL9":
                        result = glPrefix.Period9Closed;
                        break;
                    case "PCL10":
                        result = glPrefix.Period10Closed;
                        break;
                    case "PCL11":
                        result = glPrefix.Period11Closed;
                        break;
                    case "PCL12":
                        result = glPrefix.Period12Closed;
                        break;
                    case "PCL13":
                        result = glPrefix.Period13Closed;
                        break;
                    case "PCL14":
                        result = glPrefix.Period14Closed;
                        break;
                    case "PCL15":
                        result = glPrefix.Period15Closed;
                        break;
                    case "PCL16":
                        result = glPrefix.Period16Closed;
                        break;
                    case "PCL17":
                        result = glPrefix.Period17Closed;
                        break;
                    case "PCL18":
                        result = glPrefix.Period18Closed;
                        break;
                    case "PCL19":
                        result = glPrefix.Period19Closed;
                        break;
                    case "PCL20":
                        result = glPrefix.Period20Closed;
                        break;
                    case "PCL21":
                        result = glPrefix.Period21Closed;
                        break;
                    case "PCL22":
                        result = glPrefix.Period22Closed;
                        break;
                    case "PCL23":
                        result = glPrefix.Period23Closed;
                        break;
                    case "PCL24":
                        result = glPrefix.Period24Closed;
                        break;
                    case "PCL25":
                        result = glPrefix.Period25Closed;
                        break;
                    case "PCL26":
                        result = glPrefix.Period26Closed;
                        break;
                    // Partners come in triples of PAR, PCT and RET sharing one number: PAR returns
                    // the partner property itself, PCT its Percent and RET its RetEarn. PAR3, PCT3
                    // and RET3 read Partner3, Partner3Percent and Partner3RetEarn.
                    case "PAR1":
                        result = glPrefix.Partner1;
                        break;
                    case "PCT1":
                        result = glPrefix.Partner1Percent;
                        break;
                    case "RET1":
                        result = glPrefix.Partner1RetEarn;
                        break;
                    case "PAR2":
                        result = glPrefix.Partner2;
                        break;
                    case "PCT2":
                        result = glPrefix.Partner2Percent;
                        break;
                    case "RET2":
                        result = glPrefix.Partner2RetEarn;
                        break;
                    case "PAR3":
                        result = glPrefix.Partner3;
                        break;
                    case "PCT3":
                        result = glPrefix.Partner3Percent;
                        break;
                    case "RET3":
                        result = glPrefix.Partner3RetEarn;
                        break;
                    case "PAR4":
                        result = glPrefix.Partner4;
                        break;
                    case "PCT4":
                        result = glPrefix.Partner4Percent;
                        break;
                    case "RET4":
                        result = glPrefix.Partner4RetEarn;
                        break;
                    case "PAR5":
                        result = glPrefix.Partner5;
                        break;
                    case "PCT5":
                        result = glPrefix.Partner5Percent;
                        break;
                    case "RET5":
                        result = glPrefix.Partner5RetEarn;
                        break;
                    case "PAR6":
                        result = glPrefix.Partner6;
                        break;
                    case "PCT6":
                        result = glPrefix.Partner6Percent;
                        break;
                    case "RET6":
                        result = glPrefix.Partner6RetEarn;
                        break;
                    case "PAR7":
                        result = glPrefix.Partner7;
                        break;
                    case "PCT7":
                        result = glPrefix.Partner7Percent;
                        break;
                    case "RET7":
                        result = glPrefix.Partner7RetEarn;
                        break;
                    case "PAR8":
                        result = glPrefix.Partner8;
                        break;
                    case "PCT8":
                        result = glPrefix.Partner8Percent;
                        break;
                    case "RET8":
                        result = glPrefix.Partner8RetEarn;
                        break;
                    case "PAR9":
                        result = glPrefix.Partner9;
                        break;
                    case "PCT9":
                        result = glPrefix.Partner9Percent;
                        break;
                    case "RET9":
                        result = glPrefix.Partner9RetEarn;
                        break;
                    // From partner 10 the core codes become five characters, such as PAR10; a PB
                    // mapper's GetFields lists this one as PBPAR10.
                    case "PAR10":
                        result = glPrefix.Partner10;
                        break;
                    case "PCT10":
                        result = glPrefix.Partner10Percent;
                        break;
                    case "RET10":
                        result = glPrefix.Partner10RetEarn;
                        break;
                    case "PAR11":
                        result = glPrefix.Partner11;
                        break;
                    case "PCT11":
                        result = glPrefix.Partner11Percent;
                        break;
                    case "RET11":
                        result = glPrefix.Partner11RetEarn;
                        break;
                    case "PAR12":
                        result = glPrefix.Partner12;
                        break;
                    case "PCT12":
                        result = glPrefix.Partner12Percent;
                        break;
                    case "RET12":
                        result = glPrefix.Partner12RetEarn;
                        break;
                    case "PAR13":
                        result = glPrefix.Partner13;
                        break;
                    case "PCT13":
                        result = glPrefix.Partner13Percent;
                        break;
                    case "RET13":
                        result = glPrefix.Partner13RetEarn;
                        break;
                    case "PAR14":
                        result = glPrefix.Partner14;
                        break;
                    case "PCT14":
                        result = glPrefix.Partner14Percent;
                        break;
                    case "RET14":
                        result = glPrefix.Partner14RetEarn;
                        break;
                    case "PAR15":
                        result = glPrefix.Partner15;
                        break;
                    case "PCT15":
                        result = glPrefix.Partner15Percent;
                        break;
                    case "RET15":
                        result = glPrefix.Partner15RetEarn;
                        break;
                    case "PAR16":
                        result = glPrefix.Partner16;
                        break;
                    case "PCT16":
                        result = glPrefix.Partner16Percent;
                        break;
                    case "RET16":
                        result = glPrefix.Partner16RetEarn;
                        break;
                    case "PAR17":
                        result = glPrefix.Partner17;
                        break;
                    case "PCT17":
                        result = glPrefix.Partner17Percent;
                        break;
                    case "RET17":
                        result = glPrefix.Partner17RetEarn;
                        break;
                    case "PAR18":
                        result = glPrefix.Partner18;
                        break;
                    case "PCT18":
                        result = glPrefix.Partner18Percent;
                        break;
                    case "RET18":
                        result = glPrefix.Partner18RetEarn;
                        break;
                    case "PAR19":
                        result = glPrefix.Partner19;
                        break;
                    case "PCT19":
                        result = glPrefix.Partner19Percent;
                        break;
                    case "RET19":
                        result = glPrefix.Partner19RetEarn;
                        break;
                    // Nothing in this switch ties the three codes of one partner together: each
                    // reads its own property, so a PAR value can be returned while the matching
                    // PCT and RET hold anything.
                    case "PAR20":
                        result = glPrefix.Partner20;
                        break;
                    case "PCT20":
                        result = glPrefix.Partner20Percent;
                        break;
                    case "RET20":
                        result = glPrefix.Partner20RetEarn;
                        break;
                    case "PAR21":
                        result = glPrefix.Partner21;
                        break;
                    case "PCT21":
                        result = glPrefix.Partner21Percent;
                        break;
                    case "RET21":
                        result = glPrefix.Partner21RetEarn;
                        break;
                    case "PAR22":
                        result = glPrefix.Partner22;
                        break;
                    case "PCT22":
                        result = glPrefix.Partner22Percent;
                        break;
                    case "RET22":
                        result = glPrefix.Partner22RetEarn;
                        break;
                    case "PAR23":
                        result = glPrefix.Partner23;
                        break;
                    case "PCT23":
                        result = glPrefix.Partner23Percent;
                        break;
                    case "RET23":
                        result = glPrefix.Partner23RetEarn;
                        break;
                    case "PAR24":
                        result = glPrefix.Partner24;
                        break;
                    case "PCT24":
                        result = glPrefix.Partner24Percent;
                        break;
                    case "RET24":
                        result = glPrefix.Partner24RetEarn;
                        break;
                    case "PAR25":
                        result = glPrefix.Partner25;
                        break;
                    case "PCT25":
                        result = glPrefix.Partner25Percent;
                        break;
                    case "RET25":
                        result = glPrefix.Partner25RetEarn;
                        break;
                    case "PAR26":
                        result = glPrefix.Partner26;
                        break;
                    case "PCT26":
                        result = glPrefix.Partner26Percent;
                        break;
                    case "RET26":
                        result = glPrefix.Partner26RetEarn;
                        break;
                    case "PAR27":
                        result = glPrefix.Partner27;
                        break;
                    case "PCT27":
                        result = glPrefix.Partner27Percent;
                        break;
                    case "RET27":
                        result = glPrefix.Partner27RetEarn;
                        break;
                    case "PAR28":
                        result = glPrefix.Partner28;
                        break;
                    case "PCT28":
                        result = glPrefix.Partner28Percent;
                        break;
                    case "RET28":
                        result = glPrefix.Partner28RetEarn;
                        break;
                    case "PAR29":
                        result = glPrefix.Partner29;
                        break;
                    case "PCT29":
                        result = glPrefix.Partner29Percent;
                        break;
                    case "RET29":
                        result = glPrefix.Partner29RetEarn;
                        break;
                    case "PAR30":
                        result = glPrefix.Partner30;
                        break;
                    case "PCT30":
                        result = glPrefix.Partner30Percent;
                        break;
                    case "RET30":
                        result = glPrefix.Partner30RetEarn;
                        break;
                    case "PAR31":
                        result = glPrefix.Partner31;
                        break;
                    case "PCT31":
                        result = glPrefix.Partner31Percent;
                        break;
                    case "RET31":
                        result = glPrefix.Partner31RetEarn;
                        break;
                    case "PAR32":
                        result = glPrefix.Partner32;
                        break;
                    case "PCT32":
                        result = glPrefix.Partner32Percent;
                        break;
                    case "RET32":
                        result = glPrefix.Partner32RetEarn;
                        break;
                    case "PAR33":
                        result = glPrefix.Partner33;
                        break;
                    case "PCT33":
                        result = glPrefix.Partner33Percent;
                        break;
                    case "RET33":
                        result = glPrefix.Partner33RetEarn;
                        break;
                    case "PAR34":
                        result = glPrefix.Partner34;
                        break;
                    case "PCT34":
                        result = glPrefix.Partner34Percent;
                        break;
                    case "RET34":
                        result = glPrefix.Partner34RetEarn;
                        break;
                    case "PAR35":
                        result = glPrefix.Partner35;
                        break;
                    case "PCT35":
                        result = glPrefix.Partner35Percent;
                        break;
                    case "RET35":
                        result = glPrefix.Partner35RetEarn;
                        break;
                    case "PAR36":
                        result = glPrefix.Partner36;
                        break;
                    case "PCT36":
                        result = glPrefix.Partner36Percent;
                        break;
                    case "RET36":
                        result = glPrefix.Partner36RetEarn;
                        break;
                    case "PAR37":
                        result = glPrefix.Partner37;
                        break;
                    case "PCT37":
                        result = glPrefix.Partner37Percent;
                        break;
                    case "RET37":
                        result = glPrefix.Partner37RetEarn;
                        break;
                    case "PAR38":
                        result = glPrefix.Partner38;
                        break;
                    case "PCT38":
                        result = glPrefix.Partner38Percent;
                        break;
                    case "RET38":
                        result = glPrefix.Partner38RetEarn;
                        break;
                    case "PAR39":
                        result = glPrefix.Partner39;
                        break;
                    case "PCT39":
                        result = glPrefix.Partner39Percent;
                        break;
                    case "RET39":
                        result = glPrefix.Partner39RetEarn;
                        break;
                    // For partner 40 the full names on a PC mapper are PCPAR40, PCPCT40 and
                    // PCRET40; the switch only ever sees PAR40, PCT40 and RET40.
                    case "PAR40":
                        result = glPrefix.Partner40;
                        break;
                    case "PCT40":
                        result = glPrefix.Partner40Percent;
                        break;
                    case "RET40":
                        result = glPrefix.Partner40RetEarn;
                        break;
                    case "PAR41":
                        result = glPrefix.Partner41;
                        break;
                    case "PCT41":
                        result = glPrefix.Partner41Percent;
                        break;
                    case "RET41":
                        result = glPrefix.Partner41RetEarn;
                        break;
                    case "PAR42":
                        result = glPrefix.Partner42;
                        break;
                    case "PCT42":
                        result = glPrefix.Partner42Percent;
                        break;
                    case "RET42":
                        result = glPrefix.Partner42RetEarn;
                        break;
                    case "PAR43":
                        result = glPrefix.Partner43;
                        break;
                    case "PCT43":
                        result = glPrefix.Partner43Percent;
                        break;
                    case "RET43":
                        result = glPrefix.Partner43RetEarn;
                        break;
                    case "PAR44":
                        result = glPrefix.Partner44;
                        break;
                    case "PCT44":
                        result = glPrefix.Partner44Percent;
                        break;
                    case "RET44":
                        result = glPrefix.Partner44RetEarn;
                        break;
                    case "PAR45":
                        result = glPrefix.Partner45;
                        break;
                    case "PCT45":
                        result = glPrefix.Partner45Percent;
                        break;
                    case "RET45":
                        result = glPrefix.Partner45RetEarn;
                        break;
                    case "PAR46":
                        result = glPrefix.Partner46;
                        break;
                    case "PCT46":
                        result = glPrefix.Partner46Percent;
                        break;
                    case "RET46":
                        result = glPrefix.Partner46RetEarn;
                        break;
                    case "PAR47":
                        result = glPrefix.Partner47;
                        break;
                    case "PCT47":
                        result = glPrefix.Partner47Percent;
                        break;
                    case "RET47":
                        result = glPrefix.Partner47RetEarn;
                        break;
                    case "PAR48":
                        result = glPrefix.Partner48;
                        break;
                    case "PCT48":
                        result = glPrefix.Partner48Percent;
                        break;
                    case "RET48":
                        result = glPrefix.Partner48RetEarn;
                        break;
                    case "PAR49":
                        result = glPrefix.Partner49;
                        break;
                    case "PCT49":
                        result = glPrefix.Partner49Percent;
                        break;
                    case "RET49":
                        result = glPrefix.Partner49RetEarn;
                        break;
                    case "PAR50":
                        result = glPrefix.Partner50;
                        break;
                    case "PCT50":
                        result = glPrefix.Partner50Percent;
                        break;
                    case "RET50":
                        result = glPrefix.Partner50RetEarn;
                        break;
                    case "PAR51":
                        result = glPrefix.Partner51;
                        break;
                    case "PCT51":
                        result = glPrefix.Partner51Percent;
                        break;
                    case "RET51":
                        result = glPrefix.Partner51RetEarn;
                        break;
                    case "PAR52":
                        result = glPrefix.Partner52;
                        break;
                    case "PCT52":
                        result = glPrefix.Partner52Percent;
                        break;
                    case "RET52":
                        result = glPrefix.Partner52RetEarn;
                        break;
                    case "PAR53":
                        result = glPrefix.Partner53;
                        break;
                    case "PCT53":
                        result = glPrefix.Partner53Percent;
                        break;
                    case "RET53":
                        result = glPrefix.Partner53RetEarn;
                        break;
                    case "PAR54":
                        result = glPrefix.Partner54;
                        break;
                    case "PCT54":
                        result = glPrefix.Partner54Percent;
                        break;
                    case "RET54":
                        result = glPrefix.Partner54RetEarn;
                        break;
                    case "PAR55":
                        result = glPrefix.Partner55;
                        break;
                    case "PCT55":
                        result = glPrefix.Partner55Percent;
                        break;
                    case "RET55":
                        result = glPrefix.Partner55RetEarn;
                        break;
                    case "PAR56":
                        result = glPrefix.Partner56;
                        break;
                    case "PCT56":
                        result = glPrefix.Partner56Percent;
                        break;
                    case "RET56":
                        result = glPrefix.Partner56RetEarn;
                        break;
                    case "PAR57":
                        result = glPrefix.Partner57;
                        break;
                    case "PCT57":
                        result = glPrefix.Partner57Percent;
                        break;
                    case "RET57":
                        result = glPrefix.Partner57RetEarn;
                        break;
                    case "PAR58":
                        result = glPrefix.Partner58;
                        break;
                    case "PCT58":
                        result = glPrefix.Partner58Percent;
                        break;
                    case "RET58":
                        result = glPrefix.Partner58RetEarn;
                        break;
                    case "PAR59":
                        result = glPrefix.Partner59;
                        break;
                    case "PCT59":
                        result = glPrefix.Partner59Percent;
                        break;
                    case "RET59":
                        result = glPrefix.Partner59RetEarn;
                        break;
                    // Each partner slot has its own case, so the PAR, PCT, RET order GetFields
                    // uses plays no part in the lookup and any single code can be read on its own.
                    case "PAR60":
                        result = glPrefix.Partner60;
                        break;
                    case "PCT60":
                        result = glPrefix.Partner60Percent;
                        break;
                    case "RET60":
                        result = glPrefix.Partner60RetEarn;
                        break;
                    case "PAR61":
                        result = glPrefix.Partner61;
                        break;
                    case "PCT61":
                        result = glPrefix.Partner61Percent;
                        break;
                    case "RET61":
                        result = glPrefix.Partner61RetEarn;
                        break;
                    case "PAR62":
                        result = glPrefix.Partner62;
                        break;
                    case "PCT62":
                        result = glPrefix.Partner62Percent;
                        break;
                    case "RET62":
                        result = glPrefix.Partner62RetEarn;
                        break;
                    case "PAR63":
                        result = glPrefix.Partner63;
                        break;
                    case "PCT63":
                        result = glPrefix.Partner63Percent;
                        break;
                    case "RET63":
                        result = glPrefix.Partner63RetEarn;
                        break;
                    case "PAR64":
                        result = glPrefix.Partner64;
                        break;
                    case "PCT64":
                        result = glPrefix.Partner64Percent;
                        break;
                    case "RET64":
                        result = glPrefix.Partner64RetEarn;
                        break;
                    case "PAR65":
                        result = glPrefix.Partner65;
                        break;
                    case "PCT65":
                        result = glPrefix.Partner65Percent;
                        break;
                    case "RET65":
                        result = glPrefix.Partner65RetEarn;
                        break;
                    case "PAR66":
                        result = glPrefix.Partner66;
                        break;
                    case "PCT66":
                        result = glPrefix.Partner66Percent;
                        break;
                    case "RET66":
                        result = glPrefix.Partner66RetEarn;
                        break;
                    case "PAR67":
                        result = glPrefix.Partner67;
                        break;
                    case "PCT67":
                        result = glPrefix.Partner67Percent;
                        break;
                    case "RET67":
                        result = glPrefix.Partner67RetEarn;
                        break;
                    case "PAR68":
                        result = glPrefix.Partner68;
                        break;
                    case "PCT68":
                        result = glPrefix.Partner68Percent;
                        break;
                    case "RET68":
                        result = glPrefix.Partner68RetEarn;
                        break;
                    case "PAR69":
                        result = glPrefix.Partner69;
                        break;
                    case "PCT69":
                        result = glPrefix.Partner69Percent;
                        break;
                    case "RET69":
                        result = glPrefix.Partner69RetEarn;
                        break;
                    case "PAR70":
                        result = glPrefix.Partner70;
                        break;
                    case "PCT70":
                        result = glPrefix.Partner70Percent;
                        break;
                    case "RET70":
                        result = glPrefix.Partner70RetEarn;
                        break;
                    case "PAR71":
                        result = glPrefix.Partner71;
                        break;
                    case "PCT71":
                        result = glPrefix.Partner71Percent;
                        break;
                    case "RET71":
                        result = glPrefix.Partner71RetEarn;
                        break;
                    case "PAR72":
                        result = glPrefix.Partner72;
                        break;
                    case "PCT72":
                        result = glPrefix.Partner72Percent;
                        break;
                    case "RET72":
                        result = glPrefix.Partner72RetEarn;
                        break;
                    case "PAR73":
                        result = glPrefix.Partner73;
                        break;
                    case "PCT73":
                        result = glPrefix.Partner73Percent;
                        break;
                    case "RET73":
                        result = glPrefix.Partner73RetEarn;
                        break;
                    case "PAR74":
                        result = glPrefix.Partner74;
                        break;
                    case "PCT74":
                        result = glPrefix.Partner74Percent;
                        break;
                    case "RET74":
                        result = glPrefix.Partner74RetEarn;
                        break;
                    case "PAR75":
                        result = glPrefix.Partner75;
                        break;
                    case "PCT75":
                        result = glPrefix.Partner75Percent;
                        break;
                    case "RET75":
                        result = glPrefix.Partner75RetEarn;
                        break;
                    case "PAR76":
                        result = glPrefix.Partner76;
                        break;
                    case "PCT76":
                        result = glPrefix.Partner76Percent;
                        break;
                    case "RET76":
                        result = glPrefix.Partner76RetEarn;
                        break;
                    case "PAR77":
                        result = glPrefix.Partner77;
                        break;
                    case "PCT77":
                        result = glPrefix.Partner77Percent;
                        break;
                    case "RET77":
                        result = glPrefix.Partner77RetEarn;
                        break;
                    case "PAR78":
                        result = glPrefix.Partner78;
                        break;
                    case "PCT78":
                        result = glPrefix.Partner78Percent;
                        break;
                    case "RET78":
                        result = glPrefix.Partner78RetEarn;
                        break;
                    case "PAR79":
                        result = glPrefix.Partner79;
                        break;
                    case "PCT79":
                        result = glPrefix.Partner79Percent;
                        break;
                    case "RET79":
                        result = glPrefix.Partner79RetEarn;
                        break;
                    // Partner numbers up to 99 keep the three-letter stems PAR, PCT and RET; only
                    // partner 100 switches stems, as the cases after PAR99 show.
                    case "PAR80":
                        result = glPrefix.Partner80;
                        break;
                    case "PCT80":
                        result = glPrefix.Partner80Percent;
                        break;
                    case "RET80":
                        result = glPrefix.Partner80RetEarn;
                        break;
                    case "PAR81":
                        result = glPrefix.Partner81;
                        break;
                    case "PCT81":
                        result = glPrefix.Partner81Percent;
                        break;
                    case "RET81":
                        result = glPrefix.Partner81RetEarn;
                        break;
                    case "PAR82":
                        result = glPrefix.Partner82;
                        break;
                    case "PCT82":
                        result = glPrefix.Partner82Percent;
                        break;
                    case "RET82":
                        result = glPrefix.Partner82RetEarn;
                        break;
                    case "PAR83":
                        result = glPrefix.Partner83;
                        break;
                    case "PCT83":
                        result = glPrefix.Partner83Percent;
                        break;
                    case "RET83":
                        result = glPrefix.Partner83RetEarn;
                        break;
                    case "PAR84":
                        result = glPrefix.Partner84;
                        break;
                    case "PCT84":
                        result = glPrefix.Partner84Percent;
                        break;
                    case "RET84":
                        result = glPrefix.Partner84RetEarn;
                        break;
                    case "PAR85":
                        result = glPrefix.Partner85;
                        break;
                    case "PCT85":
                        result = glPrefix.Partner85Percent;
                        break;
                    case "RET85":
                        result = glPrefix.Partner85RetEarn;
                        break;
                    case "PAR86":
                        result = glPrefix.Partner86;
                        break;
                    case "PCT86":
                        result = glPrefix.Partner86Percent;
                        break;
                    case "RET86":
                        result = glPrefix.Partner86RetEarn;
                        break;
                    case "PAR87":
                        result = glPrefix.Partner87;
                        break;
                    case "PCT87":
                        result = glPrefix.Partner87Percent;
                        break;
                    case "RET87":
                        result = glPrefix.Partner87RetEarn;
                        break;
                    case "PAR88":
                        result = glPrefix.Partner88;
                        break;
                    case "PCT88":
                        result = glPrefix.Partner88Percent;
                        break;
                    case "RET88":
                        result = glPrefix.Partner88RetEarn;
                        break;
                    case "PAR89":
                        result = glPrefix.Partner89;
                        break;
                    case "PCT89":
                        result = glPrefix.Partner89Percent;
                        break;
                    case "RET89":
                        result = glPrefix.Partner89RetEarn;
                        break;
                    case "PAR90":
                        result = glPrefix.Partner90;
                        break;
                    case "PCT90":
                        result = glPrefix.Partner90Percent;
                        break;
                    case "RET90":
                        result = glPrefix.Partner90RetEarn;
                        break;
                    case "PAR91":
                        result = glPrefix.Partner91;
                        break;
                    case "PCT91":
                        result = glPrefix.Partner91Percent;
                        break;
                    case "RET91":
                        result = glPrefix.Partner91RetEarn;
                        break;
                    case "PAR92":
                        result = glPrefix.Partner92;
                        break;
                    case "PCT92":
                        result = glPrefix.Partner92Percent;
                        break;
                    case "RET92":
                        result = glPrefix.Partner92RetEarn;
                        break;
                    case "PAR93":
                        result = glPrefix.Partner93;
                        break;
                    case "PCT93":
                        result = glPrefix.Partner93Percent;
                        break;
                    case "RET93":
                        result = glPrefix.Partner93RetEarn;
                        break;
                    case "PAR94":
                        result = glPrefix.Partner94;
                        break;
                    case "PCT94":
                        result = glPrefix.Partner94Percent;
                        break;
                    case "RET94":
                        result = glPrefix.Partner94RetEarn;
                        break;
                    case "PAR95":
                        result = glPrefix.Partner95;
                        break;
                    case "PCT95":
                        result = glPrefix.Partner95Percent;
                        break;
                    case "RET95":
                        result = glPrefix.Partner95RetEarn;
                        break;
                    case "PAR96":
                        result = glPrefix.Partner96;
                        break;
                    case "PCT96":
                        result = glPrefix.Partner96Percent;
                        break;
                    case "RET96":
                        result = glPrefix.Partner96RetEarn;
                        break;
                    case "PAR97":
                        result = glPrefix.Partner97;
                        break;
                    case "PCT97":
                        result = glPrefix.Partner97Percent;
                        break;
                    case "RET97":
                        result = glPrefix.Partner97RetEarn;
                        break;
                    case "PAR98":
                        result = glPrefix.Partner98;
                        break;
                    case "PCT98":
                        result = glPrefix.Partner98Percent;
                        break;
                    case "RET98":
                        result = glPrefix.Partner98RetEarn;
                        break;
                    // PAR99 is the last partner whose core follows the PAR-plus-number form; a
                    // core of PAR100 would be six characters and has no case, so it returns null.
                    case "PAR99":
                        result = glPrefix.Partner99;
                        break;
                    case "PCT99":
                        result = glPrefix.Partner99Percent;
                        break;
                    case "RET99":
                        result = glPrefix.Partner99RetEarn;
                        break;
                    // Partner 100 uses the stems PA, PC and RE so the core stays five characters:
                    // PA100, PC100 and RE100. On a PA mapper the full name is PAPA100 and on a PC
                    // mapper PCPC100; both still strip to the right core.
                    case "PA100":
                        result = glPrefix.Partner100;
                        break;
                    case "PC100":
                        result = glPrefix.Partner100Percent;
                        break;
                    case "RE100":
                        result = glPrefix.Partner100RetEarn;
                        break;
                    // RSTAT returns DPProcessStatus. GetFields lists this one with the type code's
                    // two letters reversed, such as APRSTAT for PA, but since only the first two
                    // characters are dropped the core is RSTAT either way.
                    case "RSTAT":
                        result = glPrefix.DPProcessStatus;
                        break;
                    // SUSP returns the SuspensePrefix flag, which SetField stores from a boxed
                    // bool.
                    case "SUSP":
                        result = glPrefix.SuspensePrefix;
                        break;
                    // OSTMP returns the operator stamp string.
                    case "OSTMP":
                        result = glPrefix.OperatorStamp;
                        break;
                    // DSTMP and TSTMP both return the whole DateTimeStamp, date and time together;
                    // only SetField treats them as separate halves, so a caller reading DSTMP must
                    // take the date part itself.
                    case "DSTMP":
                        result = glPrefix.DateTimeStamp;
                        break;
                    // TSTMP returns the same full value as DSTMP; a caller wanting only the time
                    // of day must extract it from the returned DateTime.
                    case "TSTMP":
                        result = glPrefix.DateTimeStamp;
                        break;
                    // Any core code not listed, including the empty one left by a two-character
                    // name, marks the lookup as failed.
                    default:
                        entityFound = false;
                        break;
                }
            }
            // Returns the property value when a case matched; an unmatched code reaches the null
            // return below, and a non-GLPrefix object returns the still-null result here.
            if (entityFound) return result;
            return null;
        }

        /// <summary>
        /// Returns every full field name this mapper reads and writes: 406 common names formed as
        /// type code plus core code, then the type's extra names. The list is built on the first
        /// call and cached, so its contents depend only on the type code given to the constructor.
        /// </summary>
        public override IEnumerable<string> GetFields()
        {
            // Builds only once; afterwards the cached list is returned directly, and the same List
            // object is handed out on each call rather than a copy.
            if (_fields == null)
            { 
            // Order here is the order callers see: identity and address fields, period dates in
            // four groups of 13, the 26 closed flags, partners 1 to 100 as PAR, PCT, RET triples,
            // then status and stamp fields. FISC and the ALT codes are absent because they come
            // from the type-specific list. The RSTAT entry reverses the type code's characters
            // with LINQ's Reverse, so PA yields APRSTAT and PC yields CPRSTAT.
            _fields = new List<string>
                {
                    _prefixFieldPrefix + "PRFX",
                    _prefixFieldPrefix + "DESC",
                    _prefixFieldPrefix + "ADDR1",
                    _prefixFieldPrefix + "ADDR2",
                    _prefixFieldPrefix + "CITY",
                    _prefixFieldPrefix + "STATE",
                    _prefixFieldPrefix + "ZIP",
                    _prefixFieldPrefix + "PHONE",
                    _prefixFieldPrefix + "ICPAY",
                    _prefixFieldPrefix + "ICREC",
                    _prefixFieldPrefix + "SECID",
                    _prefixFieldPrefix + "PDATE",
                    _prefixFieldPrefix + "PCODE",
                    _prefixFieldPrefix + "FDATE",
                    _prefixFieldPrefix + "APBNK",
                    _prefixFieldPrefix + "APRVL",
                    _prefixFieldPrefix + "FEDID",
                    _prefixFieldPrefix + "FOREN",
                    _prefixFieldPrefix + "ABN",
                    _prefixFieldPrefix + "BLLVL",
                    _prefixFieldPrefix + "PRCTL",
                    _prefixFieldPrefix + "U13PA",
                    _prefixFieldPrefix + "FBD2Y",
                    _prefixFieldPrefix + "P2Y1",
                    _prefixFieldPrefix + "P2Y2",
                    _prefixFieldPrefix + "P2Y3",
                    _prefixFieldPrefix + "P2Y4",
                    _prefixFieldPrefix + "P2Y5",
                    _prefixFieldPrefix + "P2Y6",
                    _prefixFieldPrefix + "P2Y7",
                    _prefixFieldPrefix + "P2Y8",
                    _prefixFieldPrefix + "P2Y9",
                    _prefixFieldPrefix + "P2Y10",
                    _prefixFieldPrefix + "P2Y11",
                    _prefixFieldPrefix + "P2Y12",
                    _prefixFieldPrefix + "P2Y13",
                    _prefixFieldPrefix + "P1Y1",
                    _prefixFieldPrefix + "P1Y2",
                    _prefixFieldPrefix + "P1Y3",
                    _prefixFieldPrefix + "P1Y4",
                    _prefixFieldPrefix + "P1Y5",
                    _prefixFieldPrefix + "P1Y6",
                    _prefixFieldPrefix + "P1Y7",
                    _prefixFieldPrefix + "P1Y8",
                    _prefixFieldPrefix + "P1Y9",
                    _prefixFieldPrefix + "P1Y10",
                    _prefixFieldPrefix + "P1Y11",
                    _prefixFieldPrefix + "P1Y12",
                    _prefixFieldPrefix + "P1Y13",
                    _prefixFieldPrefix + "PDT1",
                    _prefixFieldPrefix + "PDT2",
                    _prefixFieldPrefix + "PDT3",
                    _prefixFieldPrefix + "PDT4",
                    _prefixFieldPrefix + "PDT5",
                    _prefixFieldPrefix + "PDT6",
                    _prefixFieldPrefix + "PDT7",
                    _prefixFieldPrefix + "PDT8",
                    _prefixFieldPrefix + "PDT9",
                    _prefixFieldPrefix + "PDT10",
                    _prefixFieldPrefix + "PDT11",
                    _prefixFieldPrefix + "PDT12",
                    _prefixFieldPrefix + "PDT13",
                    _prefixFieldPrefix + "P1F1",
                    _prefixFieldPrefix + "P1F2",
                    _prefixFieldPrefix + "P1F3",
                    _prefixFieldPrefix + "P1F4",
                    _prefixFieldPrefix + "P1F5",
                    _prefixFieldPrefix + "P1F6",
                    _prefixFieldPrefix + "P1F7",
                    _prefixFieldPrefix + "P1F8",
                    _prefixFieldPrefix + "P1F9",
                    _prefixFieldPrefix + "P1F10",
                    _prefixFieldPrefix + "P1F11",
                    _prefixFieldPrefix + "P1F12",
                    _prefixFieldPrefix + "P1F13",
                    _prefixFieldPrefix + "PCL1",
                    _prefixFieldPrefix + "PCL2",
                    _prefixFieldPrefix + "PCL3",
                    _prefixFieldPrefix + "PCL4",
                    _prefixFieldPrefix + "PCL5",
                    _prefixFieldPrefix + "PCL6",
                    _prefixFieldPrefix + "PCL7",
                    _prefixFieldPrefix + "PCL8",
                    _prefixFieldPrefix + "PCL9",
                    _prefixFieldPrefix + "PCL10",
                    _prefixFieldPrefix + "PCL11",
                    _prefixFieldPrefix + "PCL12",
                    _prefixFieldPrefix + "PCL13",
                    _prefixFieldPrefix + "PCL14",
                    _prefixFieldPrefix + "PCL15",
                    _prefixFieldPrefix + "PCL16",
                    _prefixFieldPrefix + "PCL17",
                    _prefixFieldPrefix + "PCL18",
                    _prefixFieldPrefix + "PCL19",
                    _prefixFieldPrefix + "PCL20",
                    _prefixFieldPrefix + "PCL21",
                    _prefixFieldPrefix + "PCL22",
                    _prefixFieldPrefix + "PCL23",
                    _prefixFieldPrefix + "PCL24",
                    _prefixFieldPrefix + "PCL25",
                    _prefixFieldPrefix + "PCL26",
                    _prefixFieldPrefix + "PAR1",
                    _prefixFieldPrefix + "PCT1",
                    _prefixFieldPrefix + "RET1",
                    _prefixFieldPrefix + "PAR2",
                    _prefixFieldPrefix + "PCT2",
                    _prefixFieldPrefix + "RET2",
                    _prefixFieldPrefix + "PAR3",
                    _prefixFieldPrefix + "PCT3",
                    _prefixFieldPrefix + "RET3",
                    _prefixFieldPrefix + "PAR4",
                    _prefixFieldPrefix + "PCT4",
                    _prefixFieldPrefix + "RET4",
                    _prefixFieldPrefix + "PAR5",
                    _prefixFieldPrefix + "PCT5",
                    _prefixFieldPrefix + "RET5",
                    _prefixFieldPrefix + "PAR6",
                    _prefixFieldPrefix + "PCT6",
                    _prefixFieldPrefix + "RET6",
                    _prefixFieldPrefix + "PAR7",
                    _prefixFieldPrefix + "PCT7",
                    _prefixFieldPrefix + "RET7",
                    _prefixFieldPrefix + "PAR8",
                    _prefixFieldPrefix + "PCT8",
                    _prefixFieldPrefix + "RET8",
                    _prefixFieldPrefix + "PAR9",
                    _prefixFieldPrefix + "PCT9",
                    _prefixFieldPrefix + "RET9",
                    _prefixFieldPrefix + "PAR10",
                    _prefixFieldPrefix + "PCT10",
                    _prefixFieldPrefix + "RET10",
                    _prefixFieldPrefix + "PAR11",
                    _prefixFieldPrefix + "PCT11",
                    _prefixFieldPrefix + "RET11",
                    _prefixFieldPrefix + "PAR12",
                    _prefixFieldPrefix + "PCT12",
                    _prefixFieldPrefix + "RET12",
                    _prefixFieldPrefix + "PAR13",
                    _prefixFieldPrefix + "PCT13",
                    _prefixFieldPrefix + "RET13",
                    _prefixFieldPrefix + "PAR14",
                    _prefixFieldPrefix + "PCT14",
                    _prefixFieldPrefix + "RET14",
                    _prefixFieldPrefix + "PAR15",
                    _prefixFieldPrefix + "PCT15",
                    _prefixFieldPrefix + "RET15",
                    _prefixFieldPrefix + "PAR16",
                    _prefixFieldPrefix + "PCT16",
                    _prefixFieldPrefix + "RET16",
                    _prefixFieldPrefix + "PAR17",
                    _prefixFieldPrefix + "PCT17",
                    _prefixFieldPrefix + "RET17",
                    _prefixFieldPrefix + "PAR18",
                    _prefixFieldPrefix + "PCT18",
                    _prefixFieldPrefix + "RET18",
                    _prefixFieldPrefix + "PAR19",
                    _prefixFieldPrefix + "PCT19",
                    _prefixFieldPrefix + "RET19",
                    _prefixFieldPrefix + "PAR20",
                    _prefixFieldPrefix + "PCT20",
                    _prefixFieldPrefix + "RET20",
                    _prefixFieldPrefix + "PAR21",
                    _prefixFieldPrefix + "PCT21",
                    _prefixFieldPrefix + "RET21",
                    _prefixFieldPrefix + "PAR22",
                    _prefixFieldPrefix + "PCT22",
                    _prefixFieldPrefix + "RET22",
                    _prefixFieldPrefix + "PAR23",
                    _prefixFieldPrefix + "PCT23",
                    _prefixFieldPrefix + "RET23",
                    _prefixFieldPrefix + "PAR24",
                    _prefixFieldPrefix + "PCT24",
                    _prefixFieldPrefix + "RET24",
                    _prefixFieldPrefix + "PAR25",
                    _prefixFieldPrefix + "PCT25",
                    _prefixFieldPrefix + "RET25",
                    _prefixFieldPrefix + "PAR26",
                    _prefixFieldPrefix + "PCT26",
                    _prefixFieldPrefix + "RET26",
                    _prefixFieldPrefix + "PAR27",
                    _prefixFieldPrefix + "PCT27",
                    _prefixFieldPrefix + "RET27",
                    _prefixFieldPrefix + "PAR28",
                    _prefixFieldPrefix + "PCT28",
                    _prefixFieldPrefix + "RET28",
                    _prefixFieldPrefix + "PAR29",
                    _prefixFieldPrefix + "PCT29",
                    _prefixFieldPrefix + "RET29",
                    _prefixFieldPrefix + "PAR30",
                    _prefixFieldPrefix + "PCT30",
                    _prefixFieldPrefix + "RET30",
                    _prefixFieldPrefix + "PAR31",
                    _prefixFieldPrefix + "PCT31",
                    _prefixFieldPrefix + "RET31",
                    _prefixFieldPrefix + "PAR32",
                    _prefixFieldPrefix + "PCT32",
                    _prefixFieldPrefix + "RET32",
                    _prefixFieldPrefix + "PAR33",
                    _prefixFieldPrefix + "PCT33",
                    _prefixFieldPrefix + "RET33",
                    _prefixFieldPrefix + "PAR34",
                    _prefixFieldPrefix + "PCT34",
                    _prefixFieldPrefix + "RET34",
                    _prefixFieldPrefix + "PAR35",
                    _prefixFieldPrefix + "PCT35",
                    _prefixFieldPrefix + "RET35",
                    _prefixFieldPrefix + "PAR36",
                    _prefixFieldPrefix + "PCT36",
                    _prefixFieldPrefix + "RET36",
                    _prefixFieldPrefix + "PAR37",
                    _prefixFieldPrefix + "PCT37",
                    _prefixFieldPrefix + "RET37",
                    _prefixFieldPrefix + "PAR38",
                    _prefixFieldPrefix + "PCT38",
                    _prefixFieldPrefix + "RET38",
                    _prefixFieldPrefix + "PAR39",
                    _prefixFieldPrefix + "PCT39",
                    _prefixFieldPrefix + "RET39",
                    _prefixFieldPrefix + "PAR40",
                    _prefixFieldPrefix + "PCT40",
                    _prefixFieldPrefix + "RET40",
                    _prefixFieldPrefix + "PAR41",
                    _prefixFieldPrefix + "PCT41",
                    _prefixFieldPrefix + "RET41",
                    _prefixFieldPrefix + "PAR42",
                    _prefixFieldPrefix + "PCT42",
                    _prefixFieldPrefix + "RET42",
                    _prefixFieldPrefix + "PAR43",
                    _prefixFieldPrefix + "PCT43",
                    _prefixFieldPrefix + "RET43",
                    _prefixFieldPrefix + "PAR44",
                    _prefixFieldPrefix + "PCT44",
                    _prefixFieldPrefix + "RET44",
                    _prefixFieldPrefix + "PAR45",
                    _prefixFieldPrefix + "PCT45",
                    _prefixFieldPrefix + "RET45",
                    _prefixFieldPrefix + "PAR46",
                    _prefixFieldPrefix + "PCT46",
                    _prefixFieldPrefix + "RET46",
                    _prefixFieldPrefix + "PAR47",
                    _prefixFieldPrefix + "PCT47",
                    _prefixFieldPrefix + "RET47",
                    _prefixFieldPrefix + "PAR48",
                    _prefixFieldPrefix + "PCT48",
                    _prefixFieldPrefix + "RET48",
                    _prefixFieldPrefix + "PAR49",
                    _prefixFieldPrefix + "PCT49",
                    _prefixFieldPrefix + "RET49",
                    _prefixFieldPrefix + "PAR50",
                    _prefixFieldPrefix + "PCT50",
                    _prefixFieldPrefix + "RET50",
                    _prefixFieldPrefix + "PAR51",
                    _prefixFieldPrefix + "PCT51",
                    _prefixFieldPrefix + "RET51",
                    _prefixFieldPrefix + "PAR52",
                    _prefixFieldPrefix + "PCT52",
                    _prefixFieldPrefix + "RET52",
                    _prefixFieldPrefix + "PAR53",
                    _prefixFieldPrefix + "PCT53",
                    _prefixFieldPrefix + "RET53",
                    _prefixFieldPrefix + "PAR54",
                    _prefixFieldPrefix + "PCT54",
                    _prefixFieldPrefix + "RET54",
                    _prefixFieldPrefix + "PAR55",
                    _prefixFieldPrefix + "PCT55",
                    _prefixFieldPrefix + "RET55",
                    _prefixFieldPrefix + "PAR56",
                    _prefixFieldPrefix + "PCT56",
                    _prefixFieldPrefix + "RET56",
                    _prefixFieldPrefix + "PAR57",
                    _prefixFieldPrefix + "PCT57",
                    _prefixFieldPrefix + "RET57",
                    _prefixFieldPrefix + "PAR58",
                    _prefixFieldPrefix + "PCT58",
                    _prefixFieldPrefix + "RET58",
                    _prefixFieldPrefix + "PAR59",
                    _prefixFieldPrefix + "PCT59",
                    _prefixFieldPrefix + "RET59",
                    _prefixFieldPrefix + "PAR60",
                    _prefixFieldPrefix + "PCT60",
                    _prefixFieldPrefix + "RET60",
                    _prefixFieldPrefix + "PAR61",
                    _prefixFieldPrefix + "PCT61",
                    _prefixFieldPrefix + "RET61",
                    _prefixFieldPrefix + "PAR62",
                    _prefixFieldPrefix + "PCT62",
                    _prefixFieldPrefix + "RET62",
                    _prefixFieldPrefix + "PAR63",
                    _prefixFieldPrefix + "PCT63",
                    _prefixFieldPrefix + "RET63",
                    _prefixFieldPrefix + "PAR64",
                    _prefixFieldPrefix + "PCT64",
                    _prefixFieldPrefix + "RET64",
                    _prefixFieldPrefix + "PAR65",
                    _prefixFieldPrefix + "PCT65",
                    _prefixFieldPrefix + "RET65",
                    _prefixFieldPrefix + "PAR66",
                    _prefixFieldPrefix + "PCT66",
                    _prefixFieldPrefix + "RET66",
                    _prefixFieldPrefix + "PAR67",
                    _prefixFieldPrefix + "PCT67",
                    _prefixFieldPrefix + "RET67",
                    _prefixFieldPrefix + "PAR68",
                    _prefixFieldPrefix + "PCT68",
                    _prefixFieldPrefix + "RET68",
                    _prefixFieldPrefix + "PAR69",
                    _prefixFieldPrefix + "PCT69",
                    _prefixFieldPrefix + "RET69",
                    _prefixFieldPrefix + "PAR70",
                    _prefixFieldPrefix + "PCT70",
                    _prefixFieldPrefix + "RET70",
                    _prefixFieldPrefix + "PAR71",
                    _prefixFieldPrefix + "PCT71",
                    _prefixFieldPrefix + "RET71",
                    _prefixFieldPrefix + "PAR72",
                    _prefixFieldPrefix + "PCT72",
                    _prefixFieldPrefix + "RET72",
                    _prefixFieldPrefix + "PAR73",
                    _prefixFieldPrefix + "PCT73",
                    _prefixFieldPrefix + "RET73",
                    _prefixFieldPrefix + "PAR74",
                    _prefixFieldPrefix + "PCT74",
                    _prefixFieldPrefix + "RET74",
                    _prefixFieldPrefix + "PAR75",
                    _prefixFieldPrefix + "PCT75",
                    _prefixFieldPrefix + "RET75",
                    _prefixFieldPrefix + "PAR76",
                    _prefixFieldPrefix + "PCT76",
                    _prefixFieldPrefix + "RET76",
                    _prefixFieldPrefix + "PAR77",
                    _prefixFieldPrefix + "PCT77",
                    _prefixFieldPrefix + "RET77",
                    _prefixFieldPrefix + "PAR78",
                    _prefixFieldPrefix + "PCT78",
                    _prefixFieldPrefix + "RET78",
                    _prefixFieldPrefix + "PAR79",
                    _prefixFieldPrefix + "PCT79",
                    _prefixFieldPrefix + "RET79",
                    _prefixFieldPrefix + "PAR80",
                    _prefixFieldPrefix + "PCT80",
                    _prefixFieldPrefix + "RET80",
                    _prefixFieldPrefix + "PAR81",
                    _prefixFieldPrefix + "PCT81",
                    _prefixFieldPrefix + "RET81",
                    _prefixFieldPrefix + "PAR82",
                    _prefixFieldPrefix + "PCT82",
                    _prefixFieldPrefix + "RET82",
                    _prefixFieldPrefix + "PAR83",
                    _prefixFieldPrefix + "PCT83",
                    _prefixFieldPrefix + "RET83",
                    _prefixFieldPrefix + "PAR84",
                    _prefixFieldPrefix + "PCT84",
                    _prefixFieldPrefix + "RET84",
                    _prefixFieldPrefix + "PAR85",
                    _prefixFieldPrefix + "PCT85",
                    _prefixFieldPrefix + "RET85",
                    _prefixFieldPrefix + "PAR86",
                    _prefixFieldPrefix + "PCT86",
                    _prefixFieldPrefix + "RET86",
                    _prefixFieldPrefix + "PAR87",
                    _prefixFieldPrefix + "PCT87",
                    _prefixFieldPrefix + "RET87",
                    _prefixFieldPrefix + "PAR88",
                    _prefixFieldPrefix + "PCT88",
                    _prefixFieldPrefix + "RET88",
                    _prefixFieldPrefix + "PAR89",
                    _prefixFieldPrefix + "PCT89",
                    _prefixFieldPrefix + "RET89",
                    _prefixFieldPrefix + "PAR90",
                    _prefixFieldPrefix + "PCT90",
                    _prefixFieldPrefix + "RET90",
                    _prefixFieldPrefix + "PAR91",
                    _prefixFieldPrefix + "PCT91",
                    _prefixFieldPrefix + "RET91",
                    _prefixFieldPrefix + "PAR92",
                    _prefixFieldPrefix + "PCT92",
                    _prefixFieldPrefix + "RET92",
                    _prefixFieldPrefix + "PAR93",
                    _prefixFieldPrefix + "PCT93",
                    _prefixFieldPrefix + "RET93",
                    _prefixFieldPrefix + "PAR94",
                    _prefixFieldPrefix + "PCT94",
                    _prefixFieldPrefix + "RET94",
                    _prefixFieldPrefix + "PAR95",
                    _prefixFieldPrefix + "PCT95",
                    _prefixFieldPrefix + "RET95",
                    _prefixFieldPrefix + "PAR96",
                    _prefixFieldPrefix + "PCT96",
                    _prefixFieldPrefix + "RET96",
                    _prefixFieldPrefix + "PAR97",
                    _prefixFieldPrefix + "PCT97",
                    _prefixFieldPrefix + "RET97",
                    _prefixFieldPrefix + "PAR98",
                    _prefixFieldPrefix + "PCT98",
                    _prefixFieldPrefix + "RET98",
                    _prefixFieldPrefix + "PAR99",
                    _prefixFieldPrefix + "PCT99",
                    _prefixFieldPrefix + "RET99",
                    _prefixFieldPrefix + "PA100",
                    _prefixFieldPrefix + "PC100",
                    _prefixFieldPrefix + "RE100",
                    new string(_prefixFieldPrefix.ToCharArray().Reverse().ToArray()) + "RSTAT",
                    _prefixFieldPrefix + "SUSP",
                    _prefixFieldPrefix + "OSTMP",
                    _prefixFieldPrefix + "DSTMP",
                    _prefixFieldPrefix + "TSTMP"
                };
                // Appends the type-specific names after TSTMP, so for PA the final name is PAFISC
                // and for PC the last four are PCALTA, PCALTBO, PCALTB and PCALTC.
                _fields.AddRange(_uniqueFields);
            }
            // Each name returned has a matching case in both GetField and SetField once its first
            // two characters are removed.
            return _fields;
        }

        /// <summary>
        /// Writes one property of a GLPrefix from a boxed value. Name handling matches GetField:
        /// the first two characters are dropped, too-short or null names throw, and the lead is not
        /// checked. A dataObject that is not a GLPrefix, or a core code with no case, is ignored
        /// without error. The value must be boxed as the property's exact type, since each case
        /// unboxes or casts directly and a mismatch throws InvalidCastException.
        /// </summary>
        public override void SetField(object dataObject, string fieldName, object value)
        {
            // lob to lop
            string coreFieldName = fieldName.Substring(2);

            // As in GetField, a null or foreign object becomes null here and the write is skipped.
            GLPrefix glPrefix = dataObject as GLPrefix;
            if (glPrefix != null)
            {
                // Casts differ by field: strings use a reference cast that lets null through but
                // throws on DBNull; value types unbox and throw NullReferenceException on null and
                // InvalidCastException on DBNull; the nullable date fields check for DBNull first.
                switch (coreFieldName)
                {
                    // PRFX sets PrimaryKey from a string; a DBNull value here throws
                    // InvalidCastException, so callers must turn it into null first.
                    case "PRFX":
                        glPrefix.PrimaryKey = (string) value;
                        break;
                    case "DESC":
                        glPrefix.Description = (string) value;
                        break;
                    // FISC unboxes a short; a boxed int such as 5 throws InvalidCastException even
                    // though the number fits, because unboxing demands the exact type. Like
                    // GetField, this accepts FISC on any type's mapper.
                    case "FISC":
                        glPrefix.FiscalEntityLevel = (short) value;
                        break;
                    // ADDR1 through SECID are plain string assignments with the same rule as PRFX:
                    // null is stored, DBNull throws.
                    case "ADDR1":
                        glPrefix.Address1 = (string) value;
                        break;
                    case "ADDR2":
                        glPrefix.Address2 = (string) value;
                        break;
                    case "CITY":
                        glPrefix.City = (string) value;
                        break;
                    case "STATE":
                        glPrefix.State = (string) value;
                        break;
                    case "ZIP":
                        glPrefix.ZIPCode = (string) value;
                        break;
                    case "PHONE":
                        glPrefix.PhoneNumber = (string) value;
                        break;
                    case "ICPAY":
                        glPrefix.IntercompanyPayable = (string) value;
                        break;
                    case "ICREC":
                        glPrefix.IntercompanyReceivable = (string) value;
                        break;
                    case "SECID":
                        glPrefix.SecurityID = (string) value;
                        break;
                    // The ALT codes set string properties for any mapper type, though only PB and
                    // PC list them in GetFields.
                    case "ALTA":
                        glPrefix.AlternateA = (string) value;
                        break;
                    case "ALTB":
                        glPrefix.AlternateB = (string) value;
                        break;
                    case "ALTBO":
                        glPrefix.AlternateBO = (string) value;
                        break;
                    case "ALTC":
                        glPrefix.AlternateC = (string) value;
                        break;
                    // Date fields map DBNull to null before casting. A boxed DateTime and a null
                    // reference both pass the nullable cast, so only DBNull needs the extra check;
                    // any other type, such as a date held as a string, throws
                    // InvalidCastException.
                    case "PDATE":
                        if (value is DBNull)
                            glPrefix.PeriodEndingDate = null;
                        else
                            glPrefix.PeriodEndingDate = (DateTime?) value;
                        break;
                    // PCODE unboxes a byte, so a boxed short or int with the same number throws
                    // InvalidCastException.
                    case "PCODE":
                        glPrefix.PeriodCode = (byte) value;
                        break;
                    // FDATE follows the PDATE pattern, so DBNull clears FiscalEndingDate to null.
                    case "FDATE":
                        if (value is DBNull)
                            glPrefix.FiscalEndingDate = null;
                        else
                            glPrefix.FiscalEndingDate = (DateTime?) value;
                        break;
                    // APBNK, APRVL and FEDID take strings; DBNull throws here as for every string
                    // field.
                    case "APBNK":
                        glPrefix.APBank = (string) value;
                        break;
                    case "APRVL":
                        glPrefix.Approval = (string) value;
                        break;
                    case "FEDID":
                        glPrefix.FederalID = (string) value;
                        break;
                    // FOREN unboxes a bool; null throws NullReferenceException and DBNull throws
                    // InvalidCastException, so a missing flag has to be turned into true or false
                    // by the caller.
                    case "FOREN":
                        glPrefix.ForeignEntity = (bool) value;
                        break;
                    case "ABN":
                        glPrefix.ABN = (string) value;
                        break;
                    // BLLVL and PRCTL unbox shorts, like FISC and RSTAT, and the exact-type rule
                    // applies to each.
                    case "BLLVL":
                        glPrefix.BalanceSheetLevel = (short) value;
                        break;
                    case "PRCTL":
                        glPrefix.PropertyControl = (short) value;
                        break;
                    // U13PA unboxes a bool into Using13Periods, with no DBNull check.
                    case "U13PA":
                        glPrefix.Using13Periods = (bool) value;
                        break;
                    // FBD2Y traces the date pattern: DBNull.Value stores null, a boxed DateTime
                    // stores that date, and a null reference also stores null through the nullable
                    // cast.
                    case "FBD2Y":
                        if (value is DBNull)
                            glPrefix.FiscalYrBegin2YrsAgo = null;
                        else
                            glPrefix.FiscalYrBegin2YrsAgo = (DateTime?) value;
                        break;
                    // The P2Y group writes the properties ending in 2YrsAgo with the same DBNull
                    // check; P2Y11 writes PeriodEnd112YrsAgo, the 11 and the 2 run together as in
                    // GetField.
                    case "P2Y1":
                        if (value is DBNull)
                            glPrefix.PeriodEnd12YrsAgo = null;
                        else
                            glPrefix.PeriodEnd12YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y2":
                        if (value is DBNull)
                            glPrefix.PeriodEnd22YrsAgo = null;
                        else
                            glPrefix.PeriodEnd22YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y3":
                        if (value is DBNull)
                            glPrefix.PeriodEnd32YrsAgo = null;
                        else
                            glPrefix.PeriodEnd32YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y4":
                        if (value is DBNull)
                            glPrefix.PeriodEnd42YrsAgo = null;
                        else
                            glPrefix.PeriodEnd42YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y5":
                        if (value is DBNull)
                            glPrefix.PeriodEnd52YrsAgo = null;
                        else
                            glPrefix.PeriodEnd52YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y6":
                        if (value is DBNull)
                            glPrefix.PeriodEnd62YrsAgo = null;
                        else
                            glPrefix.PeriodEnd62YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y7":
                        if (value is DBNull)
                            glPrefix.PeriodEnd72YrsAgo = null;
                        else
                            glPrefix.PeriodEnd72YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y8":
                        if (value is DBNull)
                            glPrefix.PeriodEnd82YrsAgo = null;
                        else
                            glPrefix.PeriodEnd82YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y9":
                        if (value is DBNull)
                            glPrefix.PeriodEnd92YrsAgo = null;
                        else
                            glPrefix.PeriodEnd92YrsAgo = (DateTime?) value;
                        break;
                    // P2Y10 to P2Y13 have five-character cores; the DBNull handling is unchanged.
                    case "P2Y10":
                        if (value is DBNull)
                            glPrefix.PeriodEnd102YrsAgo = null;
                        else
                            glPrefix.PeriodEnd102YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y11":
                        if (value is DBNull)
                            glPrefix.PeriodEnd112YrsAgo = null;
                        else
                            glPrefix.PeriodEnd112YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y12":
                        if (value is DBNull)
                            glPrefix.PeriodEnd122YrsAgo = null;
                        else
                            glPrefix.PeriodEnd122YrsAgo = (DateTime?) value;
                        break;
                    case "P2Y13":
                        if (value is DBNull)
                            glPrefix.PeriodEnd132YrsAgo = null;
                        else
                            glPrefix.PeriodEnd132YrsAgo = (DateTime?) value;
                        break;
                    // The P1Y group writes the 13 properties ending in 1YrAgo, each clearing to
                    // null on DBNull.
                    case "P1Y1":
                        if (value is DBNull)
                            glPrefix.PeriodEnd11YrAgo = null;
                        else
                            glPrefix.PeriodEnd11YrAgo = (DateTime?) value;
                        break;
                    case "P1Y2":
                        if (value is DBNull)
                            glPrefix.PeriodEnd21YrAgo = null;
                        else
                            glPrefix.PeriodEnd21YrAgo = (DateTime?) value;
                        break;
                    case "P1Y3":
                        if (value is DBNull)
                            glPrefix.PeriodEnd31YrAgo = null;
                        else
                            glPrefix.PeriodEnd31YrAgo = (DateTime?) value;
                        break;
                    case "P1Y4":
                        if (value is DBNull)
                            glPrefix.PeriodEnd41YrAgo = null;
                        else
                            glPrefix.PeriodEnd41YrAgo = (DateTime?) value;
                        break;
                    case "P1Y5":
                        if (value is DBNull)
                            glPrefix.PeriodEnd51YrAgo = null;
                        else
                            glPrefix.PeriodEnd51YrAgo = (DateTime?) value;
                        break;
                    case "P1Y6":
                        if (value is DBNull)
                            glPrefix.PeriodEnd61YrAgo = null;
                        else
                            glPrefix.PeriodEnd61YrAgo = (DateTime?) value;
                        break;
                    case "P1Y7":
                        if (value is DBNull)
                            glPrefix.PeriodEnd71YrAgo = null;
                        else
                            glPrefix.PeriodEnd71YrAgo = (DateTime?) value;
                        break;
                    case "P1Y8":
                        if (value is DBNull)
                            glPrefix.PeriodEnd81YrAgo = null;
                        else
                            glPrefix.PeriodEnd81YrAgo = (DateTime?) value;
                        break;
                    case "P1Y9":
                        if (value is DBNull)
                            glPrefix.PeriodEnd91YrAgo = null;
                        else
                            glPrefix.PeriodEnd91YrAgo = (DateTime?) value;
                        break;
                    case "P1Y10":
                        if (value is DBNull)
                            glPrefix.PeriodEnd101YrAgo = null;
                        else
                            glPrefix.PeriodEnd101YrAgo = (DateTime?) value;
                        break;
                    case "P1Y11":
                        if (value is DBNull)
                            glPrefix.PeriodEnd111YrAgo = null;
                        else
                            glPrefix.PeriodEnd111YrAgo = (DateTime?) value;
                        break;
                    case "P1Y12":
                        if (value is DBNull)
                            glPrefix.PeriodEnd121YrAgo = null;
                        else
                            glPrefix.PeriodEnd121YrAgo = (DateTime?) value;
                        break;
                    case "P1Y13":
                        if (value is DBNull)
                            glPrefix.PeriodEnd131YrAgo = null;
                        else
                            glPrefix.PeriodEnd131YrAgo = (DateTime?) value;
                        break;
                    // PDT1 to PDT13 write the PeriodEndNCurrent dates under the same DBNull rule.
                    case "PDT1":
                        if (value is DBNull)
                            glPrefix.PeriodEnd1Current = null;
                        else
                            glPrefix.PeriodEnd1Current = (DateTime?) value;
                        break;
                    case "PDT2":
                        if (value is DBNull)
                            glPrefix.PeriodEnd2Current = null;
                        else
                            glPrefix.PeriodEnd2Current = (DateTime?) value;
                        break;
                    case "PDT3":
                        if (value is DBNull)
                            glPrefix.PeriodEnd3Current = null;
                        else
                            glPrefix.PeriodEnd3Current = (DateTime?) value;
                        break;
                    case "PDT4":
                        if (value is DBNull)
                            glPrefix.PeriodEnd4Current = null;
                        else
                            glPrefix.PeriodEnd4Current = (DateTime?) value;
                        break;
                    case "PDT5":
                        if (value is DBNull)
                            glPrefix.PeriodEnd5Current = null;
                        else
                            glPrefix.PeriodEnd5Current = (DateTime?) value;
                        break;
                    case "PDT6":
                        if (value is DBNull)
                            glPrefix.PeriodEnd6Current = null;
                        else
                            glPrefix.PeriodEnd6Current = (DateTime?) value;
                        break;
                    case "PDT7":
                        if (value is DBNull)
                            glPrefix.PeriodEnd7Current = null;
                        else
                            glPrefix.PeriodEnd7Current = (DateTime?) value;
                        break;
                    case "PDT8":
                        if (value is DBNull)
                            glPrefix.PeriodEnd8Current = null;
                        else
                            glPrefix.PeriodEnd8Current = (DateTime?) value;
                        break;
                    case "PDT9":
                        if (value is DBNull)
                            glPrefix.PeriodEnd9Current = null;
                        else
                            glPrefix.PeriodEnd9Current = (DateTime?) value;
                        break;
                    case "PDT10":
                        if (value is DBNull)
                            glPrefix.PeriodEnd10Current = null;
                        else
                            glPrefix.PeriodEnd10Current = (DateTime?) value;
                        break;
                    case "PDT11":
                        if (value is DBNull)
                            glPrefix.PeriodEnd11Current = null;
                        else
                            glPrefix.PeriodEnd11Current = (DateTime?) value;
                        break;
                    case "PDT12":
                        if (value is DBNull)
                            glPrefix.PeriodEnd12Current = null;
                        else
                            glPrefix.PeriodEnd12Current = (DateTime?) value;
                        break;
                    case "PDT13":
                        if (value is DBNull)
                            glPrefix.PeriodEnd13Current = null;
                        else
                            glPrefix.PeriodEnd13Current = (DateTime?) value;
                        break;
                    // P1F1 to P1F13 write the PeriodEndNFuture dates; this is the last of the four
                    // 13-entry date groups.
                    case "P1F1":
                        if (value is DBNull)
                            glPrefix.PeriodEnd1Future = null;
                        else
                            glPrefix.PeriodEnd1Future = (DateTime?) value;
                        break;
                    case "P1F2":
                        if (value is DBNull)
                            glPrefix.PeriodEnd2Future = null;
                        else
                            glPrefix.PeriodEnd2Future = (DateTime?) value;
                        break;
                    case "P1F3":
                        if (value is DBNull)
                            glPrefix.PeriodEnd3Future = null;
                        else
                            glPrefix.PeriodEnd3Future = (DateTime?) value;
                        break;
                    case "P1F4":
                        if (value is DBNull)
                            glPrefix.PeriodEnd4Future = null;
                        else
                            glPrefix.PeriodEnd4Future = (DateTime?) value;
                        break;
                    case "P1F5":
                        if (value is DBNull)
                            glPrefix.PeriodEnd5Future = null;
                        else
                            glPrefix.PeriodEnd5Future = (DateTime?) value;
                        break;
                    case "P1F6":
                        if (value is DBNull)
                            glPrefix.PeriodEnd6Future = null;
                        else
                            glPrefix.PeriodEnd6Future = (DateTime?) value;
                        break;
                    case "P1F7":
                        if (value is DBNull)
                            glPrefix.PeriodEnd7Future = null;
                        else
                            glPrefix.PeriodEnd7Future = (DateTime?) value;
                        break;
                    case "P1F8":
                        if (value is DBNull)
                            glPrefix.PeriodEnd8Future = null;
                        else
                            glPrefix.PeriodEnd8Future = (DateTime?) value;
                        break;
                    case "P1F9":
                        if (value is DBNull)
                            glPrefix.PeriodEnd9Future = null;
                        else
                            glPrefix.PeriodEnd9Future = (DateTime?) value;
                        break;
                    case "P1F10":
                        if (value is DBNull)
                            glPrefix.PeriodEnd10Future = null;
                        else
                            glPrefix.PeriodEnd10Future = (DateTime?) value;
                        break;
                    case "P1F11":
                        if (value is DBNull)
                            glPrefix.PeriodEnd11Future = null;
                        else
                            glPrefix.PeriodEnd11Future = (DateTime?) value;
                        break;
                    case "P1F12":
                        if (value is DBNull)
                            glPrefix.PeriodEnd12Future = null;
                        else
                            glPrefix.PeriodEnd12Future = (DateTime?) value;
                        break;
                    case "P1F13":
                        if (value is DBNull)
                            glPrefix.PeriodEnd13Future = null;
                        else
                            glPrefix.PeriodEnd13Future = (DateTime?) value;
                        break;
                    // The 26 closed flags unbox bools with no DBNull check, unlike the dates just
                    // above, so a DBNull value for PCL5 throws InvalidCastException.
                    case "PCL1":
                        glPrefix.Period1Closed = (bool) value;
                        break;
                    case "PCL2":
                        glPrefix.Period2Closed = (bool) value;
                        break;
                    case "PCL3":
                        glPrefix.Period3Closed = (bool) value;
                        break;
                    case "PCL4":
                        glPrefix.Period4Closed = (bool) value;
                        break;
                    case "PCL5":
                        glPrefix.Period5Closed = (bool) value;
                        break;
                    case "PCL6":
                        glPrefix.Period6Closed = (bool) value;
                        break;
                    case "PCL7":
                        glPrefix.Period7Closed = (bool) value;
                        break;
                    case "PCL8":
                        glPrefix.Period8Closed = (bool) value;
                        break;
                    case "PCL9":
                        glPrefix.Period9Closed = (bool) value;
                        break;
                    case "PCL10":
                        glPrefix.Period10Closed = (bool) value;
                        break;
                    case "PCL11":
                        glPrefix.Period11Closed = (bool) value;
                        break;
                    case "PCL12":
                        glPrefix.Period12Closed = (bool) value;
                        break;
                    case "PCL13":
                        glPrefix.Period13Closed = (bool) value;
                        break;
                    case "PCL14":
                        glPrefix.Period14Closed = (bool) value;
                        break;
                    case "PCL15":
                        glPrefix.Period15Closed = (bool) value;
                        break;
                    case "PCL16":
                        glPrefix.Period16Closed = (bool) value;
                        break;
                    case "PCL17":
                        glPrefix.Period17Closed = (bool) value;
                        break;
                    case "PCL18":
                        glPrefix.Period18Closed = (bool) value;
                        break;
                    case "PCL19":
                        glPrefix.Period19Closed = (bool) value;
                        break;
                    case "PCL20":
                        glPrefix.Period20Closed = (bool) value;
                        break;
                    case "PCL21":
                        glPrefix.Period21Closed = (bool) value;
                        break;
                    case "PCL22":
                        glPrefix.Period22Closed = (bool) value;
                        break;
                    case "PCL23":
                        glPrefix.Period23Closed = (bool) value;
                        break;
                    case "PCL24":
                        glPrefix.Period24Closed = (bool) value;
                        break;
                    case "PCL25":
                        glPrefix.Period25Closed = (bool) value;
                        break;
                    case "PCL26":
                        glPrefix.Period26Closed = (bool) value;
                        break;
                    // Each partner triple uses three different casts: PAR unboxes a uint, PCT
                    // unboxes a double and RET casts to string. A percent boxed as decimal or
                    // float, or a partner boxed as int, throws InvalidCastException.
                    case "PAR1":
                        // A boxed int 7 here throws even though 7 fits a uint; the value must
                        // already be a boxed uint.
                        glPrefix.Partner1 = (uint) value;
                        break;
                    case "PCT1":
                        // A percent of 50 must arrive as the boxed double 50.0; a boxed int 50
                        // fails the unbox.
                        glPrefix.Partner1Percent = (double) value;
                        break;
                    case "RET1":
                        // RET values may be null but not DBNull.
                        glPrefix.Partner1RetEarn = (string) value;
                        break;
                    case "PAR2":
                        glPrefix.Partner2 = (uint) value;
                        break;
                    case "PCT2":
                        glPrefix.Partner2Percent = (double) value;
                        break;
                    case "RET2":
                        glPrefix.Partner2RetEarn = (string) value;
                        break;
                    case "PAR3":
                        glPrefix.Partner3 = (uint) value;
                        break;
                    case "PCT3":
                        glPrefix.Partner3Percent = (double) value;
                        break;
                    case "RET3":
                        glPrefix.Partner3RetEarn = (string) value;
                        break;
                    case "PAR4":
                        glPrefix.Partner4 = (uint) value;
                        break;
                    case "PCT4":
                        glPrefix.Partner4Percent = (double) value;
                        break;
                    case "RET4":
                        glPrefix.Partner4RetEarn = (string) value;
                        break;
                    case "PAR5":
                        glPrefix.Partner5 = (uint) value;
                        break;
                    case "PCT5":
                        glPrefix.Partner5Percent = (double) value;
                        break;
                    case "RET5":
                        glPrefix.Partner5RetEarn = (string) value;
                        break;
                    case "PAR6":
                        glPrefix.Partner6 = (uint) value;
                        break;
                    case "PCT6":
                        glPrefix.Partner6Percent = (double) value;
                        break;
                    case "RET6":
                        glPrefix.Partner6RetEarn = (string) value;
                        break;
                    case "PAR7":
                        glPrefix.Partner7 = (uint) value;
                        break;
                    case "PCT7":
                        glPrefix.Partner7Percent = (double) value;
                        break;
                    case "RET7":
                        glPrefix.Partner7RetEarn = (string) value;
                        break;
                    case "PAR8":
                        glPrefix.Partner8 = (uint) value;
                        break;
                    case "PCT8":
                        glPrefix.Partner8Percent = (double) value;
                        break;
                    case "RET8":
                        glPrefix.Partner8RetEarn = (string) value;
                        break;
                    case "PAR9":
                        glPrefix.Partner9 = (uint) value;
                        break;
                    case "PCT9":
                        glPrefix.Partner9Percent = (double) value;
                        break;
                    case "RET9":
                        glPrefix.Partner9RetEarn = (string) value;
                        break;
                    // From partner 10 the cores are five characters, such as PAR10, matching the
                    // names GetFields builds.
                    case "PAR10":
                        glPrefix.Partner10 = (uint) value;
                        break;
                    case "PCT10":
                        glPrefix.Partner10Percent = (double) value;
                        break;
                    case "RET10":
                        glPrefix.Partner10RetEarn = (string) value;
                        break;
                    case "PAR11":
                        glPrefix.Partner11 = (uint) value;
                        break;
                    case "PCT11":
                        glPrefix.Partner11Percent = (double) value;
                        break;
                    case "RET11":
                        glPrefix.Partner11RetEarn = (string) value;
                        break;
                    case "PAR12":
                        glPrefix.Partner12 = (uint) value;
                        break;
                    case "PCT12":
                        glPrefix.Partner12Percent = (double) value;
                        break;
                    case "RET12":
                        glPrefix.Partner12RetEarn = (string) value;
                        break;
                    case "PAR13":
                        glPrefix.Partner13 = (uint) value;
                        break;
                    case "PCT13":
                        glPrefix.Partner13Percent = (double) value;
                        break;
                    case "RET13":
                        glPrefix.Partner13RetEarn = (string) value;
                        break;
                    case "PAR14":
                        glPrefix.Partner14 = (uint) value;
                        break;
                    case "PCT14":
                        glPrefix.Partner14Percent = (double) value;
                        break;
                    case "RET14":
                        glPrefix.Partner14RetEarn = (string) value;
                        break;
                    case "PAR15":
                        glPrefix.Partner15 = (uint) value;
                        break;
                    case "PCT15":
                        glPrefix.Partner15Percent = (double) value;
                        break;
                    case "RET15":
                        glPrefix.Partner15RetEarn = (string) value;
                        break;
                    case "PAR16":
                        glPrefix.Partner16 = (uint) value;
                        break;
                    case "PCT16":
                        glPrefix.Partner16Percent = (double) value;
                        break;
                    case "RET16":
                        glPrefix.Partner16RetEarn = (string) value;
                        break;
                    case "PAR17":
                        glPrefix.Partner17 = (uint) value;
                        break;
                    case "PCT17":
                        glPrefix.Partner17Percent = (double) value;
                        break;
                    case "RET17":
                        glPrefix.Partner17RetEarn = (string) value;
                        break;
                    case "PAR18":
                        glPrefix.Partner18 = (uint) value;
                        break;
                    case "PCT18":
                        glPrefix.Partner18Percent = (double) value;
                        break;
                    case "RET18":
                        glPrefix.Partner18RetEarn = (string) value;
                        break;
                    case "PAR19":
                        glPrefix.Partner19 = (uint) value;
                        break;
                    case "PCT19":
                        glPrefix.Partner19Percent = (double) value;
                        break;
                    case "RET19":
                        glPrefix.Partner19RetEarn = (string) value;
                        break;
                    case "PAR20":
                        glPrefix.Partner20 = (uint) value;
                        break;
                    case "PCT20":
                        glPrefix.Partner20Percent = (double) value;
                        break;
                    case "RET20":
                        glPrefix.Partner20RetEarn = (string) value;
                        break;
                    case "PAR21":
                        glPrefix.Partner21 = (uint) value;
                        break;
                    case "PCT21":
                        glPrefix.Partner21Percent = (double) value;
                        break;
                    case "RET21":
                        glPrefix.Partner21RetEarn = (string) value;
                        break;
                    case "PAR22":
                        glPrefix.Partner22 = (uint) value;
                        break;
                    case "PCT22":
                        glPrefix.Partner22Percent = (double) value;
                        break;
                    case "RET22":
                        glPrefix.Partner22RetEarn = (string) value;
                        break;
                    case "PAR23":
                        glPrefix.Partner23 = (uint) value;
                        break;
                    case "PCT23":
                        glPrefix.Partner23Percent = (double) value;
                        break;
                    case "RET23":
                        glPrefix.Partner23RetEarn = (string) value;
                        break;
                    case "PAR24":
                        glPrefix.Partner24 = (uint) value;
                        break;
                    case "PCT24":
                        glPrefix.Partner24Percent = (double) value;
                        break;
                    case "RET24":
                        glPrefix.Partner24RetEarn = (string) value;
                        break;
                    case "PAR25":
                        glPrefix.Partner25 = (uint) value;
                        break;
                    case "PCT25":
                        glPrefix.Partner25Percent = (double) value;
                        break;
                    case "RET25":
                        glPrefix.Partner25RetEarn = (string) value;
                        break;
                    case "PAR26":
                        glPrefix.Partner26 = (uint) value;
                        break;
                    case "PCT26":
                        glPrefix.Partner26Percent = (double) value;
                        break;
                    case "RET26":
                        glPrefix.Partner26RetEarn = (string) value;
                        break;
                    case "PAR27":
                        glPrefix.Partner27 = (uint) value;
                        break;
                    case "PCT27":
                        glPrefix.Partner27Percent = (double) value;
                        break;
                    case "RET27":
                        glPrefix.Partner27RetEarn = (string) value;
                        break;
                    case "PAR28":
                        glPrefix.Partner28 = (uint) value;
                        break;
                    case "PCT28":
                        glPrefix.Partner28Percent = (double) value;
                        break;
                    case "RET28":
                        glPrefix.Partner28RetEarn = (string) value;
                        break;
                    case "PAR29":
                        glPrefix.Partner29 = (uint) value;
                        break;
                    case "PCT29":
                        glPrefix.Partner29Percent = (double) value;
                        break;
                    case "RET29":
                        glPrefix.Partner29RetEarn = (string) value;
                        break;
                    // For partner 30, a PB mapper receiving PBPCT30 with a boxed double sets
                    // Partner30Percent; the PB lead plays no part in the match.
                    case "PAR30":
                        glPrefix.Partner30 = (uint) value;
                        break;
                    case "PCT30":
                        glPrefix.Partner30Percent = (double) value;
                        break;
                    case "RET30":
                        glPrefix.Partner30RetEarn = (string) value;
                        break;
                    case "PAR31":
                        glPrefix.Partner31 = (uint) value;
                        break;
                    case "PCT31":
                        glPrefix.Partner31Percent = (double) value;
                        break;
                    case "RET31":
                        glPrefix.Partner31RetEarn = (string) value;
                        break;
                    case "PAR32":
                        glPrefix.Partner32 = (uint) value;
                        break;
                    case "PCT32":
                        glPrefix.Partner32Percent = (double) value;
                        break;
                    case "RET32":
                        glPrefix.Partner32RetEarn = (string) value;
                        break;
                    case "PAR33":
                        glPrefix.Partner33 = (uint) value;
                        break;
                    case "PCT33":
                        glPrefix.Partner33Percent = (double) value;
                        break;
                    case "RET33":
                        glPrefix.Partner33RetEarn = (string) value;
                        break;
                    case "PAR34":
                        glPrefix.Partner34 = (uint) value;
                        break;
                    case "PCT34":
                        glPrefix.Partner34Percent = (double) value;
                        break;
                    case "RET34":
                        glPrefix.Partner34RetEarn = (string) value;
                        break;
                    case "PAR35":
                        glPrefix.Partner35 = (uint) value;
                        break;
                    case "PCT35":
                        glPrefix.Partner35Percent = (double) value;
                        break;
                    case "RET35":
                        glPrefix.Partner35RetEarn = (string) value;
                        break;
                    case "PAR36":
                        glPrefix.Partner36 = (uint) value;
                        break;
                    case "PCT36":
                        glPrefix.Partner36Percent = (double) value;
                        break;
                    case "RET36":
                        glPrefix.Partner36RetEarn = (string) value;
                        break;
                    case "PAR37":
                        glPrefix.Partner37 = (uint) value;
                        break;
                    case "PCT37":
                        glPrefix.Partner37Percent = (double) value;
                        break;
                    case "RET37":
                        glPrefix.Partner37RetEarn = (string) value;
                        break;
                    case "PAR38":
                        glPrefix.Partner38 = (uint) value;
                        break;
                    case "PCT38":
                        glPrefix.Partner38Percent = (double) value;
                        break;
                    case "RET38":
                        glPrefix.Partner38RetEarn = (string) value;
                        break;
                    case "PAR39":
                        glPrefix.Partner39 = (uint) value;
                        break;
                    case "PCT39":
                        glPrefix.Partner39Percent = (double) value;
                        break;
                    case "RET39":
                        glPrefix.Partner39RetEarn = (string) value;
                        break;
                    case "PAR40":
                        glPrefix.Partner40 = (uint) value;
                        break;
                    case "PCT40":
                        glPrefix.Partner40Percent = (double) value;
                        break;
                    case "RET40":
                        glPrefix.Partner40RetEarn = (string) value;
                        break;
                    case "PAR41":
                        glPrefix.Partner41 = (uint) value;
                        break;
                    case "PCT41":
                        glPrefix.Partner41Percent = (double) value;
                        break;
                    case "RET41":
                        glPrefix.Partner41RetEarn = (string) value;
                        break;
                    case "PAR42":
                        glPrefix.Partner42 = (uint) value;
                        break;
                    case "PCT42":
                        glPrefix.Partner42Percent = (double) value;
                        break;
                    case "RET42":
                        glPrefix.Partner42RetEarn = (string) value;
                        break;
                    case "PAR43":
                        glPrefix.Partner43 = (uint) value;
                        break;
                    case "PCT43":
                        glPrefix.Partner43Percent = (double) value;
                        break;
                    case "RET43":
                        glPrefix.Partner43RetEarn = (string) value;
                        break;
                    case "PAR44":
                        glPrefix.Partner44 = (uint) value;
                        break;
                    case "PCT44":
                        glPrefix.Partner44Percent = (double) value;
                        break;
                    case "RET44":
                        glPrefix.Partner44RetEarn = (string) value;
                        break;
                    case "PAR45":
                        glPrefix.Partner45 = (uint) value;
                        break;
                    case "PCT45":
                        glPrefix.Partner45Percent = (double) value;
                        break;
                    case "RET45":
                        glPrefix.Partner45RetEarn = (string) value;
                        break;
                    case "PAR46":
                        glPrefix.Partner46 = (uint) value;
                        break;
                    case "PCT46":
                        glPrefix.Partner46Percent = (double) value;
                        break;
                    case "RET46":
                        glPrefix.Partner46RetEarn = (string) value;
                        break;
                    case "PAR47":
                        glPrefix.Partner47 = (uint) value;
                        break;
                    case "PCT47":
                        glPrefix.Partner47Percent = (double) value;
                        break;
                    case "RET47":
                        glPrefix.Partner47RetEarn = (string) value;
                        break;
                    case "PAR48":
                        glPrefix.Partner48 = (uint) value;
                        break;
                    case "PCT48":
                        glPrefix.Partner48Percent = (double) value;
                        break;
                    case "RET48":
                        glPrefix.Partner48RetEarn = (string) value;
                        break;
                    case "PAR49":
                        glPrefix.Partner49 = (uint) value;
                        break;
                    case "PCT49":
                        glPrefix.Partner49Percent = (double) value;
                        break;
                    case "RET49":
                        glPrefix.Partner49RetEarn = (string) value;
                        break;
                    case "PAR50":
                        glPrefix.Partner50 = (uint) value;
                        break;
                    case "PCT50":
                        glPrefix.Partner50Percent = (double) value;
                        break;
                    case "RET50":
                        glPrefix.Partner50RetEarn = (string) value;
                        break;
                    case "PAR51":
                        glPrefix.Partner51 = (uint) value;
                        break;
                    case "PCT51":
                        glPrefix.Partner51Percent = (double) value;
                        break;
                    case "RET51":
                        glPrefix.Partner51RetEarn = (string) value;
                        break;
                    case "PAR52":
                        glPrefix.Partner52 = (uint) value;
                        break;
                    case "PCT52":
                        glPrefix.Partner52Percent = (double) value;
                        break;
                    case "RET52":
                        glPrefix.Partner52RetEarn = (string) value;
                        break;
                    case "PAR53":
                        glPrefix.Partner53 = (uint) value;
                        break;
                    case "PCT53":
                        glPrefix.Partner53Percent = (double) value;
                        break;
                    case "RET53":
                        glPrefix.Partner53RetEarn = (string) value;
                        break;
                    case "PAR54":
                        glPrefix.Partner54 = (uint) value;
                        break;
                    case "PCT54":
                        glPrefix.Partner54Percent = (double) value;
                        break;
                    case "RET54":
                        glPrefix.Partner54RetEarn = (string) value;
                        break;
                    case "PAR55":
                        glPrefix.Partner55 = (uint) value;
                        break;
                    case "PCT55":
                        glPrefix.Partner55Percent = (double) value;
                        break;
                    case "RET55":
                        glPrefix.Partner55RetEarn = (string) value;
                        break;
                    case "PAR56":
                        glPrefix.Partner56 = (uint) value;
                        break;
                    case "PCT56":
                        glPrefix.Partner56Percent = (double) value;
                        break;
                    case "RET56":
                        glPrefix.Partner56RetEarn = (string) value;
                        break;
                    case "PAR57":
                        glPrefix.Partner57 = (uint) value;
                        break;
                    case "PCT57":
                        glPrefix.Partner57Percent = (double) value;
                        break;
                    case "RET57":
                        glPrefix.Partner57RetEarn = (string) value;
                        break;
                    case "PAR58":
                        glPrefix.Partner58 = (uint) value;
                        break;
                    case "PCT58":
                        glPrefix.Partner58Percent = (double) value;
                        break;
                    case "RET58":
                        glPrefix.Partner58RetEarn = (string) value;
                        break;
                    case "PAR59":
                        glPrefix.Partner59 = (uint) value;
                        break;
                    case "PCT59":
                        glPrefix.Partner59Percent = (double) value;
                        break;
                    case "RET59":
                        glPrefix.Partner59RetEarn = (string) value;
                        break;
                    // Each case writes exactly one property, so setting PAR60 leaves
                    // Partner60Percent and Partner60RetEarn untouched; filling a whole triple
                    // takes three calls.
                    case "PAR60":
                        glPrefix.Partner60 = (uint) value;
                        break;
                    case "PCT60":
                        glPrefix.Partner60Percent = (double) value;
                        break;
                    case "RET60":
                        glPrefix.Partner60RetEarn = (string) value;
                        break;
                    case "PAR61":
                        glPrefix.Partner61 = (uint) value;
                        break;
                    case "PCT61":
                        glPrefix.Partner61Percent = (double) value;
                        break;
                    case "RET61":
                        glPrefix.Partner61RetEarn = (string) value;
                        break;
                    case "PAR62":
                        glPrefix.Partner62 = (uint) value;
                        break;
                    case "PCT62":
                        glPrefix.Partner62Percent = (double) value;
                        break;
                    case "RET62":
                        glPrefix.Partner62RetEarn = (string) value;
                        break;
                    case "PAR63":
                        glPrefix.Partner63 = (uint) value;
                        break;
                    case "PCT63":
                        glPrefix.Partner63Percent = (double) value;
                        break;
                    case "RET63":
                        glPrefix.Partner63RetEarn = (string) value;
                        break;
                    case "PAR64":
                        glPrefix.Partner64 = (uint) value;
                        break;
                    case "PCT64":
                        glPrefix.Partner64Percent = (double) value;
                        break;
                    case "RET64":
                        glPrefix.Partner64RetEarn = (string) value;
                        break;
                    case "PAR65":
                        glPrefix.Partner65 = (uint) value;
                        break;
                    case "PCT65":
                        glPrefix.Partner65Percent = (double) value;
                        break;
                    case "RET65":
                        glPrefix.Partner65RetEarn = (string) value;
                        break;
                    case "PAR66":
                        glPrefix.Partner66 = (uint) value;
                        break;
                    case "PCT66":
                        glPrefix.Partner66Percent = (double) value;
                        break;
                    case "RET66":
                        glPrefix.Partner66RetEarn = (string) value;
                        break;
                    case "PAR67":
                        glPrefix.Partner67 = (uint) value;
                        break;
                    case "PCT67":
                        glPrefix.Partner67Percent = (double) value;
                        break;
                    case "RET67":
                        glPrefix.Partner67RetEarn = (string) value;
                        break;
                    case "PAR68":
                        glPrefix.Partner68 = (uint) value;
                        break;
                    case "PCT68":
                        glPrefix.Partner68Percent = (double) value;
                        break;
                    case "RET68":
                        glPrefix.Partner68RetEarn = (string) value;
                        break;
                    case "PAR69":
                        glPrefix.Partner69 = (uint) value;
                        break;
                    case "PCT69":
                        glPrefix.Partner69Percent = (double) value;
                        break;
                    case "RET69":
                        glPrefix.Partner69RetEarn = (string) value;
                        break;
                    case "PAR70":
                        glPrefix.Partner70 = (uint) value;
                        break;
                    case "PCT70":
                        glPrefix.Partner70Percent = (double) value;
                        break;
                    case "RET70":
                        glPrefix.Partner70RetEarn = (string) value;
                        break;
                    case "PAR71":
                        glPrefix.Partner71 = (uint) value;
                        break;
                    case "PCT71":
                        glPrefix.Partner71Percent = (double) value;
                        break;
                    case "RET71":
                        glPrefix.Partner71RetEarn = (string) value;
                        break;
                    case "PAR72":
                        glPrefix.Partner72 = (uint) value;
                        break;
                    case "PCT72":
                        glPrefix.Partner72Percent = (double) value;
                        break;
                    case "RET72":
                        glPrefix.Partner72RetEarn = (string) value;
                        break;
                    case "PAR73":
                        glPrefix.Partner73 = (uint) value;
                        break;
                    case "PCT73":
                        glPrefix.Partner73Percent = (double) value;
                        break;
                    case "RET73":
                        glPrefix.Partner73RetEarn = (string) value;
                        break;
                    case "PAR74":
                        glPrefix.Partner74 = (uint) value;
                        break;
                    case "PCT74":
                        glPrefix.Partner74Percent = (double) value;
                        break;
                    case "RET74":
                        glPrefix.Partner74RetEarn = (string) value;
                        break;
                    case "PAR75":
                        glPrefix.Partner75 = (uint) value;
                        break;
                    case "PCT75":
                        glPrefix.Partner75Percent = (double) value;
                        break;
                    case "RET75":
                        glPrefix.Partner75RetEarn = (string) value;
                        break;
                    case "PAR76":
                        glPrefix.Partner76 = (uint) value;
                        break;
                    case "PCT76":
                        glPrefix.Partner76Percent = (double) value;
                        break;
                    case "RET76":
                        glPrefix.Partner76RetEarn = (string) value;
                        break;
                    case "PAR77":
                        glPrefix.Partner77 = (uint) value;
                        break;
                    case "PCT77":
                        glPrefix.Partner77Percent = (double) value;
                        break;
                    case "RET77":
                        glPrefix.Partner77RetEarn = (string) value;
                        break;
                    case "PAR78":
                        glPrefix.Partner78 = (uint) value;
                        break;
                    case "PCT78":
                        glPrefix.Partner78Percent = (double) value;
                        break;
                    case "RET78":
                        glPrefix.Partner78RetEarn = (string) value;
                        break;
                    case "PAR79":
                        glPrefix.Partner79 = (uint) value;
                        break;
                    case "PCT79":
                        glPrefix.Partner79Percent = (double) value;
                        break;
                    case "RET79":
                        glPrefix.Partner79RetEarn = (string) value;
                        break;
                    case "PAR80":
                        glPrefix.Partner80 = (uint) value;
                        break;
                    case "PCT80":
                        glPrefix.Partner80Percent = (double) value;
                        break;
                    case "RET80":
                        glPrefix.Partner80RetEarn = (string) value;
                        break;
                    case "PAR81":
                        glPrefix.Partner81 = (uint) value;
                        break;
                    case "PCT81":
                        glPrefix.Partner81Percent = (double) value;
                        break;
                    case "RET81":
                        glPrefix.Partner81RetEarn = (string) value;
                        break;
                    case "PAR82":
                        glPrefix.Partner82 = (uint) value;
                        break;
                    case "PCT82":
                        glPrefix.Partner82Percent = (double) value;
                        break;
                    case "RET82":
                        glPrefix.Partner82RetEarn = (string) value;
                        break;
                    case "PAR83":
                        glPrefix.Partner83 = (uint) value;
                        break;
                    case "PCT83":
                        glPrefix.Partner83Percent = (double) value;
                        break;
                    case "RET83":
                        glPrefix.Partner83RetEarn = (string) value;
                        break;
                    case "PAR84":
                        glPrefix.Partner84 = (uint) value;
                        break;
                    case "PCT84":
                        glPrefix.Partner84Percent = (double) value;
                        break;
                    case "RET84":
                        glPrefix.Partner84RetEarn = (string) value;
                        break;
                    case "PAR85":
                        glPrefix.Partner85 = (uint) value;
                        break;
                    case "PCT85":
                        glPrefix.Partner85Percent = (double) value;
                        break;
                    case "RET85":
                        glPrefix.Partner85RetEarn = (string) value;
                        break;
                    case "PAR86":
                        glPrefix.Partner86 = (uint) value;
                        break;
                    case "PCT86":
                        glPrefix.Partner86Percent = (double) value;
                        break;
                    case "RET86":
                        glPrefix.Partner86RetEarn = (string) value;
                        break;
                    case "PAR87":
                        glPrefix.Partner87 = (uint) value;
                        break;
                    case "PCT87":
                        glPrefix.Partner87Percent = (double) value;
                        break;
                    case "RET87":
                        glPrefix.Partner87RetEarn = (string) value;
                        break;
                    case "PAR88":
                        glPrefix.Partner88 = (uint) value;
                        break;
                    case "PCT88":
                        glPrefix.Partner88Percent = (double) value;
                        break;
                    case "RET88":
                        glPrefix.Partner88RetEarn = (string) value;
                        break;
                    case "PAR89":
                        glPrefix.Partner89 = (uint) value;
                        break;
                    case "PCT89":
                        glPrefix.Partner89Percent = (double) value;
                        break;
                    case "RET89":
                        glPrefix.Partner89RetEarn = (string) value;
                        break;
                    // Partner numbers through 99 keep the PAR, PCT and RET stems in this switch
                    // too.
                    case "PAR90":
                        glPrefix.Partner90 = (uint) value;
                        break;
                    case "PCT90":
                        glPrefix.Partner90Percent = (double) value;
                        break;
                    case "RET90":
                        glPrefix.Partner90RetEarn = (string) value;
                        break;
                    case "PAR91":
                        glPrefix.Partner91 = (uint) value;
                        break;
                    case "PCT91":
                        glPrefix.Partner91Percent = (double) value;
                        break;
                    case "RET91":
                        glPrefix.Partner91RetEarn = (string) value;
                        break;
                    case "PAR92":
                        glPrefix.Partner92 = (uint) value;
                        break;
                    case "PCT92":
                        glPrefix.Partner92Percent = (double) value;
                        break;
                    case "RET92":
                        glPrefix.Partner92RetEarn = (string) value;
                        break;
                    case "PAR93":
                        glPrefix.Partner93 = (uint) value;
                        break;
                    case "PCT93":
                        glPrefix.Partner93Percent = (double) value;
                        break;
                    case "RET93":
                        glPrefix.Partner93RetEarn = (string) value;
                        break;
                    case "PAR94":
                        glPrefix.Partner94 = (uint) value;
                        break;
                    case "PCT94":
                        glPrefix.Partner94Percent = (double) value;
                        break;
                    case "RET94":
                        glPrefix.Partner94RetEarn = (string) value;
                        break;
                    case "PAR95":
                        glPrefix.Partner95 = (uint) value;
                        break;
                    case "PCT95":
                        glPrefix.Partner95Percent = (double) value;
                        break;
                    case "RET95":
                        glPrefix.Partner95RetEarn = (string) value;
                        break;
                    case "PAR96":
                        glPrefix.Partner96 = (uint) value;
                        break;
                    case "PCT96":
                        glPrefix.Partner96Percent = (double) value;
                        break;
                    case "RET96":
                        glPrefix.Partner96RetEarn = (string) value;
                        break;
                    case "PAR97":
                        glPrefix.Partner97 = (uint) value;
                        break;
                    case "PCT97":
                        glPrefix.Partner97Percent = (double) value;
                        break;
                    case "RET97":
                        glPrefix.Partner97RetEarn = (string) value;
                        break;
                    case "PAR98":
                        glPrefix.Partner98 = (uint) value;
                        break;
                    case "PCT98":
                        glPrefix.Partner98Percent = (double) value;
                        break;
                    case "RET98":
                        glPrefix.Partner98RetEarn = (string) value;
                        break;
                    case "PAR99":
                        glPrefix.Partner99 = (uint) value;
                        break;
                    case "PCT99":
                        glPrefix.Partner99Percent = (double) value;
                        break;
                    case "RET99":
                        glPrefix.Partner99RetEarn = (string) value;
                        break;
                    // Partner 100 uses the PA100, PC100 and RE100 cores here as in GetField, with
                    // the same uint, double and string casts.
                    case "PA100":
                        glPrefix.Partner100 = (uint) value;
                        break;
                    case "PC100":
                        glPrefix.Partner100Percent = (double) value;
                        break;
                    case "RE100":
                        glPrefix.Partner100RetEarn = (string) value;
                        break;
                    // RSTAT unboxes a short into DPProcessStatus; the reversed lead GetFields
                    // gives this name, such as APRSTAT, still strips to RSTAT.
                    case "RSTAT":
                        glPrefix.DPProcessStatus = (short) value;
                        break;
                    // SUSP unboxes a bool, so DBNull or null throws.
                    case "SUSP":
                        glPrefix.SuspensePrefix = (bool) value;
                        break;
                    // OSTMP sets the operator stamp string.
                    case "OSTMP":
                        glPrefix.OperatorStamp = (string) value;
                        break;
                    // DSTMP and TSTMP each replace one half of the single DateTimeStamp and keep
                    // the other half from its current value, so setting both gives the same result
                    // in either order. Both rebuild the value from year, month, day, hour, minute
                    // and second only, so milliseconds are dropped and the new DateTime has
                    // unspecified Kind.
                    case "DSTMP":
                        // Unboxes a plain DateTime; null throws NullReferenceException and DBNull
                        // throws InvalidCastException, since there is no DBNull check here.
                        DateTime dstmp = (DateTime) value;
                        // Takes year, month and day from the value and hour, minute and second
                        // from the stored stamp: a stored time of 08:15:30 survives while the date
                        // changes to the value's date. If the stamp still holds midnight, the
                        // result is midnight of the new date.
                        glPrefix.DateTimeStamp = new DateTime(dstmp.Year, dstmp.Month, dstmp.Day, glPrefix.DateTimeStamp.Hour, glPrefix.DateTimeStamp.Minute, glPrefix.DateTimeStamp.Second);
                        break;
                    // TSTMP is the mirror image of DSTMP: only the time of day comes from the
                    // value.
                    case "TSTMP":
                        DateTime tstmp = (DateTime) value;
                        // A stored stamp at 08:15:30 and a value whose time is 17:45:05 give the
                        // stored date at 17:45:05; the value's own date is ignored.
                        glPrefix.DateTimeStamp = new DateTime(glPrefix.DateTimeStamp.Year, glPrefix.DateTimeStamp.Month, glPrefix.DateTimeStamp.Day, tstmp.Hour, tstmp.Minute, tstmp.Second);
                        break;
                    // Unknown core codes, including the empty core from a two-character name, are
                    // ignored silently, so a misspelled name changes nothing and raises no error.
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
