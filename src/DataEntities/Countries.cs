using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data.DataEntities
{

	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Countries: IDataEntities<CountriesCountry>
	{
		private CountriesCountry[] itemsField;
		
		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Country")]

		public CountriesCountry[] Items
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
	public class CountriesCountry : IDataEntity
	{
		
		private string codeField;
		
		private string nameField;
		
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
