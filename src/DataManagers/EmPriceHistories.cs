namespace FenviTec.Publisher.Data.DataManagers
{
    using FenviTec.Publisher.Data.DataEntities;

    /// <summary>
    /// The price history entity manager.
    /// </summary>
    public class EmPriceHistories : EmBase<PriceHistories, PriceHistoriesPriceHistory>
    {
    }
}
