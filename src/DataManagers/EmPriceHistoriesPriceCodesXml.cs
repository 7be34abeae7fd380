namespace FenviTec.Publisher.Data.DataManagers
{
    using System.Collections.Generic;
    using System.Linq;
    using FenviTec.Publisher.Data.DataEntities;
    using FenviTec.Publisher.Data.XmlEntities;

    /// <summary>
    /// The XML half of the price history selection.
    /// </summary>
    public partial class EmPriceHistoriesPriceCodes
    {
        /// <summary>
        /// Reads the price histories that meet the filter from the XML store, each with the code
        /// and name of its price (when there is one) and the name of its product, ordered by
        /// price ordinal, then history ordinal.
        /// </summary>
        /// <param name="filterExpressions">The filter expressions, or null for all.</param>
        /// <returns>A list of PriceHistoriesPriceHistoryPriceCode</returns>
        private List<PriceHistoriesPriceHistoryPriceCode> SelectPriceHistoriesPriceCodesXml(string filterExpressions)
        {
            var priceHistories = _emPriceHistories.DataManager.SelectChildrenByExpression<PriceHistoriesPriceHistoryPriceCode>(
                new XPathHelper().GetXPathFromFilterExpressions(filterExpressions).Expression, null);

            var emPrices = new EmPrices();
            var emProducts = new EmProducts();
            var ordinals = new Dictionary<PriceHistoriesPriceHistoryPriceCode, int?>();
            foreach (var priceHistory in priceHistories)
            {
                var price = emPrices.SelectChildById(priceHistory.PriceID);
                ordinals[priceHistory] = null;
                if (price != null)
                {
                    priceHistory.Code = price.Code;
                    priceHistory.PriceName = price.Name;
                    ordinals[priceHistory] = price.Ordinal * 100 + priceHistory.Ordinal;
                }

                var product = emProducts.SelectChildById(priceHistory.ProductID);
                if (product != null)
                {
                    priceHistory.ProductName = product.ProductName;
                }
            }

            // Ordered as on the SQL store: price ordinal, then history ordinal, those without a
            // price first.
            return priceHistories.OrderBy(priceHistory => ordinals[priceHistory]).ToList();
        }
    }
}
