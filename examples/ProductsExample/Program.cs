using System;
using System.IO;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataManagers;

/// <summary>
/// Uses the library as a page would: the store is the one the DataManager app setting names.
/// With an argument, runs with that config file (e.g. Sql.config) instead of App.config.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args[0])
            };
            AppDomain.CreateDomain("example", null, setup).ExecuteAssembly(typeof(Program).Assembly.Location);
            return;
        }

        var products = new EmProducts();

        // Start from an empty product list, so that each run prints the same.
        products.DeleteChildrenByFilterExpressions("ID > 0");

        var widgetId = products.Insert(new ProductsProduct { ProductCode = "WIDGET", ProductName = "Widget", SellPrice = 2.50M });
        var gadgetId = products.Insert(new ProductsProduct { ProductCode = "GADGET", ProductName = "Gadget", SellPrice = 9.99M });
        Console.WriteLine("Inserted products {0} and {1}", widgetId, gadgetId);

        var found = products.SelectProductByProductCode("GADGET");
        Console.WriteLine("Found by code GADGET: {0} {1} {2}", found.ID, found.ProductName, found.SellPrice);

        Console.WriteLine("Sorted by name:");
        foreach (var product in products.Select("ProductName", SortOrder.Ascending, null))
        {
            Console.WriteLine("  {0} {1} {2} {3}", product.ID, product.ProductCode, product.ProductName, product.SellPrice);
        }

        products.Update(new ProductsProduct { ID = widgetId, SellPrice = 3.00M });
        var updated = products.SelectChildById(widgetId);
        Console.WriteLine("Updated: {0} {1} {2}", updated.ID, updated.ProductName, updated.SellPrice);

        Console.WriteLine("Deleted {0} product(s); {1} left", products.DeleteChild(gadgetId), products.SelectAllChildren().Items.Length);

        // People are registered by a page: inside a request of the hosted site (Web.config).
        Console.Write(RegistrationSite.RequestRegistration());
    }
}
