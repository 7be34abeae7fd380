using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// Sample records, written through the managers.
    /// </summary>
    public static class Sample
    {
        /// <summary>
        /// Products 1 (Widget) and 2 (Gadget), prices 1 (STD) and 2 (OFR), and three price
        /// histories: two for the widget, one for the gadget.
        /// </summary>
        public static void AddPricedProducts()
        {
            var products = new EmProducts();
            products.Insert(new ProductsProduct { ProductCode = "WIDGET", ProductName = "Widget", SellPrice = 2.50M });
            products.Insert(new ProductsProduct { ProductCode = "GADGET", ProductName = "Gadget", SellPrice = 9.99M });

            var prices = new EmPrices();
            prices.Insert(new PricesPrice { Code = "STD", Name = "Standard", Ordinal = 1 });
            prices.Insert(new PricesPrice { Code = "OFR", Name = "Offer", Ordinal = 2 });

            var histories = new EmPriceHistories();
            histories.Insert(new PriceHistoriesPriceHistory { ProductID = 1, PriceID = 1, Ordinal = 1, SellPrice = 2.50M });
            histories.Insert(new PriceHistoriesPriceHistory { ProductID = 1, PriceID = 2, Ordinal = 2, SellPrice = 2.00M });
            histories.Insert(new PriceHistoriesPriceHistory { ProductID = 2, PriceID = 1, Ordinal = 1, SellPrice = 9.99M });
        }

        /// <summary>
        /// Invoice 1 for Smith with two lines: one widget, three gadgets.
        /// </summary>
        public static void AddSale()
        {
            new EmTransactionHeaders().Insert(new TransactionHeadersTransactionHeader { Surname = "Smith", Name = "Jo", TotalAmount = 32.47M });

            var transactions = new EmTransactions();
            transactions.Insert(new TransactionsTransaction { InvoiceNo = 1, ProductID = 1, PriceID = 2, Units = 1, Amount = 2.50M });
            transactions.Insert(new TransactionsTransaction { InvoiceNo = 1, ProductID = 2, PriceID = 1, Units = 3, Amount = 29.97M });
        }
    }
}
