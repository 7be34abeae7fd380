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
    [XmlRoot(Namespace="", IsNullable=false)]
    public class VendPoints : IDataEntities<VendPointsVendPoint>
    {
        #region DataField Declarations

        private VendPointsVendPoint[] itemsField;

        #endregion

        #region Property Declarations

        [XmlElement("VendPoint", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VendPointsVendPoint[] Items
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

        #endregion

    }
}
