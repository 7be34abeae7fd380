namespace FenviTec.Publisher.Data.DataManagers
{
    using FenviTec.Common.System.Reflection;
    using FenviTec.Publisher.Data.DataEntities;
    using FenviTec.Publisher.Data.Interfaces;

    /// <summary>
    /// EmProducts
    /// </summary>
    public class EmProducts : EmBase<Products, ProductsProduct>
    {
        /// <summary>
        /// Inserts entity.
        /// </summary>
        /// <param name="entity">Product Entity</param>
        /// <returns>New ID if true else 0</returns>
        public override int Insert(ProductsProduct entity)
        {
            // The base class returns 0 both when the code is not unique and when the ID already
            // exists, so this message covers both cases.
            var id = base.Insert(entity);
            if (id <= 0)
            {
                Message = "Product code already in use";
            }

            return id;
        }

        /// <summary>
        /// Select the Entity by Product Code
        /// </summary>
        /// <param name="productCode">The Product Code</param>
        /// <returns>ProductsProduct</returns>
        public ProductsProduct SelectProductByProductCode(string productCode)
        {
            // The code is put into the filter without quoting. For example, "AB12" gives
            // "ProductCode=AB12"; a code containing " and " or an operator would be split
            // differently.
            return SelectChildByFilterExpressions(string.Format("{0}={1}", ReflectionUtility.GetPropertyName((ProductsProduct i) => i.ProductCode), productCode));
        }

        /// <summary>
        /// Select the Entity by Product Code to determine if entity already exists.
        /// </summary>
        /// <param name="productCode">The Product Code</param>
        /// <param name="locationId">Location Id</param>
        /// <returns>ProductsProduct</returns>
        public ProductsProduct SelectProductByProductCodeAndLocationId(string productCode, int locationId)
        {
            // The two conditions are joined with "and", which ParseFilterExpressions splits on.
            return SelectChildByFilterExpressions(string.Format("{0}={1} and {2}={3}", ReflectionUtility.GetPropertyName((ProductsProduct i) => i.ProductCode), productCode, ReflectionUtility.GetPropertyName((ProductsProduct i) => i.LocationID), locationId));
        }

        /// <summary>
        /// Tests if a Product Code is already in use.
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="productCode">Product Code</param>
        /// <returns>true or false</returns>
        public bool ProductCodeInUse(int id, string productCode)
        {
            return ChildExistsByFieldValue(id, ReflectionUtility.GetPropertyName((ProductsProduct i) => i.ProductCode), productCode);
        }

        /// <summary>
        /// Updates any default settings for an entity.
        /// </summary>
        public override void UpdateDefaults()
        {
            // This runs after CreateNewEntity, so Child.ID is already set. An empty code for ID 42
            // becomes "NewProduct42".
            if (string.IsNullOrEmpty(Child.ProductCode))
            {
                Child.ProductCode = "NewProduct" + Child.ID;
            }
        }
    }
}
