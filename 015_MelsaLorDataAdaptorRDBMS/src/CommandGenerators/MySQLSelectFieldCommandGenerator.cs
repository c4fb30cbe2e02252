/*
 * Gives the MySQL value of SpecificNamespaceForConvertNullToEmpty by filling the base's
 * ConvertNullToEmptyNamespace format: "MySQL" goes into its first two slots and the assembly name
 * of the runtime type goes into the third.
 */
using System;
using System.ComponentModel.Composition;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.QueryNormalizer.MySQL;


namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class MySQLSelectFieldCommandGenerator : SelectFieldCommandGenerator
    {
        public MySQLSelectFieldCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor) { }

        protected override string SpecificNamespaceForConvertNullToEmpty
        {
            get { return String.Format(ConvertNullToEmptyNamespace, "MySQL", "MySQL", GetType().Assembly.GetName().Name); }
        }
    }
}
