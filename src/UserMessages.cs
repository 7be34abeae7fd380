using System;
using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class UserMessages : IDataEntities<UserMessagesUserMessage> {
    	
    	private UserMessagesUserMessage[] itemsField;
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute("UserMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public UserMessagesUserMessage[] Items {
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
    public partial class UserMessagesUserMessage : IDataEntity {
    	
    	private string groupField;
    	
    	private string userMessageNameField;
    	
    	private string messageField;
    	
    	private string templateFilenameField;
    	
    	private int idField;
    	
    	private bool idFieldSpecified;
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string Group {
    		get {
    			return this.groupField;
    		}
    		set {
    			this.groupField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string UserMessageName {
    		get {
    			return this.userMessageNameField;
    		}
    		set {
    			this.userMessageNameField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string Message {
    		get {
    			return this.messageField;
    		}
    		set {
    			this.messageField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string TemplateFilename {
    		get {
    			return this.templateFilenameField;
    		}
    		set {
    			this.templateFilenameField = value;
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
    }
}
