/*
 * Describes a function or operator offered in report expressions: its name, expression, result and
 * format types, syntax texts and free-form extended properties. The string settings are stored raw
 * and trimmed on each read. Id is nullable, and AccessibleQuerySourceIds turns it into a fresh
 * list on every read. That list holds the Id when one is set and is empty otherwise, so adding to
 * it changes nothing on the function.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportFunction
    {
        /// <summary>
        /// Gives ExtendedProperties an empty dictionary so entries can be added straight away; the
        /// setter can still replace it with null.
        /// </summary>
        public ReportFunction()
        {
            ExtendedProperties = new Dictionary<string, string>();
        }

        private Guid? _Id;
        private string _Name;
        private string _Expression;
        private string _DataType;
        private string _FormatDataType;
        private string _Syntax;
        private string _ExpressionSyntax;
        private bool _IsOperator;
        private bool _UserDefined;
        private Dictionary<string, string> _ExtendedProperties;

        public Guid? Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }
        /// <summary>
        /// Each string getter returns null for null and otherwise a trimmed copy, e.g. " SUM "
        /// reads as "SUM"; the field itself keeps the raw text.
        /// </summary>
        public string Name
        {
            get { return this._Name == null ? null : this._Name.Trim(); }
            set { this._Name = value; }
        }
        public string Expression
        {
            get { return this._Expression == null ? null : this._Expression.Trim(); }
            set { this._Expression = value; }
        }
        public string DataType
        {
            get { return this._DataType == null ? null : this._DataType.Trim(); }
            set { this._DataType = value; }
        }
        public string FormatDataType
        {
            get { return this._FormatDataType == null ? null : this._FormatDataType.Trim(); }
            set { this._FormatDataType = value; }
        }
        public string Syntax
        {
            get { return this._Syntax == null ? null : this._Syntax.Trim(); }
            set { this._Syntax = value; }
        }
        public string ExpressionSyntax
        {
            get { return this._ExpressionSyntax == null ? null : this._ExpressionSyntax.Trim(); }
            set { this._ExpressionSyntax = value; }
        }
        public bool IsOperator
        {
            get { return this._IsOperator; }
            set { this._IsOperator = value; }
        }
        public bool UserDefined
        {
            get { return this._UserDefined; }
            set { this._UserDefined = value; }
        }
        public Dictionary<string, string> ExtendedProperties
        {
            get { return this._ExtendedProperties; }
            set { this._ExtendedProperties = value; }
        }

        /// <summary>A function is listed unless switched off; nothing in the code switches one off yet.</summary>
        public bool IsActive { get; set; } = true;

        /// <summary>A user-defined function is itself a query source, so access to it is access to that source.</summary>
        public List<Guid> AccessibleQuerySourceIds => Id.HasValue ? new List<Guid> { Id.Value } : new List<Guid>();
    }
}
