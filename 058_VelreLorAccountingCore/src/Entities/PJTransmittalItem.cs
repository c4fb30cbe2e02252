/*
 * Defines a transmittal item and its two-part key, TransmittalIndex plus TransmittalItemSequence.
 * Each item property reads from one private struct, _data, and on set writes back and then calls
 * OnPropertyChanged with its own name; PrimaryKey builds and applies the pair. Unlike
 * PJTransmittal it has no Row_ID or Row_Version.
 */
namespace VelreLor.AccountingCore.Entities
{
    using System;

    /// <summary>
    /// A plain key holder with no equality override, so two keys with the same values are different
    /// objects under reference comparison.
    /// </summary>
    public class PJTransmittalItemKey
    {
        /// <summary>
        /// Same name and type as PJTransmittal's key property; nothing here enforces that a
        /// matching transmittal exists.
        /// </summary>
        public double TransmittalIndex { get; set; }
        public double TransmittalItemSequence { get; set; }
    }

    public class PJTransmittalItem : EntityBase<PJTransmittalItemKey>
    {
        /// <summary>
        /// Mirrors the properties one for one; Date is nullable and defaults to null, the rest to
        /// 0, null, false or DateTime.MinValue.
        /// </summary>
        private struct PJTransmittalItemData
        {
            internal double TransmittalIndex;
            internal double TransmittalItemSequence;
            internal short InternalType;
            internal byte Copies;
            internal DateTime? Date;
            internal string Number;
            internal string Description;
            internal bool PrintedwithTransmittal;
            internal double DocumentIndex;
            internal string DocumentType;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }

        private PJTransmittalItemData _data;

        /// <summary>
        /// The primary key of the entity.
        /// </summary>
        public override PJTransmittalItemKey PrimaryKey
        {
            // Both parts are copied into a new key on each read, and an item is picked out only by
            // the pair: for example, index 12 with sequences 1 and 2 are two items.
            get { return new PJTransmittalItemKey { TransmittalIndex = this.TransmittalIndex, TransmittalItemSequence = this.TransmittalItemSequence }; }
            set
            {
                // Assigns the index and then the sequence through their properties, raising
                // TransmittalIndex, TransmittalItemSequence and then PrimaryKey; a null key throws
                // NullReferenceException before any change.
                this.TransmittalIndex = value.TransmittalIndex;
                this.TransmittalItemSequence = value.TransmittalItemSequence;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        public Double TransmittalIndex
        {
            get { return this._data.TransmittalIndex; }
            set
            {
                this._data.TransmittalIndex = value;
                this.OnPropertyChanged("TransmittalIndex");
            }
        }
        public Double TransmittalItemSequence
        {
            get { return this._data.TransmittalItemSequence; }
            set
            {
                this._data.TransmittalItemSequence = value;
                this.OnPropertyChanged("TransmittalItemSequence");
            }
        }
        public Int16 InternalType
        {
            // Stored as a 16-bit number with no check against any set of allowed values.
            get { return this._data.InternalType; }
            set
            {
                this._data.InternalType = value;
                this.OnPropertyChanged("InternalType");
            }
        }
        public byte Copies
        {
            // A byte, so 0–255; an unchecked (byte)256 cast stores 0.
            get { return this._data.Copies; }
            set
            {
                this._data.Copies = value;
                this.OnPropertyChanged("Copies");
            }
        }
        public DateTime? Date
        {
            get { return this._data.Date; }
            set
            {
                this._data.Date = value;
                this.OnPropertyChanged("Date");
            }
        }
        public string Number
        {
            get { return this._data.Number; }
            set
            {
                this._data.Number = value;
                this.OnPropertyChanged("Number");
            }
        }
        public string Description
        {
            get { return this._data.Description; }
            set
            {
                this._data.Description = value;
                this.OnPropertyChanged("Description");
            }
        }
        public bool PrintedwithTransmittal
        {
            get { return this._data.PrintedwithTransmittal; }
            set
            {
                this._data.PrintedwithTransmittal = value;
                this.OnPropertyChanged("PrintedwithTransmittal");
            }
        }
        public Double DocumentIndex
        {
            // DocumentIndex and DocumentType are set separately; the class does not keep them
            // consistent.
            get { return this._data.DocumentIndex; }
            set
            {
                this._data.DocumentIndex = value;
                this.OnPropertyChanged("DocumentIndex");
            }
        }
        public string DocumentType
        {
            get { return this._data.DocumentType; }
            set
            {
                this._data.DocumentType = value;
                this.OnPropertyChanged("DocumentType");
            }
        }
        public string OperatorStamp
        {
            get { return this._data.OperatorStamp; }
            set
            {
                this._data.OperatorStamp = value;
                this.OnPropertyChanged("OperatorStamp");
            }
        }
        public override DateTime DateTimeStamp
        {
            // Overrides the base DateTimeStamp; stays DateTime.MinValue until assigned.
            get { return this._data.DateTimeStamp; }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }
    }
}
