using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.ComponentModel;
using FenviTec.Publisher.Data.Interfaces;
namespace FenviTec.Publisher.Data
{
	/// <remarks/>
	[GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Locations: IDataEntities<LocationsLocation>
	{
		
		private LocationsLocation[] itemsField;
		
		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Location")]

		public LocationsLocation[] Items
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
	[GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class LocationsLocation: IDataEntity
	{
		
		private string locationNameField;
		
		private int locationOrdinalField;
		
		private bool locationOrdinalFieldSpecified;
		
		private int groupIDField;
		
		private bool groupIDFieldSpecified;
		
		private int idField;
		
		private bool idFieldSpecified;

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
		public int LocationOrdinal
        {
			get
            {
				return this.locationOrdinalField;
			}
			set
            {
				this.locationOrdinalField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool LocationOrdinalSpecified
        {
			get
            {
				return this.locationOrdinalFieldSpecified;
			}
			set
            {
				this.locationOrdinalFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
		[XmlIgnoreAttribute()]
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
