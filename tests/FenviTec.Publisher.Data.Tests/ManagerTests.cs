/*
 * Tests the entity managers whose rules go beyond the generic ones: product lookup by code and
 * location, the automatic price timestamp, invoice numbers and transaction references on headers,
 * role-based page selection, and the joined price-history and transaction-detail views. Each
 * theory runs once per store name, through Stores.Run. The last two tests start from the rows that
 * Sample inserts and check the values the joins bring in.
 */
using System;
using System.Linq;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;
using Xunit;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// The jobs of the entity managers that add rules of their own.
    /// </summary>
    public class ManagerTests
    {
        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void ProductsAreFoundByCodeAndLocationAndADuplicateIdIsRefused(string store)
        {
            Stores.Run(store, () =>
            {
                var products = new EmProducts();
                products.Insert(new ProductsProduct { ProductCode = "TEA", ProductName = "Tea", LocationID = 1 });
                // Both products share the code TEA. Only the location tells them apart.
                products.Insert(new ProductsProduct { ProductCode = "TEA", ProductName = "Tea to go", LocationID = 2 });

                // With two matches, the lookup by code alone is expected to return the first
                // inserted, at location 1.
                Assert.Equal("Tea", products.SelectProductByProductCode("TEA").ProductName);
                Assert.Equal("Tea to go", products.SelectProductByProductCodeAndLocationId("TEA", 2).ProductName);
                Assert.Null(products.SelectProductByProductCodeAndLocationId("TEA", 3));

                // ID 1 is already taken by TEA. The insert returns 0, sets Message and does not
                // store COFFEE.
                Assert.Equal(0, products.Insert(new ProductsProduct { ID = 1, ProductCode = "COFFEE" }));
                Assert.Equal("Product code already in use", products.Message);
                Assert.False(products.ProductCodeInUse(0, "COFFEE"));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void PriceInsertStampsTheTimeOnlyWhenUnset(string store)
        {
            Stores.Run(store, () =>
            {
                var prices = new EmPrices();
                // The one-second margins on both sides let the check pass even when the clock
                // ticks between the insert and the assertion.
                var before = DateTime.Now.AddSeconds(-1);
                var stampedId = prices.Insert(new PricesPrice { Code = "STD", Name = "Standard", Ordinal = 1 });
                var givenId = prices.Insert(new PricesPrice { Code = "OLD", Name = "Old", LastUpdatedDateTime = new DateTime(2012, 11, 9, 8, 30, 0) });

                var stamped = prices.SelectChildById(stampedId).LastUpdatedDateTime;
                Assert.InRange(stamped, before, DateTime.Now.AddSeconds(1));
                Assert.Equal(new DateTime(2012, 11, 9, 8, 30, 0), prices.SelectChildById(givenId).LastUpdatedDateTime);
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void TransactionHeadersTakeTheNextInvoiceNoAndBuildATranRef(string store)
        {
            Stores.Run(store, () =>
            {
                var headers = new EmTransactionHeaders();
                headers.Insert(new TransactionHeadersTransactionHeader { OrgName = "Acme Ltd.", VersionNo = 1 });
                var secondId = headers.Insert(new TransactionHeadersTransactionHeader { Surname = "O'Neil", DelOrgName = "Acme Ltd.", DelTitle = "Mr", DelName = "Al", DelSurname = "Gray" });
                // A TranRef supplied by the caller is kept and not built.
                var ownRefId = headers.Insert(new TransactionHeadersTransactionHeader { Surname = "Brown", TranRef = "OWN-REF" });
                // With neither a surname nor an OrgName, the expected reference is only the
                // digits: 00004 for invoice 4, then 00.
                var namelessId = headers.Insert(new TransactionHeadersTransactionHeader { TotalAmount = 1M });

                var second = headers.SelectChildById(secondId);
                Assert.Equal(2, second.InvoiceNo);
                Assert.Equal("ONEI0000200", second.TranRef);
                Assert.Equal("Acme Ltd. Mr Al Gray", string.Join(" ", second.DelOrgName, second.DelTitle, second.DelName, second.DelSurname));
                Assert.Equal("OWN-REF", headers.SelectChildById(ownRefId).TranRef);
                Assert.Equal("0000400", headers.SelectChildById(namelessId).TranRef);
                // An unsorted select returns the newest header first.
                Assert.Equal(new long[] { 4, 3, 2, 1 }, headers.Select(null, null, null).Select(h => h.InvoiceNo));

                // The result is thrown away, but the expected ACME0000101 matches header 1
                // (OrgName Acme Ltd., VersionNo 1). So GetNewTranRef is expected to work on the
                // record this select loaded, and this call has to come first.
                headers.SelectChildById(1);
                Assert.Equal("ACME0000101", headers.GetNewTranRef());
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        public void PageChildrenAreSelectedByRole(string store)
        {
            Stores.Run(store, () =>
            {
                // Only the Xml and Linq stores are listed for this theory.
                var pages = new EmBase<Pages, PagesPage>();
                pages.Insert(new PagesPage { PageTitle = "Home", roles = "guest|member", rolesEdit = "admin" });
                // Roles are lists split by |. Matching ignores case, so Member here matches the
                // member query.
                pages.Insert(new PagesPage { PageTitle = "Accounts", roles = "Member", rolesEdit = "admin|accounts" });
                pages.Insert(new PagesPage { PageTitle = "Admin", roles = "admin" });

                Func<string, string, string> titles = (function, roles) =>
                {
                    // The first argument is 0. The second names which field to match (roles or
                    // rolesEdit). It returns null when no page matches, which the lambda turns
                    // into an empty string.
                    var parent = pages.SelectChildrenByRoles(0, function, roles);
                    return parent == null ? "" : string.Join(",", parent.Items.Select(p => p.PageTitle));
                };
                Assert.Equal("Home,Accounts", titles("roles", "member"));
                // A page is picked if any one of the queried roles is among its own, so
                // guest|admin picks both Home and Admin.
                Assert.Equal("Home,Admin", titles("roles", "guest|admin"));
                Assert.Equal("Accounts", titles("rolesEdit", "accounts"));
                Assert.Equal("", titles("roles", "nobody"));
                Assert.Equal(1, pages.GetFirstChildId());
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void PriceHistoriesComeWithTheirPriceAndProductNames(string store)
        {
            Stores.Run(store, () =>
            {
                Sample.AddPricedProducts();

                // Widget is expected to be product 1. Its two histories come back by Ordinal,
                // highest first.
                var histories = new EmPriceHistoriesPriceCodes().Select("Ordinal", SortOrder.Descending, "ProductID=1");

                Assert.Equal(new[] { 2, 1 }, histories.Select(h => h.Ordinal));
                Assert.Equal(new[] { "Offer", "Standard" }, histories.Select(h => h.PriceName));
                Assert.Equal(new[] { "OFR", "STD" }, histories.Select(h => h.Code));
                Assert.All(histories, h => Assert.Equal("Widget", h.ProductName));
                // SellPrice follows the same order as the names above: 2.00 for Offer and 2.50 for
                // Standard.
                Assert.Equal(new decimal[] { 2.00M, 2.50M }, histories.Select(h => h.SellPrice));

                // Unsorted, they come by price ordinal, then history ordinal.
                var all = new EmPriceHistoriesPriceCodes().Select(null, null, null);
                // Each string joins the price name to the history ordinal.
                Assert.Equal(new[] { "Standard1", "Standard1", "Offer2" }, all.Select(h => h.PriceName + h.Ordinal));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void TransactionDetailsJoinTheirHeaderProductAndPrice(string store)
        {
            Stores.Run(store, () =>
            {
                Sample.AddPricedProducts();
                Sample.AddSale();

                var details = new EmTransactionsDetail();
                // Detail 2 brings in the product's name and code, the price's Name and the
                // header's Surname through the join.
                var line = details.SelectChildById(2);
                Assert.Equal("Gadget", line.ProductName);
                Assert.Equal("GADGET", line.ProductCode);
                Assert.Equal("Standard", line.Name);
                Assert.Equal("Smith", line.Surname);
                Assert.Equal(3M, line.Units);

                // Both lines pass Units>=1, and the descending Amount sort puts detail 2 before
                // detail 1.
                var lines = details.Select("Amount", SortOrder.Descending, "Units>=1");
                Assert.Equal(new[] { 2, 1 }, lines.Select(l => l.ID));
                Assert.Null(details.SelectChildById(9));
            });
        }
    }
}
