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
	public partial class Prices : IDataEntities<PricesPrice>
	{
		private PricesPrice[] itemsField;

		/// <remarks/>
		[XmlElementAttribute("Price", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PricesPrice[] Items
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
	public partial class PricesPrice : IDataEntity
	{
		private string codeField;

		private string nameField;

		private int ordinalField;

		private bool ordinalFieldSpecified;

		private System.DateTime lastUpdatedDateTimeField;

		private bool lastUpdatedDateTimeFieldSpecified;

		private int idField;

		private bool idFieldSpecified;

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Code
		{
			get
			{
				return this.codeField;
			}
			set
			{
				this.codeField = value;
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
