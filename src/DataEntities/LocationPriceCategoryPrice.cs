/*
 * Data holder pairing a location with a price category's name, sell price and unit.
 */
using System;

namespace FenviTec.Publisher.Data.DataEntities
{
    public class LocationPriceCategoryPrice : LocationsLocation
    {
        public String LocationName { get; set; }
        public String PriceCategoryName { get; set; }
        public Decimal SellPrice { get; set; }
        public String Unit { get; set; }
    }
}
