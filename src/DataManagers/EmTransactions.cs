namespace FenviTec.Publisher.Data.DataManagers
{
    using FenviTec.Publisher.Data.DataEntities;

    /// <summary>
    /// The transaction (line) entity manager.
    /// </summary>
    public class EmTransactions : EmBase<Transactions, TransactionsTransaction>
    {
    }
}
