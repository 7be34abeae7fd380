namespace FenviTec.Publisher.Data.DataEntities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using FenviTec.Publisher.Data.Interfaces;
    
    
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true)]
    public class VendPointsVendPoint : IDataEntity
    {
        #region DataField Declarations

        private int vendPointIDField;
        private bool vendPointIDFieldSpecified;
        
        private int locationIDField;
        private bool locationIDFieldSpecified;
        
        private string nameField;
                
        private string address1Field;
                
        private string address2Field;
                
        private string address3Field;
                
        private string address4Field;
                
        private string cityField;
                
        private string regionField;
                
        private string countryField;
                
        private string countryCodeField;
                
        private string refCodeField;
        
        private int idField;
        private bool idFieldSpecified;
        

        #endregion

        #region Property Declarations

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int VendPointID
        {
            get
            {
                return this.vendPointIDField;  
            }
            set
            {  
                this.vendPointIDField = value;  
            }

        }

        [XmlIgnore]
        public bool VendPointIDSpecified
        {
            get
            {
                return this.vendPointIDFieldSpecified;  
            }
            set
            {  
                this.vendPointIDFieldSpecified = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LocationID
        {
            get
            {
                return this.locationIDField;  
            }
            set
            {  
                this.locationIDField = value;  
            }

        }

        [XmlIgnore]
        public bool LocationIDSpecified
        {
            get
            {
                return this.locationIDFieldSpecified;  
            }
            set
            {  
                this.locationIDFieldSpecified = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address1
        {
            get
            {
                return this.address1Field;  
            }
            set
            {  
                this.address1Field = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address2
        {
            get
            {
                return this.address2Field;  
            }
            set
            {  
                this.address2Field = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address3
        {
            get
            {
                return this.address3Field;  
            }
            set
            {  
                this.address3Field = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Address4
        {
            get
            {
                return this.address4Field;  
            }
            set
            {  
                this.address4Field = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string City
        {
            get
            {
                return this.cityField;  
            }
            set
            {  
                this.cityField = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Region
        {
            get
            {
                return this.regionField;  
            }
            set
            {  
                this.regionField = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Country
        {
            get
            {
                return this.countryField;  
            }
            set
            {  
                this.countryField = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CountryCode
        {
            get
            {
                return this.countryCodeField;  
            }
            set
            {  
                this.countryCodeField = value;  
            }

        }

        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RefCode
        {
            get
            {
                return this.refCodeField;  
            }
            set
            {  
                this.refCodeField = value;  
            }

        }

        [XmlAttribute]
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

        [XmlIgnore]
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

        #endregion

    }
}
