using System;
using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data.DataEntities {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class VerifyUserResponses : IDataEntities<VerifyUserResponsesVerifyUserResponse> {
    	
    	private VerifyUserResponsesVerifyUserResponse[] itemsField;
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute("VerifyUserResponse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public VerifyUserResponsesVerifyUserResponse[] Items {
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
    public partial class VerifyUserResponsesVerifyUserResponse : IDataEntity {
    	
    	private bool validUserField;
    	
    	private bool validUserFieldSpecified;
    	
    	private string rFIDField;
    	
    	private string mobileNoField;
    	
    	private string messageField;
    	
    	private System.DateTime responseDateTimeField;
    	
    	private bool responseDateTimeFieldSpecified;
    	
    	private int idField;
    	
    	private bool idFieldSpecified;
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public bool ValidUser {
    		get {
    			return this.validUserField;
    		}
    		set {
    			this.validUserField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool ValidUserSpecified {
    		get {
    			return this.validUserFieldSpecified;
    		}
    		set {
    			this.validUserFieldSpecified = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string RFID {
    		get {
    			return this.rFIDField;
    		}
    		set {
    			this.rFIDField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    	public string MobileNo {
    		get {
    			return this.mobileNoField;
    		}
    		set {
    			this.mobileNoField = value;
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
    	public System.DateTime ResponseDateTime {
    		get {
    			return this.responseDateTimeField;
    		}
    		set {
    			this.responseDateTimeField = value;
    		}
    	}
    	
    	/// <remarks/>
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public bool ResponseDateTimeSpecified {
    		get {
    			return this.responseDateTimeFieldSpecified;
    		}
    		set {
    			this.responseDateTimeFieldSpecified = value;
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
