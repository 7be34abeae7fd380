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
	public partial class TransactionsDetails : IDataEntities<TransactionsDetailsTransactionDetail>
	{
		private TransactionsDetailsTransactionDetail[] itemsField;

		/// <remarks/>
		[XmlElementAttribute("TransactionDetail", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public TransactionsDetailsTransactionDetail[] Items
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
	public partial class TransactionsDetailsTransactionDetail : TransactionsTransaction
	{
		private string productCatNameField;

		private string productSubCatNameField;

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductCatName
		{
			get
			{
				return this.productCatNameField;
			}
			set
			{
				this.productCatNameField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ProductSubCatName
		{
			get
			{
				return this.productSubCatNameField;
			}
			set
			{
				this.productSubCatNameField = value;
			}
		}
	}
}
