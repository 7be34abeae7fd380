using System;
using FenviTec.Publisher.Data.Interfaces;
using System.Xml.Serialization;

namespace FenviTec.Publisher.Data.DataEntities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class TranStatuses: IDataEntities<TranStatusesTranStatus>
    {
        private TranStatusesTranStatus[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TranStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TranStatusesTranStatus[] Items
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TranStatusesTranStatus : IDataEntity
    {
        private int tranStatusIDField;

        private bool tranStatusIDFieldSpecified;

        private string tranStatusNameField;

        private string tranStatusDescField;

        private int tranStatusOrdinalField;

        private bool tranStatusOrdinalFieldSpecified;

        private int idField;

        private bool idFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TranStatusID
        {
            get
            {
                return this.tranStatusIDField;
            }
            set
            {
                this.tranStatusIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranStatusIDSpecified
        {
            get
            {
                return this.tranStatusIDFieldSpecified;
            }
            set
            {
                this.tranStatusIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranStatusName
        {
            get
            {
                return this.tranStatusNameField;
            }
            set
            {
                this.tranStatusNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranStatusDesc
        {
            get
            {
                return this.tranStatusDescField;
            }
            set
            {
                this.tranStatusDescField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TranStatusOrdinal
        {
            get
            {
                return this.tranStatusOrdinalField;
            }
            set
            {
                this.tranStatusOrdinalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranStatusOrdinalSpecified
        {
            get
            {
                return this.tranStatusOrdinalFieldSpecified;
            }
            set
            {
                this.tranStatusOrdinalFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
