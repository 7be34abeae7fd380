namespace FenviTec.Publisher.Data.DataManagers
{
    using System.Collections.Generic;
    using FenviTec.Publisher.Data.DataEntities;
    using FenviTec.Publisher.Data.DataInterfaces;
    using FenviTec.Publisher.Data.XmlEntities;

    /// <summary>
    /// The XML half of the transaction detail selection.
    /// </summary>
    public partial class EmTransactionsDetail
    {
        /// <summary>
        /// Reads the transactions that meet the filter from the XML store, as the SQL join does:
        /// the transaction's fields, then its product's and its header's over them, and the name of
        /// its price. A transaction without a header or a product is left out.
        /// </summary>
        /// <param name="filterExpressions">The filter expressions, or null for all.</param>
        /// <returns>A list of TransactionsDetailsTransactionDetail</returns>
        private List<TransactionsDetailsTransactionDetail> SelectTransactionsDetailsXml(string filterExpressions)
        {
            var transactions = _emTransactions.DataManager.SelectChildrenByExpression<TransactionsDetailsTransactionDetail>(
                new XPathHelper().GetXPathFromFilterExpressions(filterExpressions).Expression, null);

            var emHeaders = new EmTransactionHeaders();
            var emProducts = new EmProducts();
            var emPrices = new EmPrices();
            var details = new List<TransactionsDetailsTransactionDetail>();
            foreach (var detail in transactions)
            {
                var header = emHeaders.SelectChildByFieldValue("InvoiceNo", detail.InvoiceNo);
                var product = emProducts.SelectChildById(detail.ProductID);
                if (header == null || product == null)
                {
                    continue;
                }

                CopyStoredValues(product, detail);
                CopyStoredValues(header, detail);
                var price = emPrices.SelectChildById(detail.PriceID);
                if (price != null && price.Name != null)
                {
                    detail.Name = price.Name;
                }

                details.Add(detail);
            }

            return details;
        }

        /// <summary>
        /// Copies each stored value of the source onto the target property of the same name and
        /// type, leaving the target's ID alone.
        /// </summary>
        /// <param name="source">The record read from the store.</param>
        /// <param name="target">The detail row.</param>
        private static void CopyStoredValues(object source, TransactionsDetailsTransactionDetail target)
        {
            foreach (var property in source.GetType().GetProperties())
            {
                var targetProperty = typeof(TransactionsDetailsTransactionDetail).GetProperty(property.Name);
                var specified = source.GetType().GetProperty(property.Name + DmBase.SpecifiedFieldSuffix);
                var value = property.GetValue(source, null);
                if (property.Name == DmBase.ObjectIdName || property.Name.EndsWith(DmBase.SpecifiedFieldSuffix)
                    || targetProperty == null || targetProperty.PropertyType != property.PropertyType || value == null
                    || (specified != null && !(bool)specified.GetValue(source, null)))
                {
                    continue;
                }

                targetProperty.SetValue(target, value, null);
                var targetSpecified = typeof(TransactionsDetailsTransactionDetail).GetProperty(property.Name + DmBase.SpecifiedFieldSuffix);
                if (targetSpecified != null)
                {
                    targetSpecified.SetValue(target, true, null);
                }
            }
        }
    }
}
