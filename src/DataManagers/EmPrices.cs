namespace FenviTec.Publisher.Data.DataManagers
{
    using System;

    using FenviTec.Publisher.Data.DataEntities;

    /// <summary>
    /// The em prices.
    /// </summary>
    public class EmPrices : EmBase<Prices, PricesPrice>
    {
        #region Data methods.

        /// <summary>
        /// The insert.
        /// </summary>
        /// <param name="price">
        /// The price.
        /// </param>
        /// <returns>
        /// The System.Int32.
        /// </returns>
        public override int Insert(PricesPrice price)
        {
            // A date that was never set (MinValue) is filled in with the local current time before
            // the record is stored.
            if (price.LastUpdatedDateTime <= DateTime.MinValue)
            {
                price.LastUpdatedDateTime = DateTime.Now;
            }

            return base.Insert(price);
        }
        #endregion Data methods.
    }
}
