using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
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
	public class Logs: IDataEntities<LogsLog>
	{
		
		private LogsLog[] itemsField;
		
		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="Log")]

		public LogsLog[] Items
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
	public partial class LogsLog : IDataEntity
	{
		private int idField;

		private bool idFieldSpecified;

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
