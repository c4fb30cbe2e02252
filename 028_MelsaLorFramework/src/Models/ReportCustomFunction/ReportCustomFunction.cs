/*
 * Describes one user-defined report function: its name, description, return type, syntax text,
 * parameter list and per-data-source mappings. The string setters store the raw value and the
 * getters trim on read, so whitespace is dropped only when a value is read back.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportCustomFunction
{
    public class ReportCustomFunction
    {
        private string _name;
        private string _description;
        private string _returnType;
        private string _syntax;
        private List<ReportCustomFunctionParameter> _parameters;
        private List<ReportCustomFunctionMapping> _mappings;

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once; a setter
        /// can still put null back.
        /// </summary>
        public ReportCustomFunction()
        {
            Parameters = new List<ReportCustomFunctionParameter>();
            Mappings = new List<ReportCustomFunctionMapping>();
        }

        public string Name
        {
            // Trims on read; a null name stays null rather than becoming empty.
            get => _name?.Trim();
            set => _name = value;
        }

        public string Description
        {
            get => _description?.Trim();
            set => _description = value;
        }

        public string ReturnType
        {
            get => _returnType?.Trim();
            set => _returnType = value;
        }

        public string Syntax
        {
            get => _syntax?.Trim();
            set => _syntax = value;
        }

        public List<ReportCustomFunctionParameter> Parameters
        {
            get => _parameters;
            set => _parameters = value;
        }

        public List<ReportCustomFunctionMapping> Mappings
        {
            get => _mappings;
            set => _mappings = value;
        }
    }
}
