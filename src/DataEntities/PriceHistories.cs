using FenviTec.Publisher.Data.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace FenviTec.Publisher.Data.DataEntities 
{
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class PriceHistories : IDataEntities<PriceHistoriesPriceHistory>
	{
		
		private PriceHistoriesPriceHistory[] itemsField;
		
		/// <remarks/>
		[XmlElementAttribute("PriceHistory", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PriceHistoriesPriceHistory[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}
	}

    /// <remarks/>
    public partial class PriceHistoriesPriceCode : PriceHistories, IDataEntities<PriceHistoriesPriceHistoryPriceCode>
    {

	    new public PriceHistoriesPriceHistoryPriceCode[] Items { get; set; }

    } // public partial class PriceHistoriesPriceCode : PriceHistories, IDataEntities<PriceHistoriesPriceHistoryPriceCode>

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class PriceHistoriesPriceHistory : IDataEntity
	{
		private int priceIDField;
		
		private bool priceIDFieldSpecified;

		private int productIDField;

		private bool productIDFieldSpecified;

		private int ordinalField;

		private bool ordinalFieldSpecified;

		private string nameField;

		private string merchantCodeField;

		private System.DateTime startDateTimeField;

		private bool startDateTimeFieldSpecified;

		private System.DateTime endDateTimeField;

		private bool endDateTimeFieldSpecified;

		private string timeZoneField;

		private decimal buyPriceField;

		private bool buyPriceFieldSpecified;

		private decimal sellPriceField;

		private bool sellPriceFieldSpecified;

		private string currencyCodeField;

		private string cultureField;

		private System.DateTime lastUpdatedDateTimeField;

		private bool lastUpdatedDateTimeFieldSpecified;

		private bool trackStockField;

		private bool trackStockFieldSpecified;

		private decimal stockTotalField;

		private bool stockTotalFieldSpecified;

		private string unitField;

		private bool activeField;

		private bool activeFieldSpecified;

		private int idField;

		private bool idFieldSpecified;

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int PriceID
		{
			get
			{
				return this.priceIDField;
			}
			set
			{
				this.priceIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool PriceIDSpecified
		{
			get
			{
				return this.priceIDFieldSpecified;
			}
			set
			{
				this.priceIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int ProductID
		{
			get
			{
				return this.productIDField;
			}
			set
			{
				this.productIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ProductIDSpecified
		{
			get
			{
				return this.productIDFieldSpecified;
			}
			set
			{
				this.productIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime StartDateTime
		{
			get
			{
				return this.startDateTimeField;
			}
			set
			{
				this.startDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool StartDateTimeSpecified
		{
			get
			{
				return this.startDateTimeFieldSpecified;
			}
			set
			{
				this.startDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime EndDateTime
		{
			get
			{
				return this.endDateTimeField;
			}
			set
			{
				this.endDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool EndDateTimeSpecified
		{
			get
			{
				return this.endDateTimeFieldSpecified;
			}
			set
			{
				this.endDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string TimeZone
		{
			get
			{
				return this.timeZoneField;
			}
			set
			{
				this.timeZoneField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CurrencyCode
		{
			get
			{
				return this.currencyCodeField;
			}
			set
			{
				this.currencyCodeField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Culture
		{
			get
			{
				return this.cultureField;
			}
			set
			{
				this.cultureField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime LastUpdatedDateTime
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlIgnoreAttribute()]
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

    /// <remarks/>
    public partial class PriceHistoriesPriceHistoryPriceCode : PriceHistoriesPriceHistory
    {

	    public string Code { get; set; }

	    public string PriceName { get; set; }

	    public string ProductName { get; set; }

    } // public partial class PriceHistoriesPriceHistoryPriceCode : PriceHistoriesPriceHistory
}
