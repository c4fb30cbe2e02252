/*
 * Holds descriptive settings for one field as plain auto-properties, with no validation, defaults
 * or change notification. Each Change flag sits beside the value it names, nothing ties
 * DefaultLength to MaxLength, and CustomList refers to a TSCustomList.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class TsField
    {
		public int FieldCode { get; set; }

        public string FileAbbreviation { get; set; }

        public string FieldDescription { get; set; }

        public string FieldType { get; set; }

        public string FieldSection { get; set; }

        public int MaxLength { get; set; }

        public int DefaultLength { get; set; }

        public bool RightJustify { get; set; }

        public bool AllCapitals { get; set; }

        public bool ChangeDescription { get; set; }

        public bool ChangeLength { get; set; }

        public bool ChangeJustify { get; set; }

        public bool ChangeCaps { get; set; }

        public TSCustomList CustomList { get; set; }
    }
}
