/*
 * Tests the shared select, filter, sort, update, delete and numbering jobs of the entity managers
 * against each store named in the InlineData, so xUnit runs every theory once per store. Each test
 * hands its body to Stores.Run with the store name. Most tests start from the three products that
 * AddProducts inserts, and their expected IDs (1, 2, 3) and field values follow from that order.
 * The price-history test builds its own rows and uses GetNewMaxValue instead.
 */
using System;
using System.Linq;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;
using Xunit;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// The generic jobs of EmBase, run on each store through the managers a page would create.
    /// </summary>
    public class EntityManagerTests
    {
        /// <summary>
        /// Inserts WIDGET, GADGET and GIZMO in that order, so the tests below expect them to get
        /// IDs 1, 2 and 3. GADGET and WIDGET are at location 1 and GIZMO at location 2. Prices are
        /// 2.50, 9.99 and 5.00, and the update times fall on 8, 9 and 10 November. The same manager
        /// is returned so the caller can keep working on it.
        /// </summary>
        private static EmProducts AddProducts()
        {
            var products = new EmProducts();
            products.Insert(new ProductsProduct { ProductCode = "WIDGET", ProductName = "Widget", SellPrice = 2.50M, LocationID = 1, LastUpdatedDateTime = new DateTime(2012, 11, 8, 10, 0, 0) });
            products.Insert(new ProductsProduct { ProductCode = "GADGET", ProductName = "Gadget", SellPrice = 9.99M, LocationID = 1, LastUpdatedDateTime = new DateTime(2012, 11, 9, 13, 30, 0) });
            products.Insert(new ProductsProduct { ProductCode = "GIZMO", ProductName = "Gizmo", SellPrice = 5.00M, LocationID = 2, LastUpdatedDateTime = new DateTime(2012, 11, 10, 9, 0, 0) });
            return products;
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void InsertGivesTheNextIdAndSelectByIdReadsItBack(string store)
        {
            Stores.Run(store, () =>
            {
                var products = AddProducts();
                // No ProductCode is given here, so the manager is expected to make one up from the
                // new ID, NewProduct4 after three rows.
                var id = products.Insert(new ProductsProduct { ProductName = "Unnamed", BuyPrice = 1.25M });

                Assert.Equal(4, id);
                var stored = products.SelectChildById(id);
                Assert.Equal("NewProduct4", stored.ProductCode);
                Assert.Equal("Unnamed", stored.ProductName);
                Assert.Equal(1.25M, stored.BuyPrice);
                // An unknown ID gives null, and DataManager.Message stays null even after that
                // miss.
                Assert.Null(products.SelectChildById(99));
                Assert.Null(products.DataManager.Message);
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void SelectChildByKeyFindsByTheKeyFieldAndReportsAMiss(string store)
        {
            Stores.Run(store, () =>
            {
                AddProducts();
                // A second manager over the same store sees AddProducts' rows. Setting
                // KeyFieldName makes SelectChildByKey search ProductCode.
                var products = new EmProducts { KeyFieldName = "ProductCode" };

                Assert.Equal("Gadget", products.SelectChildByKey("GADGET").ProductName);
                Assert.Null(products.Message);
                Assert.Null(products.SelectChildByKey("NOTHING"));
                // Unlike a miss by ID, a miss by key sets Message, which holds the key that was
                // looked for.
                Assert.Equal("Child not found by key NOTHING", products.Message);
                Assert.Equal(3, products.SelectChildByFieldValue("ProductCode", "GIZMO").ID);
                Assert.Null(products.SelectChildByFieldValue("ProductCode", "NOTHING"));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void FilterExpressionsCombineConditionsWithEachOperator(string store)
        {
            Stores.Run(store, () =>
            {
                var products = AddProducts();
                // Joins the matching codes after sorting them, so the assertions do not depend on
                // the order the store returns.
                Func<string, string> codes = filter => string.Join(",", products.SelectChildrenByFilterExpressions(filter).Items.Select(p => p.ProductCode).OrderBy(c => c));

                Assert.Equal("GADGET,WIDGET", codes("LocationID=1"));
                Assert.Equal("GIZMO", codes("LocationID<>1"));
                // WIDGET's 2.50 is not greater than 2.5, so only GADGET (9.99) stays. Numbers
                // compare as numbers, not text.
                Assert.Equal("GADGET", codes("LocationID=1 and SellPrice>2.5"));
                // The spaces around the operator are allowed. GIZMO at exactly 5.00 passes >= and
                // also passes <= on the next line.
                Assert.Equal("GADGET,GIZMO", codes("SellPrice >= 5"));
                Assert.Equal("GIZMO,WIDGET", codes("SellPrice <= 5"));
                Assert.Equal("WIDGET", codes("SellPrice < 5 and LocationID = 1"));
                Assert.Equal("GIZMO", codes("ProductCode=GIZMO"));
                // A date with a time is accepted. GADGET, stamped at exactly 13:30, counts as >=.
                Assert.Equal("GADGET,GIZMO", codes("LastUpdatedDateTime >= 2012-11-09 13:30:00"));
                // A date without a time is read as midnight, so only WIDGET (8 November) falls
                // before it.
                Assert.Equal("WIDGET", codes("LastUpdatedDateTime < 2012-11-09"));
                Assert.Equal("Widget", products.SelectChildByFilterExpressions("ID=1").ProductName);
                Assert.Null(products.SelectChildByFilterExpressions("ProductCode=NOTHING"));
                products.Insert(new ProductsProduct { ProductCode = "BRANDY", ProductName = "Brandy", LocationID = 1 });
                // Filtering on ProductName=Brandy finds the new row. This checks that a text value
                // works together with a numeric condition.
                Assert.Equal("BRANDY", codes("ProductName=Brandy and LocationID=1"));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void SelectSortsTheFilteredChildrenBothWays(string store)
        {
            Stores.Run(store, () =>
            {
                // An empty manager gives null rather than an empty list, and so does a filter that
                // matches nothing (next check).
                Assert.Null(new EmProducts().Select(null, null, null));
                var products = AddProducts();

                Assert.Null(products.Select(null, null, "ProductCode=NOTHING"));
                Assert.Equal(new[] { "GADGET", "GIZMO", "WIDGET" }, products.Select("ProductCode", SortOrder.Ascending, null).Select(p => p.ProductCode));
                // Filtering keeps GADGET and WIDGET at location 1, and the descending SellPrice
                // sort puts 9.99 before 2.50.
                Assert.Equal(new[] { "GADGET", "WIDGET" }, products.Select("SellPrice", SortOrder.Descending, "LocationID=1").Select(p => p.ProductCode));
                // With no sort field but a descending order, rows come back by ID from 3 down to
                // 1.
                Assert.Equal(new[] { 3, 2, 1 }, products.Select(null, SortOrder.Descending, null).Select(p => p.ID));
                // SelectAllChildren keeps insertion order, so the second item is ID 2.
                Assert.Equal(2, products.SelectAllChildren().Items[1].ID);
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void UpdateMergesOntoTheStoredRecord(string store)
        {
            Stores.Run(store, () =>
            {
                var products = AddProducts();

                // Only SellPrice and ProductNotes are set. The next checks show that ProductCode
                // keeps its stored value, so Update merges rather than replaces.
                Assert.Equal(1, products.Update(new ProductsProduct { ID = 1, SellPrice = 3.00M, ProductNotes = "new price" }));
                var updated = products.SelectChildById(1);
                Assert.Equal(3.00M, updated.SellPrice);
                Assert.Equal("new price", updated.ProductNotes);
                Assert.Equal("WIDGET", updated.ProductCode);
                // Both ID 0 and an ID that is not stored give 0, the count of rows changed.
                Assert.Equal(0, products.Update(new ProductsProduct { ID = 0, ProductName = "None" }));
                Assert.Equal(0, products.Update(new ProductsProduct { ID = 999, ProductName = "None" }));

                // The two zero arguments are passed as they are. With an existing ID the call
                // updates and returns that ID. With no ID (next call) it inserts and returns the
                // new ID, 4.
                Assert.Equal(2, products.UpdateOrInsertChild(new ProductsProduct { ID = 2, ProductName = "Gadget 2" }, 0, 0));
                Assert.Equal("Gadget 2", products.SelectChildById(2).ProductName);
                Assert.Equal(4, products.UpdateOrInsertChild(new ProductsProduct { ProductCode = "DOOHICKEY" }, 0, 0));
                Assert.Equal("DOOHICKEY", products.SelectChildById(4).ProductCode);
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void DeleteRemovesByIdAndByFilter(string store)
        {
            Stores.Run(store, () =>
            {
                var products = AddProducts();

                Assert.Equal(1, products.DeleteChild(3));
                // Deleting the same ID again changes nothing and returns 0.
                Assert.Equal(0, products.DeleteChild(3));
                // Only GADGET is at location 1 and priced over 5. GIZMO is already gone, so WIDGET
                // (ID 1) is the only row left.
                Assert.Equal(1, products.DeleteChildrenByFilterExpressions("LocationID=1 and SellPrice>5"));
                Assert.Equal(new[] { 1 }, products.SelectAllChildren().Items.Select(p => p.ID));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void ExistenceChecksLeaveTheRecordItselfOut(string store)
        {
            Stores.Run(store, () =>
            {
                var products = AddProducts();

                Assert.True(products.ChildExistsById(2));
                Assert.False(products.ChildExistsById(9));
                // The first argument is the ID of the record being checked. A code used only by
                // that same record does not count as in use, so ID 2 with GADGET gives false.
                Assert.True(products.ProductCodeInUse(0, "GADGET"));
                Assert.True(products.ProductCodeInUse(1, "GADGET"));
                Assert.False(products.ProductCodeInUse(2, "GADGET"));
                Assert.False(products.ProductCodeInUse(0, "NOTHING"));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        [InlineData("Sql")]
        public void GetNewMaxValueCountsWithinOneParentKey(string store)
        {
            Stores.Run(store, () =>
            {
                var histories = new EmPriceHistories();
                histories.Insert(new PriceHistoriesPriceHistory { ProductID = 1, Ordinal = 1 });
                histories.Insert(new PriceHistoriesPriceHistory { ProductID = 1, Ordinal = 2 });
                histories.Insert(new PriceHistoriesPriceHistory { ProductID = 2, Ordinal = 7 });

                // ProductID 1 holds ordinals 1 and 2, so the next is 3. ProductID 2 holds 7, so 8.
                // ProductID 3 has no rows, so counting starts at 1.
                Assert.Equal(3, histories.GetNewMaxValue("Ordinal", "ProductID", 1));
                Assert.Equal(8, histories.GetNewMaxValue("Ordinal", "ProductID", 2));
                Assert.Equal(1, histories.GetNewMaxValue("Ordinal", "ProductID", 3));
                // GetNewRecordId counts across all rows, whatever the parent, so after three rows
                // it gives 4.
                Assert.Equal(4, histories.GetNewRecordId());
            });
        }
    }
}
