using System;
using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data.DataEntities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class TransactionHeaders : ITransactionHeaders<TransactionHeadersTransactionHeader>, IDataEntities<TransactionHeadersTransactionHeader>
    {
        private TransactionHeadersTransactionHeader[] itemsField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TransactionHeader", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TransactionHeadersTransactionHeader[] Items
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
}
