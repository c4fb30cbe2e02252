namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Flat copy of one native field definition, holding the pieces the converter and filters need
    /// to interpret a raw value.
    /// </summary>
    public sealed class SimpleFieldDefinition
    {
        public int type;

       /* 
        * Defines if the value is Unicode
        */
        public int text;
        
       /* 
        * For number types, defines how many
        * places to the right of the decimal place
        * the value is stored.
        */
        public int @decimal;

       /* 
        * For integer types, if signed values
        * are expected. 
        */
        public int sgned;

       /* 
        * For integer types, how many bytes of
        * storage does this type require. 
        */
        public int bytes;

       /* 
        * For date types, which kind of date do
        * we have (Full, Month/Day, Month/Year) 
        */
        public int dateType;

       /* 
        * Flag hit if this field is affective by
        * formatting properties 
        */
        public int formatted;
        
       /* 
        * This value is used by some formatted field
        * types as a template for formatting field 
        */
        public int sectionnum;

       /* 
        * field code for this simple field 
        */
        public int fieldcode;

       /* 
        * For date types, was this option set to 
        * produce elapsedtime values? 
        */
        public int elapsedtime;

        public unsafe SimpleFieldDefinition(xio_fld_def* def)
        {
            Initialize(def);
        }

        public SimpleFieldDefinition()
        {
            dateType = 0;

            type = 0;
            text = 0;
            @decimal = 0;
            sgned = 0;
            bytes = 0;
            formatted = 0;
            sectionnum = 0;
            fieldcode = 0;
            elapsedtime = 0;
        }


        /// <summary>
        /// Copies every attribute from the native definition and resets dateType, so one instance
        /// can be re-initialized for another field without stale values.
        /// </summary>
        public unsafe void Initialize(xio_fld_def* def)
        {
            type = def->field_type;
            text = def->field_text;
            @decimal = def->field_decimal;
            sgned = def->field_sign;
            bytes = def->field_bytes;
            dateType = 0;
            elapsedtime = def->field_elapsedtime;
            // Only date-time fields get a date kind; a field that uses time gets kind 2 and a
            // date-used code of 5 gets kind 1, otherwise it stays a full date (0).
            if (type == Converter.FLD_DATE_TIME)
            {
                if (def->field_timeused != 0)
                {
                    dateType = 2;
                }
                else if (def->field_dateused == 5)
                {
                    dateType = 1;
                }
            }
            formatted = def->field_formatted;
            sectionnum = def->field_section;
            fieldcode = def->field_code;
        }

        /// <summary>
        /// Date kinds compared against dateType: 0 full date, 1 month/day, 2 month/year.
        /// </summary>
        static SimpleFieldDefinition()
        {
            MonthDaySize = 5;
            MonthYear = 2;
            MonthDay = 1;
            FullDate = 0;
        }

        public static int FullDate;
        public static int MonthDay;
        public static int MonthYear;
        private static int MonthDaySize;
    }
}
