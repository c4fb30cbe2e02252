/*
 * Describes one parameter of a custom function by name, type name and description. Each is kept as
 * set, trimmed only when read, and left null when null.
 */
using System;

namespace MelsaLor.Framework.Models.ReportCustomFunction
{
    public class ReportCustomFunctionParameter
    {
        private string _name;
        private string _type;
        private string _description;

        public string Name
        {
            get => _name?.Trim();
            set => _name = value;
        }

        public string Type
        {
            get => _type?.Trim();
            set => _type = value;
        }

        public string Description
        {
            get => _description?.Trim();
            set => _description = value;
        }
    }

}
