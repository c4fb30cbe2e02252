using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.MySQL
{
    /// <summary>
    /// Names the derived table that the paging generator leaves as {INDEX}.
    /// </summary>
    public class MySQLReplacePagingIndexActivity : MySQLQueryNormalizerActivity
    {
        public override int Order { get { return 8; } }

        public override void Execute(QueryNormalizerContext context)
        {
            context.Query = context.Query.Replace("{INDEX}", "TBLPAGING");
        }
    }
}
