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
	public partial class FormValidations : IDataEntities<FormValidationsFormValidation>
	{
		private FormValidationsFormValidation[] itemsField;

		/// <remarks/>
		[XmlElementAttribute("FormValidation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public FormValidationsFormValidation[] Items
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
	public partial class FormValidationsFormValidation : IDataEntity
	{
		private string fieldField;

		private string validationExpressionField;

		private string messageField;

		private int idField;

		private bool idFieldSpecified;

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Field
		{
			get
			{
				return this.fieldField;
			}
			set
			{
				this.fieldField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ValidationExpression
		{
			get
			{
				return this.validationExpressionField;
			}
			set
			{
				this.validationExpressionField = value;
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
