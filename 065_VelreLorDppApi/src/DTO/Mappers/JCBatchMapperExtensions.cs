/*
 * Turns an accounting-core batch entity into the API's batch response DTO. It copies values one to
 * one, renaming some along the way, such as Creditamount to CreditAmount and Transactions to
 * TransactionCount.
 */
namespace VelreLor.DppApi.DTO.Mappers
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.DppApi.DTO.Transactions;

    public static class JCBatchMapperExtensions
    {
        public static JCBatchGetResponseDTO ToBatchDTO(this JCBatch b)
        {
            // A null batch gives a null DTO rather than an exception, so callers must handle a
            // null result.
            if (b == null)
            {
                return null;
            }

            // Date is the only value that gets converted. A null Date stays null; otherwise
            // ToShortDateString formats it using the current culture, so the text depends on the
            // server's locale.
            var mapped = new JCBatchGetResponseDTO()
            {
                Amount = b.Amount,
                AmountPosted = b.AmountPosted,
                ApplicationOfOrigin = b.ApplicationofOrigin,
                BatchDescription = b.BatchDescription,
                Batch = b.Batch,
                CreditAmount = b.Creditamount,
                CreditAmountPosted = b.CreditPosted,
                Date = b.Date?.ToShortDateString(),
                DebitAmount = b.Debitamount,
                DebitAmountPosted = b.DebitPosted,
                Source = b.Source,
                SourceDescription = b.SourceDescription,
                TransactionCount = b.Transactions,
                TransactionPostedCount = b.TransactionsPosted,
            };
            return mapped;
        }
    }
}
