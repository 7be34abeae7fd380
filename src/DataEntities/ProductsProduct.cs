using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using FenviTec.Common.System.Reflection;
using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data.DataEntities
{
	/// <remarks/>
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	public class ProductsProduct : IDataEntity
	{
		private string productCodeField;

		private string productNameField;

		private string productTitleField;

		private string productDescriptionField;

		private decimal buyPriceField;

		private bool buyPriceFieldSpecified;

		private decimal sellPriceField;

		private bool sellPriceFieldSpecified;

		private string priceCurrencyCodeField;

		private string unitField;

		private DateTime lastUpdatedDateTimeField;

		private bool lastUpdatedDateTimeFieldSpecified;

		private int locationIDField;

		private bool locationIDFieldSpecified;

		private int priceCategoryIDField;

		private bool priceCategoryIDFieldSpecified;

		private int productCatIDField;

		private bool productCatIDFieldSpecified;

		private int productSubCatIDField;

		private bool productSubCatIDFieldSpecified;

		private int supplierIDField;

		private bool supplierIDFieldSpecified;

		private string patAutoTestField;

		private int manufacturerIDField;

		private bool manufacturerIDFieldSpecified;

		private string modelNoField;

		private string serialNoField;

		private int groupIDField;

		private bool groupIDFieldSpecified;

		private int countryOfOriginIDField;

		private bool countryOfOriginIDFieldSpecified;

		private decimal caseWeightField;

		private bool caseWeightFieldSpecified;

		private int ordinalField;

		private bool ordinalFieldSpecified;

		private DateTime purchasedDateTimeField;

		private bool purchasedDateTimeFieldSpecified;

		private DateTime disposedDateTimeField;

		private bool disposedDateTimeFieldSpecified;

		private string productNotesField;

		private decimal weightField;

		private bool weightFieldSpecified;

		private string weightUnitField;

		private decimal widthField;

		private bool widthFieldSpecified;

		private decimal heightField;

		private bool heightFieldSpecified;

		private decimal depthField;

		private bool depthFieldSpecified;

		private string dimensionUnitField;

		private bool trackStockField;

		private bool trackStockFieldSpecified;

		private decimal stockTotalField;

		private bool stockTotalFieldSpecified;

		private bool activeField;

		private bool activeFieldSpecified;

		private string merchantCodeField;

		private string gUIDField;

		private DateTime createdDateTimeField;

		private bool createdDateTimeFieldSpecified;

		private DateTime validFromDateTimeField;

		private bool validFromDateTimeFieldSpecified;

		private DateTime validToDateTimeField;

		private bool validToDateTimeFieldSpecified;

		private int idField;

		private bool idFieldSpecified;

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductCode
		{
			get
			{
				return this.productCodeField;
			}
			set
			{
				this.productCodeField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductName
		{
			get
			{
				return this.productNameField;
			}
			set
			{
				this.productNameField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductTitle
		{
			get
			{
				return this.productTitleField;
			}
			set
			{
				this.productTitleField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductDescription
		{
			get
			{
				return this.productDescriptionField;
			}
			set
			{
				this.productDescriptionField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal BuyPrice
		{
			get
			{
				return this.buyPriceField;
			}
			set
			{
				this.buyPriceField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool BuyPriceSpecified
		{
			get
			{
				return this.buyPriceFieldSpecified;
			}
			set
			{
				this.buyPriceFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal SellPrice
		{
			get
			{
				return this.sellPriceField;
			}
			set
			{
				this.sellPriceField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool SellPriceSpecified
		{
			get
			{
				return this.sellPriceFieldSpecified;
			}
			set
			{
				this.sellPriceFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string PriceCurrencyCode
		{
			get
			{
				return this.priceCurrencyCodeField;
			}
			set
			{
				this.priceCurrencyCodeField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Unit
		{
			get
			{
				return this.unitField;
			}
			set
			{
				this.unitField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DateTime LastUpdatedDateTime
		{
			get
			{
				return this.lastUpdatedDateTimeField;
			}
			set
			{
				this.lastUpdatedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool LastUpdatedDateTimeSpecified
		{
			get
			{
				return this.lastUpdatedDateTimeFieldSpecified;
			}
			set
			{
				this.lastUpdatedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int LocationID
		{
			get
			{
				return this.locationIDField;
			}
			set
			{
				this.locationIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool LocationIDSpecified
		{
			get
			{
				return this.locationIDFieldSpecified;
			}
			set
			{
				this.locationIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int PriceCategoryID
		{
			get
			{
				return this.priceCategoryIDField;
			}
			set
			{
				this.priceCategoryIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool PriceCategoryIDSpecified
		{
			get
			{
				return this.priceCategoryIDFieldSpecified;
			}
			set
			{
				this.priceCategoryIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int ProductCatID
		{
			get
			{
				return this.productCatIDField;
			}
			set
			{
				this.productCatIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool ProductCatIDSpecified
		{
			get
			{
				return this.productCatIDFieldSpecified;
			}
			set
			{
				this.productCatIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int ProductSubCatID
		{
			get
			{
				return this.productSubCatIDField;
			}
			set
			{
				this.productSubCatIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool ProductSubCatIDSpecified
		{
			get
			{
				return this.productSubCatIDFieldSpecified;
			}
			set
			{
				this.productSubCatIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int SupplierID
		{
			get
			{
				return this.supplierIDField;
			}
			set
			{
				this.supplierIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool SupplierIDSpecified
		{
			get
			{
				return this.supplierIDFieldSpecified;
			}
			set
			{
				this.supplierIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string PatAutoTest
		{
			get
			{
				return this.patAutoTestField;
			}
			set
			{
				this.patAutoTestField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int ManufacturerID
		{
			get
			{
				return this.manufacturerIDField;
			}
			set
			{
				this.manufacturerIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool ManufacturerIDSpecified
		{
			get
			{
				return this.manufacturerIDFieldSpecified;
			}
			set
			{
				this.manufacturerIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ModelNo
		{
			get
			{
				return this.modelNoField;
			}
			set
			{
				this.modelNoField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SerialNo
		{
			get
			{
				return this.serialNoField;
			}
			set
			{
				this.serialNoField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int GroupID
		{
			get
			{
				return this.groupIDField;
			}
			set
			{
				this.groupIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool GroupIDSpecified
		{
			get
			{
				return this.groupIDFieldSpecified;
			}
			set
			{
				this.groupIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int CountryOfOriginID
		{
			get
			{
				return this.countryOfOriginIDField;
			}
			set
			{
				this.countryOfOriginIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool CountryOfOriginIDSpecified
		{
			get
			{
				return this.countryOfOriginIDFieldSpecified;
			}
			set
			{
				this.countryOfOriginIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal CaseWeight
		{
			get
			{
				return this.caseWeightField;
			}
			set
			{
				this.caseWeightField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool CaseWeightSpecified
		{
			get
			{
				return this.caseWeightFieldSpecified;
			}
			set
			{
				this.caseWeightFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int Ordinal
		{
			get
			{
				return this.ordinalField;
			}
			set
			{
				this.ordinalField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool OrdinalSpecified
		{
			get
			{
				return this.ordinalFieldSpecified;
			}
			set
			{
				this.ordinalFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DateTime PurchasedDateTime
		{
			get
			{
				return this.purchasedDateTimeField;
			}
			set
			{
				this.purchasedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool PurchasedDateTimeSpecified
		{
			get
			{
				return this.purchasedDateTimeFieldSpecified;
			}
			set
			{
				this.purchasedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DateTime DisposedDateTime
		{
			get
			{
				return this.disposedDateTimeField;
			}
			set
			{
				this.disposedDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool DisposedDateTimeSpecified
		{
			get
			{
				return this.disposedDateTimeFieldSpecified;
			}
			set
			{
				this.disposedDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductNotes
		{
			get
			{
				return this.productNotesField;
			}
			set
			{
				this.productNotesField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Weight
		{
			get
			{
				return this.weightField;
			}
			set
			{
				this.weightField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool WeightSpecified
		{
			get
			{
				return this.weightFieldSpecified;
			}
			set
			{
				this.weightFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string WeightUnit
		{
			get
			{
				return this.weightUnitField;
			}
			set
			{
				this.weightUnitField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Width
		{
			get
			{
				return this.widthField;
			}
			set
			{
				this.widthField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool WidthSpecified
		{
			get
			{
				return this.widthFieldSpecified;
			}
			set
			{
				this.widthFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Height
		{
			get
			{
				return this.heightField;
			}
			set
			{
				this.heightField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool HeightSpecified
		{
			get
			{
				return this.heightFieldSpecified;
			}
			set
			{
				this.heightFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Depth
		{
			get
			{
				return this.depthField;
			}
			set
			{
				this.depthField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool DepthSpecified
		{
			get
			{
				return this.depthFieldSpecified;
			}
			set
			{
				this.depthFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DimensionUnit
		{
			get
			{
				return this.dimensionUnitField;
			}
			set
			{
				this.dimensionUnitField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool TrackStock
		{
			get
			{
				return this.trackStockField;
			}
			set
			{
				this.trackStockField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool TrackStockSpecified
		{
			get
			{
				return this.trackStockFieldSpecified;
			}
			set
			{
				this.trackStockFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal StockTotal
		{
			get
			{
				return this.stockTotalField;
			}
			set
			{
				this.stockTotalField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool StockTotalSpecified
		{
			get
			{
				return this.stockTotalFieldSpecified;
			}
			set
			{
				this.stockTotalFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool Active
		{
			get
			{
				return this.activeField;
			}
			set
			{
				this.activeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool ActiveSpecified
		{
			get
			{
				return this.activeFieldSpecified;
			}
			set
			{
				this.activeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string MerchantCode
		{
			get
			{
				return this.merchantCodeField;
			}
			set
			{
				this.merchantCodeField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string GUID
		{
			get
			{
				return this.gUIDField;
			}
			set
			{
				this.gUIDField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DateTime CreatedDateTime
		{
			get
			{
				return this.createdDateTimeField;
			}
			set
			{
				this.createdDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool CreatedDateTimeSpecified
		{
			get
			{
				return this.createdDateTimeFieldSpecified;
			}
			set
			{
				this.createdDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DateTime ValidFromDateTime
		{
			get
			{
				return this.validFromDateTimeField;
			}
			set
			{
				this.validFromDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool ValidFromDateTimeSpecified
		{
			get
			{
				return this.validFromDateTimeFieldSpecified;
			}
			set
			{
				this.validFromDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DateTime ValidToDateTime
		{
			get
			{
				return this.validToDateTimeField;
			}
			set
			{
				this.validToDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool ValidToDateTimeSpecified
		{
			get
			{
				return this.validToDateTimeFieldSpecified;
			}
			set
			{
				this.validToDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlAttributeAttribute()]
		public int ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public bool IDSpecified
		{
			get
			{
				return this.idFieldSpecified;
			}
			set
			{
				this.idFieldSpecified = value;
			}
		}
	}
}
