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
	public partial class Transactions : IDataEntities<TransactionsTransaction>
	{
		
		private TransactionsTransaction[] itemsField;
		
		/// <remarks/>
		[XmlElementAttribute("Transaction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public TransactionsTransaction[] Items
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
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public partial class TransactionsTransaction : IDataEntity
	{
		private long invoiceNoField;
		
		private bool invoiceNoFieldSpecified;

		private long custRefNoField;

		private bool custRefNoFieldSpecified;

		private string surnameField;

		private string nameField;

		private string titleField;

		private int personIDField;

		private bool personIDFieldSpecified;

		private System.DateTime startDateTimeField;

		private bool startDateTimeFieldSpecified;

		private System.DateTime endDateTimeField;

		private bool endDateTimeFieldSpecified;

		private System.DateTime transactionStartDateTimeField;

		private bool transactionStartDateTimeFieldSpecified;

		private int productIDField;

		private bool productIDFieldSpecified;

		private string productCodeField;

		private string productNameField;

		private decimal buyPriceField;

		private bool buyPriceFieldSpecified;

		private int priceIDField;

		private bool priceIDFieldSpecified;

		private int priceHistoryIDField;

		private bool priceHistoryIDFieldSpecified;

		private decimal sellPriceField;

		private bool sellPriceFieldSpecified;

		private string unitField;

		private string weightField;

		private string weightUnitField;

		private string widthField;

		private string heightField;

		private string depthField;

		private string dimensionsUnitField;

		private decimal unitsField;

		private bool unitsFieldSpecified;

		private decimal amountField;

		private bool amountFieldSpecified;

		private decimal discountAmountField;

		private bool discountAmountFieldSpecified;

		private decimal discountPercentField;

		private bool discountPercentFieldSpecified;

		private System.DateTime lastUpdatedDateTimeField;

		private bool lastUpdatedDateTimeFieldSpecified;

		private bool paidField;

		private bool paidFieldSpecified;

		private int messageCodeField;

		private bool messageCodeFieldSpecified;

		private string messageField;

		private int locationIDField;

		private bool locationIDFieldSpecified;

		private string locationNameField;

		private int pOSIDField;

		private bool pOSIDFieldSpecified;

		private string rFIDField;

		private string vendPointRefCodeField;

		private bool trackStockField;

		private bool trackStockFieldSpecified;

		private int idField;

		private bool idFieldSpecified;

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public long InvoiceNo
		{
			get
			{
				return this.invoiceNoField;
			}
			set
			{
				this.invoiceNoField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool InvoiceNoSpecified
		{
			get
			{
				return this.invoiceNoFieldSpecified;
			}
			set
			{
				this.invoiceNoFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public long CustRefNo
		{
			get
			{
				return this.custRefNoField;
			}
			set
			{
				this.custRefNoField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool CustRefNoSpecified
		{
			get
			{
				return this.custRefNoFieldSpecified;
			}
			set
			{
				this.custRefNoFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Surname
		{
			get
			{
				return this.surnameField;
			}
			set
			{
				this.surnameField = value;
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
		public string Title
		{
			get
			{
				return this.titleField;
			}
			set
			{
				this.titleField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int PersonID
		{
			get
			{
				return this.personIDField;
			}
			set
			{
				this.personIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool PersonIDSpecified
		{
			get
			{
				return this.personIDFieldSpecified;
			}
			set
			{
				this.personIDFieldSpecified = value;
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
		public System.DateTime TransactionStartDateTime
		{
			get
			{
				return this.transactionStartDateTimeField;
			}
			set
			{
				this.transactionStartDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool TransactionStartDateTimeSpecified
		{
			get
			{
				return this.transactionStartDateTimeFieldSpecified;
			}
			set
			{
				this.transactionStartDateTimeFieldSpecified = value;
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		public int PriceHistoryID
		{
			get
			{
				return this.priceHistoryIDField;
			}
			set
			{
				this.priceHistoryIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool PriceHistoryIDSpecified
		{
			get
			{
				return this.priceHistoryIDFieldSpecified;
			}
			set
			{
				this.priceHistoryIDFieldSpecified = value;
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
		public string Weight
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Width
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Height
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Depth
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string DimensionsUnit
		{
			get
			{
				return this.dimensionsUnitField;
			}
			set
			{
				this.dimensionsUnitField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Units
		{
			get
			{
				return this.unitsField;
			}
			set
			{
				this.unitsField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool UnitsSpecified
		{
			get
			{
				return this.unitsFieldSpecified;
			}
			set
			{
				this.unitsFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Amount
		{
			get
			{
				return this.amountField;
			}
			set
			{
				this.amountField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool AmountSpecified
		{
			get
			{
				return this.amountFieldSpecified;
			}
			set
			{
				this.amountFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal DiscountAmount
		{
			get
			{
				return this.discountAmountField;
			}
			set
			{
				this.discountAmountField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool DiscountAmountSpecified
		{
			get
			{
				return this.discountAmountFieldSpecified;
			}
			set
			{
				this.discountAmountFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal DiscountPercent
		{
			get
			{
				return this.discountPercentField;
			}
			set
			{
				this.discountPercentField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool DiscountPercentSpecified
		{
			get
			{
				return this.discountPercentFieldSpecified;
			}
			set
			{
				this.discountPercentFieldSpecified = value;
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
		public bool Paid
		{
			get
			{
				return this.paidField;
			}
			set
			{
				this.paidField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool PaidSpecified
		{
			get
			{
				return this.paidFieldSpecified;
			}
			set
			{
				this.paidFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int MessageCode
		{
			get
			{
				return this.messageCodeField;
			}
			set
			{
				this.messageCodeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool MessageCodeSpecified
		{
			get
			{
				return this.messageCodeFieldSpecified;
			}
			set
			{
				this.messageCodeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Message
		{
			get
			{
				return this.messageField;
			}
			set
			{
				this.messageField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string LocationName
		{
			get
			{
				return this.locationNameField;
			}
			set
			{
				this.locationNameField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int POSID
		{
			get
			{
				return this.pOSIDField;
			}
			set
			{
				this.pOSIDField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool POSIDSpecified
		{
			get
			{
				return this.pOSIDFieldSpecified;
			}
			set
			{
				this.pOSIDFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RFID
		{
			get
			{
				return this.rFIDField;
			}
			set
			{
				this.rFIDField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string VendPointRefCode
		{
			get
			{
				return this.vendPointRefCodeField;
			}
			set
			{
				this.vendPointRefCodeField = value;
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
}
