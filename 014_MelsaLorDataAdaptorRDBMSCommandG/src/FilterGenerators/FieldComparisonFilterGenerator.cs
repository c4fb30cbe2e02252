/*
 * Builds comparisons between fieldName and alias by filling the LessThanField, GreaterThanField,
 * EqualsField or NotEqualField template, with the field as {0} and the alias as {1}. The value
 * argument only gates the output: when it is null or empty, each method returns an empty string,
 * and its content is never inserted.
 */
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class FieldComparisonFilterGenerator : FilterGeneratorBase
    {
        public FieldComparisonFilterGenerator()
        {
        }

        /// <summary>
        /// For example, value 'x', field F and alias G give LessThanField filled with F and G,
        /// while value '' gives an empty string.
        /// </summary>
        public string IsLessThanField(string value, string fieldName, string alias)
        {
            var sqlStringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(value))
            {
                sqlStringBuilder.AppendFormat(FunctionFormat.LessThanField, fieldName, alias);
            }

            return sqlStringBuilder.ToString();
        }

        public string IsGreaterThanField(string value, string fieldName, string alias)
        {
            var sqlStringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(value))
            {
                sqlStringBuilder.AppendFormat(FunctionFormat.GreaterThanField, fieldName, alias);
            }

            return sqlStringBuilder.ToString();
        }

        public string EqualsField(string value, string fieldName, string alias)
        {
            var sqlStringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(value))
            {
                sqlStringBuilder.AppendFormat(FunctionFormat.EqualsField, fieldName, alias);
            }

            return sqlStringBuilder.ToString();
        }

        public string NotEqualsField(string value, string fieldName, string alias)
        {
            var sqlStringBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(value))
            {
                sqlStringBuilder.AppendFormat(FunctionFormat.NotEqualField, fieldName, alias);
            }

            return sqlStringBuilder.ToString();
        }
    }
}
