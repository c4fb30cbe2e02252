/*
 * Holds one invoice format setup as a keyed entity, with a small key class whose only part is the
 * format name. BLInvoiceFormat keeps all values in one private struct, and its properties read and
 * write those struct members directly. None of its setters calls OnPropertyChanged, so assignments
 * made through this class raise no change notice. Each read builds PrimaryKey from InvoiceFormat,
 * and each write copies it back into InvoiceFormat.
 */
namespace VelreLor.AccountingCore.Entities
{
    using System;

    /// <summary>
    /// A single-part key. This class declares no Equals override, so two keys holding equal
    /// InvoiceFormat strings are still unequal under == or Equals, which compare references.
    /// </summary>
    public class BLInvoiceFormatKey
    {
        /// <summary>
        /// Gets or sets the Invoice Format
        /// </summary>
        public string InvoiceFormat { get; set; }
    }

    /// <summary>
    /// Represents a BisLink Invoice Format Setup
    /// </summary>
    public class BLInvoiceFormat : EntityBase<BLInvoiceFormatKey>
    {
        /// <summary>
        /// Before assignment, strings are null, _UseExistingDesign is false, the two short codes
        /// are 0 and _DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct BLInvoiceFormatData
        {
            internal string _InvoiceFormat;
            internal bool _UseExistingDesign;
            internal string _InvoiceDesign;
            /// <summary>
            /// _BillingType and _PageOrientation hold raw short codes; this class names none of
            /// their values and checks no range.
            /// </summary>
            internal short _BillingType;
            internal short _PageOrientation;
            /// <summary>
            /// The three report headers, the page header and footer, and the three report footers
            /// are separate strings that do not depend on each other.
            /// </summary>
            internal string _ReportHeader1;
            internal string _ReportHeader2;
            internal string _ReportHeader3;
            internal string _PageHeader;
            internal string _PageFooter;
            internal string _ReportFooter1;
            internal string _ReportFooter2;
            internal string _ReportFooter3;
            internal string _OperatorStamp;
            internal DateTime _DateTimeStamp;
        }

        private BLInvoiceFormatData _data;

        /// <summary>Gets or sets the primary key.</summary>
        /// <value>The primary key.</value>
        public override BLInvoiceFormatKey PrimaryKey
        {
            get 
            {
                // Each read returns a fresh key object, so changing its InvoiceFormat leaves this
                // entity's InvoiceFormat unchanged.
                return new BLInvoiceFormatKey
                { 
                    InvoiceFormat = this.InvoiceFormat
                };
            }
            set 
            {
                // A null key throws NullReferenceException here. Because the assignment goes
                // through InvoiceFormat, which does not notify, changing the key raises no notice.
                this.InvoiceFormat = value.InvoiceFormat;
            }
        }

        /// <summary>Invoice Format</summary>
        public string InvoiceFormat
        {
            get { return _data._InvoiceFormat; }
            set
            {
                // The format name is the whole key, so assigning it changes what the next
                // PrimaryKey read returns.
                _data._InvoiceFormat = value;
            }
        }

        /// <summary>Use Existing Design</summary>
        public bool UseExistingDesign
        {
            get { return _data._UseExistingDesign; }
            set
            {
                _data._UseExistingDesign = value;
            }
        }

        /// <summary>Invoice Design</summary>
        public string InvoiceDesign
        {
            get { return _data._InvoiceDesign; }
            set
            {
                _data._InvoiceDesign = value;
            }
        }

        /// <summary>BillingType</summary>
        public short BillingType
        {
            get { return _data._BillingType; }
            set
            {
                _data._BillingType = value;
            }
        }

        /// <summary>Page Orientation</summary>
        public short PageOrientation
        {
            get { return _data._PageOrientation; }
            set
            {
                _data._PageOrientation = value;
            }
        }

        /// <summary>Report Header 1</summary>
        public string ReportHeader1
        {
            get { return _data._ReportHeader1; }
            set
            {
                _data._ReportHeader1 = value;
            }
        }

        /// <summary>Report Header 2</summary>
        public string ReportHeader2
        {
            get { return _data._ReportHeader2; }
            set
            {
                _data._ReportHeader2 = value;
            }
        }

        /// <summary>Report Header 3</summary>
        public string ReportHeader3
        {
            get { return _data._ReportHeader3; }
            set
            {
                _data._ReportHeader3 = value;
            }
        }

        /// <summary>Page Header</summary>
        public string PageHeader
        {
            get { return _data._PageHeader; }
            set
            {
                _data._PageHeader = value;
            }
        }

        /// <summary>Page Footer</summary>
        public string PageFooter
        {
            get { return _data._PageFooter; }
            set
            {
                _data._PageFooter = value;
            }
        }

        /// <summary>ReportFooter1</summary>
        public string ReportFooter1
        {
            get { return _data._ReportFooter1; }
            set
            {
                _data._ReportFooter1 = value;
            }
        }

        /// <summary>ReportFooter2</summary>
        public string ReportFooter2
        {
            get { return _data._ReportFooter2; }
            set
            {
                _data._ReportFooter2 = value;
            }
        }

        /// <summary>ReportFooter3</summary>
        public string ReportFooter3
        {
            get { return _data._ReportFooter3; }
            set
            {
                _data._ReportFooter3 = value;
            }
        }

        /// <summary>OperatorStamp</summary>
        public string OperatorStamp
        {
            get { return _data._OperatorStamp; }
            set
            {
                _data._OperatorStamp = value;
            }
        }

        /// <summary>DateTimeStamp</summary>
        public override DateTime DateTimeStamp
        {
            // Overrides the base property, so reading DateTimeStamp through an
            // EntityBase<BLInvoiceFormatKey> reference reaches this struct member.
            get { return _data._DateTimeStamp; }
            set
            {
                _data._DateTimeStamp = value;
            }
        }
    }
}
