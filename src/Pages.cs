using System;
using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Pages : IDataEntities<PagesPage> {
    	
    	private PagesPage[] itemsField;
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute("Page", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public PagesPage[] Items {
    		get {
    			return this.itemsField;
    		}
    		set {
    			this.itemsField = value;
    		}
    	}
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PagesPage : IDataEntity {
    	
    	private string draftField;
    	
    	private string versionField;
    	
    	private string uRLField;
    	
    	private string headTitleField;
    	
    	private string metaKeywordsField;
    	
    	private string metaDescriptionField;
    	
    	private string headContentField;
    	
    	private string pageTitleField;
    	
    	private string mainContentField;
    	
    	private int idField;
    	
    	private bool idFieldSpecified;
    	
    	private string rolesField;
    	
    	private string rolesEditField;
    	
    	private System.DateTime publishFromDateField;
    	
    	private bool publishFromDateFieldSpecified;
    	
    	private System.DateTime publishToDateField;
    	
    	private bool publishToDateFieldSpecified;
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string Draft {
    		get {
    			return this.draftField;
    		}
    		set {
    			this.draftField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string Version {
    		get {
    			return this.versionField;
    		}
    		set {
    			this.versionField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string URL {
    		get {
    			return this.uRLField;
    		}
    		set {
    			this.uRLField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string HeadTitle {
    		get {
    			return this.headTitleField;
    		}
    		set {
    			this.headTitleField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string MetaKeywords {
    		get {
    			return this.metaKeywordsField;
    		}
    		set {
    			this.metaKeywordsField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string MetaDescription {
    		get {
    			return this.metaDescriptionField;
    		}
    		set {
    			this.metaDescriptionField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string HeadContent {
    		get {
    			return this.headContentField;
    		}
    		set {
    			this.headContentField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string PageTitle {
    		get {
    			return this.pageTitleField;
    		}
    		set {
    			this.pageTitleField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string MainContent {
    		get {
    			return this.mainContentField;
    		}
    		set {
    			this.mainContentField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlAttributeAttribute()]
    	public int ID {
    		get {
    			return this.idField;
    		}
    		set {
    			this.idField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool IDSpecified {
    		get {
    			return this.idFieldSpecified;
    		}
    		set {
    			this.idFieldSpecified = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlAttributeAttribute()]
    	public string roles {
    		get {
    			return this.rolesField;
    		}
    		set {
    			this.rolesField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlAttributeAttribute()]
    	public string rolesEdit {
    		get {
    			return this.rolesEditField;
    		}
    		set {
    			this.rolesEditField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlAttributeAttribute()]
    	public System.DateTime publishFromDate {
    		get {
    			return this.publishFromDateField;
    		}
    		set {
    			this.publishFromDateField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool publishFromDateSpecified {
    		get {
    			return this.publishFromDateFieldSpecified;
    		}
    		set {
    			this.publishFromDateFieldSpecified = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlAttributeAttribute()]
    	public System.DateTime publishToDate {
    		get {
    			return this.publishToDateField;
    		}
    		set {
    			this.publishToDateField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool publishToDateSpecified {
    		get {
    			return this.publishToDateFieldSpecified;
    		}
    		set {
    			this.publishToDateFieldSpecified = value;
    		}
    	}
    }
}
