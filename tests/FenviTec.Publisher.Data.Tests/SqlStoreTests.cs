/*
 * Checks the parts of the SQL store that the XML stores lack: joins with the product category
 * tables, running a stored procedure, how parameters are typed, reading nullable columns, and how
 * a missing database or an unreachable server is reported. Each body runs through Stores.Run under
 * one of the Sql config variants, on a fresh database built from the schema, with Sample supplying
 * the rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataInterfaces;
using FenviTec.Publisher.Data.DataManagers;
using FenviTec.Publisher.Data.Interfaces;
using Xunit;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// What only the SQL store does: joins with the category tables, and its errors.
    /// </summary>
    public class SqlStoreTests
    {
        [Fact]
        public void TransactionDetailsCarryTheirCategoryNames()
        {
            Stores.Run("Sql", () =>
            {
                Sample.AddPricedProducts();
                Sample.AddSale();
                // The category rows are written straight with SQL, using the same connection name
                // and database name that the manager reads from config.
                var settings = ConfigurationManager.ConnectionStrings[ConfigurationManager.AppSettings["ConnectionName"]];
                using (var connection = new SqlConnection(settings.ConnectionString))
                {
                    connection.Open();
                    connection.ChangeDatabase(ConfigurationManager.AppSettings["DataStoreName"]);
                    new SqlCommand(
                        "INSERT INTO tblProductCat (ProductCatID, ProductCatName, Ordinal) VALUES (7, N'Hardware', 1);" +
                        "INSERT INTO tblProductSubCat (ProductSubCatID, ProductSubCatName, Ordinal) VALUES (8, N'Small parts', 1);" +
                        "UPDATE tblProduct SET ProductCatID = 7, ProductSubCatID = 8 WHERE ProductID = 2;",
                        connection).ExecuteNonQuery();
                }

                var details = new EmTransactionsDetail();
                // AddSale inserts the widget line first and the gadget line second, so transaction
                // 2 is the gadget (product 2), which gets categories 7 and 8 here.
                var gadgetLine = details.SelectChildById(2);
                Assert.Equal("Hardware", gadgetLine.ProductCatName);
                Assert.Equal("Small parts", gadgetLine.ProductSubCatName);
                // The widget has no category, yet its line is still returned, with a null category
                // name.
                Assert.Null(details.SelectChildById(1).ProductCatName);
            });
        }

        [Fact]
        public void AStoredProcedureRunsThroughExecuteNonQueryCmd()
        {
            Stores.Run("Sql", () =>
            {
                var dataManager = (DmDbSql<Products, ProductsProduct>)new EmProducts().DataManager;
                var parameters = new List<SqlParameter> { new SqlParameter("@TableName", "tblProduct"), new SqlParameter("@FieldName", "ProductID") };

                // The call counts as a success when it returns -1 and leaves Message null.
                Assert.Equal(-1, dataManager.ExecuteNonQueryCmd("uspGetNewIdentity", parameters, CommandType.StoredProcedure));
                Assert.Null(dataManager.Message);
            });
        }

        [Fact]
        public void AValueWithoutADbTypeIsSentAsVariantAndANullablePropertyIsRead()
        {
            Stores.Run("Sql", () =>
            {
                Sample.AddPricedProducts();
                var dataManager = (DmDbSql<Products, ProductsProduct>)new EmProducts().DataManager;

                // An Argument given a byte array and no DbType becomes a parameter of type
                // SqlDbType.Variant.
                var parameter = dataManager.GetSqlParams(new List<Argument> { new Argument { ParamName = "@Code", Value = new byte[] { 1 } } }).Single();
                Assert.Equal(SqlDbType.Variant, parameter.SqlDbType);

                // PricedRow receives ProductID in ID and SellPrice in a nullable decimal. Product
                // 2 is the gadget at 9.99.
                var row = dataManager.SelectChildrenByExpression<PricedRow>("SELECT ProductID, SellPrice FROM tblProduct WHERE ProductID = @ProductID", new List<Argument> { new Argument { ParamName = "@ProductID", Value = 2 } }).Single();
                Assert.Equal(2, row.ID);
                Assert.Equal(9.99M, row.SellPrice);
            });
        }

        [Fact]
        public void AMissingDatabaseIsReportedByTheDataManager()
        {
            Stores.Run("SqlWrongDatabase", () =>
            {
                var products = new EmProducts();

                // With a database that does not exist, a select returns null and the error is
                // recorded in DataManager.Message instead of being thrown.
                Assert.Null(products.SelectChildById(1));
                Assert.Contains("Data store 'Nope' does not appear to exist", products.DataManager.Message);
            });
        }

        [Fact]
        public void AServerThatCannotBeReachedStopsTheManagerAtOnce()
        {
            Stores.Run("SqlNoServer", () =>
            {
                var started = DateTime.UtcNow;
                // With no server, the EmProducts constructor itself throws. The error text is on
                // the base exception, and the time check shows that it fails well within 30
                // seconds.
                var error = Assert.ThrowsAny<Exception>(() => new EmProducts());

                Assert.Contains("Data store 'Publisher' does not appear to exist or access deined.", error.GetBaseException().Message);
                Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(30));
            });
        }
    }

    /// <summary>
    /// A row shape for SelectChildrenByExpression. SellPrice is nullable, so a NULL column can
    /// still be read.
    /// </summary>
    public class PricedRow : IDataEntity
    {
        public int ID { get; set; }

        public decimal? SellPrice { get; set; }
    }
}
