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
	public partial class People : IDataEntities<PeoplePerson>
	{
		private PeoplePerson[] itemsField;

		/// <remarks/>
		[XmlElementAttribute("Person", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PeoplePerson[] Items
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
	public partial class PeoplePerson : IDataEntity
	{
		private string titleField;

		private string nameField;

		private string surnameField;

		private string usernameField;

		private string passwordField;

		private string seedField;

		private string pINField;

		private string emailField;

		private string mobileNoField;

		private string rolesField;

		private string registeredWebsiteField;

		private string registeredIPField;

		private string lastUpdatedIPField;

		private string sessionGUIDField;

		private string rFIDField;

		private System.DateTime registeredDateTimeField;

		private bool registeredDateTimeFieldSpecified;

		private System.DateTime lastLoginDateTimeField;

		private bool lastLoginDateTimeFieldSpecified;

		private System.DateTime lastUpdatedDateTimeField;

		private bool lastUpdatedDateTimeFieldSpecified;

		private System.DateTime activeChangeDateTimeField;

		private bool activeChangeDateTimeFieldSpecified;

		private decimal accountBalanceField;

		private bool accountBalanceFieldSpecified;

		private bool activeField;

		private bool activeFieldSpecified;

		private bool directDebitSetupField;

		private bool directDebitSetupFieldSpecified;

		private bool userChangedDetailsField;

		private bool userChangedDetailsFieldSpecified;

		private bool resetPasswordField;

		private bool resetPasswordFieldSpecified;

		private int noTimesLoggedInField;

		private bool noTimesLoggedInFieldSpecified;

		private long personRefField;

		private bool personRefFieldSpecified;

		private int idField;

		private bool idFieldSpecified;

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
		public string Username
		{
			get
			{
				return this.usernameField;
			}
			set
			{
				this.usernameField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Password
		{
			get
			{
				return this.passwordField;
			}
			set
			{
				this.passwordField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Seed
		{
			get
			{
				return this.seedField;
			}
			set
			{
				this.seedField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string PIN
		{
			get
			{
				return this.pINField;
			}
			set
			{
				this.pINField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Email
		{
			get
			{
				return this.emailField;
			}
			set
			{
				this.emailField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string MobileNo
		{
			get
			{
				return this.mobileNoField;
			}
			set
			{
				this.mobileNoField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Roles
		{
			get
			{
				return this.rolesField;
			}
			set
			{
				this.rolesField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RegisteredWebsite
		{
			get
			{
				return this.registeredWebsiteField;
			}
			set
			{
				this.registeredWebsiteField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string RegisteredIP
		{
			get
			{
				return this.registeredIPField;
			}
			set
			{
				this.registeredIPField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string LastUpdatedIP
		{
			get
			{
				return this.lastUpdatedIPField;
			}
			set
			{
				this.lastUpdatedIPField = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string SessionGUID
		{
			get
			{
				return this.sessionGUIDField;
			}
			set
			{
				this.sessionGUIDField = value;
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
		public System.DateTime RegisteredDateTime
		{
			get
			{
				return this.registeredDateTimeField;
			}
			set
			{
				this.registeredDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool RegisteredDateTimeSpecified
		{
			get
			{
				return this.registeredDateTimeFieldSpecified;
			}
			set
			{
				this.registeredDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime LastLoginDateTime
		{
			get
			{
				return this.lastLoginDateTimeField;
			}
			set
			{
				this.lastLoginDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool LastLoginDateTimeSpecified
		{
			get
			{
				return this.lastLoginDateTimeFieldSpecified;
			}
			set
			{
				this.lastLoginDateTimeFieldSpecified = value;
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
		public System.DateTime ActiveChangeDateTime
		{
			get
			{
				return this.activeChangeDateTimeField;
			}
			set
			{
				this.activeChangeDateTimeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ActiveChangeDateTimeSpecified
		{
			get
			{
				return this.activeChangeDateTimeFieldSpecified;
			}
			set
			{
				this.activeChangeDateTimeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal AccountBalance
		{
			get
			{
				return this.accountBalanceField;
			}
			set
			{
				this.accountBalanceField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool AccountBalanceSpecified
		{
			get
			{
				return this.accountBalanceFieldSpecified;
			}
			set
			{
				this.accountBalanceFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool Active
		{
			get
			{
				return this.activeField;
			}
			set
			{
				this.activeField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ActiveSpecified
		{
			get
			{
				return this.activeFieldSpecified;
			}
			set
			{
				this.activeFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool DirectDebitSetup
		{
			get
			{
				return this.directDebitSetupField;
			}
			set
			{
				this.directDebitSetupField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool DirectDebitSetupSpecified
		{
			get
			{
				return this.directDebitSetupFieldSpecified;
			}
			set
			{
				this.directDebitSetupFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool UserChangedDetails
		{
			get
			{
				return this.userChangedDetailsField;
			}
			set
			{
				this.userChangedDetailsField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool UserChangedDetailsSpecified
		{
			get
			{
				return this.userChangedDetailsFieldSpecified;
			}
			set
			{
				this.userChangedDetailsFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool ResetPassword
		{
			get
			{
				return this.resetPasswordField;
			}
			set
			{
				this.resetPasswordField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool ResetPasswordSpecified
		{
			get
			{
				return this.resetPasswordFieldSpecified;
			}
			set
			{
				this.resetPasswordFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int NoTimesLoggedIn
		{
			get
			{
				return this.noTimesLoggedInField;
			}
			set
			{
				this.noTimesLoggedInField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool NoTimesLoggedInSpecified
		{
			get
			{
				return this.noTimesLoggedInFieldSpecified;
			}
			set
			{
				this.noTimesLoggedInFieldSpecified = value;
			}
		}

		/// <remarks/>
		[XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public long PersonRef
		{
			get
			{
				return this.personRefField;
			}
			set
			{
				this.personRefField = value;
			}
		}

		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool PersonRefSpecified
		{
			get
			{
				return this.personRefFieldSpecified;
			}
			set
			{
				this.personRefFieldSpecified = value;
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
