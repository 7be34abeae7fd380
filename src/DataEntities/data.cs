namespace FenviTec.Publisher.Data.DataEntities {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TransactionHeadersTransactionHeader : FenviTec.Publisher.Data.Interfaces.ITransactionHeadersTransactionHeader, FenviTec.Publisher.Data.Interfaces.IDataEntity {
        
        private long invoiceNoField;
        
        private bool invoiceNoFieldSpecified;
        
        private string surnameField;
        
        private string nameField;
        
        private string titleField;
        
        private int personIDField;
        
        private bool personIDFieldSpecified;
        
        private System.DateTime transactionDateTimeField;
        
        private bool transactionDateTimeFieldSpecified;
        
        private System.DateTime startDateTimeField;
        
        private bool startDateTimeFieldSpecified;
        
        private System.DateTime endDateTimeField;
        
        private bool endDateTimeFieldSpecified;
        
        private int locationIDField;
        
        private bool locationIDFieldSpecified;
        
        private string locationNameField;
        
        private decimal avgPricePerUnitField;
        
        private bool avgPricePerUnitFieldSpecified;
        
        private string unitField;
        
        private decimal totalUnitsField;
        
        private bool totalUnitsFieldSpecified;
        
        private decimal totalAmountField;
        
        private bool totalAmountFieldSpecified;
        
        private bool paidField;
        
        private bool paidFieldSpecified;
        
        private string messageField;
        
        private int pOSIDField;
        
        private bool pOSIDFieldSpecified;
        
        private string rFIDField;
        
        private string vendPointRefCodeField;
        
        private System.DateTime lastUpdatedDateTimeField;
        
        private bool lastUpdatedDateTimeFieldSpecified;
        
        private int messageCodeField;
        
        private bool messageCodeFieldSpecified;
        
        private string orgNameField;
        
        private string orgRefField;
        
        private string tranRefField;
        
        private string invAddress1Field;
        
        private string invAddress2Field;
        
        private string invAddress3Field;
        
        private string invAddress4Field;
        
        private string invCityField;
        
        private string invRegionField;
        
        private string invCountryField;
        
        private string invCountryCodeField;
        
        private long custRefNoField;
        
        private bool custRefNoFieldSpecified;
        
        private string custRefField;
        
        private decimal versionNoField;
        
        private bool versionNoFieldSpecified;
        
        private int lastUpdatedPersonIDField;
        
        private bool lastUpdatedPersonIDFieldSpecified;
        
        private int orgIDField;
        
        private bool orgIDFieldSpecified;
        
        private int vendPointIDField;
        
        private bool vendPointIDFieldSpecified;
        
        private string delAddress1Field;
        
        private string delAddress2Field;
        
        private string delAddress3Field;
        
        private string delAddress4Field;
        
        private string delCityField;
        
        private string delRegionField;
        
        private string delCountryField;
        
        private string delPostalCodeField;
        
        private string delCountryCodeField;
        
        private string invPostalCodeField;
        
        private int delOrgIDField;
        
        private bool delOrgIDFieldSpecified;
        
        private string delOrgNameField;
        
        private int delPersonIDField;
        
        private bool delPersonIDFieldSpecified;
        
        private string delTitleField;
        
        private string delNameField;
        
        private string delSurnameField;
        
        private string invTelNoField;
        
        private string invMobileNoField;
        
        private string invEmailField;
        
        private System.DateTime delDateTimeField;
        
        private bool delDateTimeFieldSpecified;
        
        private System.DateTime collectionDateTimeField;
        
        private bool collectionDateTimeFieldSpecified;
        
        private System.DateTime returnDateTimeField;
        
        private bool returnDateTimeFieldSpecified;
        
        private int tranStatusIDField;
        
        private bool tranStatusIDFieldSpecified;
        
        private string delTelNoField;
        
        private string delMobileNoField;
        
        private string delEmailField;
        
        private int idField;
        
        private bool idFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long InvoiceNo {
            get {
                return this.invoiceNoField;
            }
            set {
                this.invoiceNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceNoSpecified {
            get {
                return this.invoiceNoFieldSpecified;
            }
            set {
                this.invoiceNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PersonID {
            get {
                return this.personIDField;
            }
            set {
                this.personIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonIDSpecified {
            get {
                return this.personIDFieldSpecified;
            }
            set {
                this.personIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime TransactionDateTime {
            get {
                return this.transactionDateTimeField;
            }
            set {
                this.transactionDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionDateTimeSpecified {
            get {
                return this.transactionDateTimeFieldSpecified;
            }
            set {
                this.transactionDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateTimeSpecified {
            get {
                return this.startDateTimeFieldSpecified;
            }
            set {
                this.startDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateTimeSpecified {
            get {
                return this.endDateTimeFieldSpecified;
            }
            set {
                this.endDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationIDSpecified {
            get {
                return this.locationIDFieldSpecified;
            }
            set {
                this.locationIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LocationName {
            get {
                return this.locationNameField;
            }
            set {
                this.locationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal AvgPricePerUnit {
            get {
                return this.avgPricePerUnitField;
            }
            set {
                this.avgPricePerUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvgPricePerUnitSpecified {
            get {
                return this.avgPricePerUnitFieldSpecified;
            }
            set {
                this.avgPricePerUnitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TotalUnits {
            get {
                return this.totalUnitsField;
            }
            set {
                this.totalUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalUnitsSpecified {
            get {
                return this.totalUnitsFieldSpecified;
            }
            set {
                this.totalUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAmountSpecified {
            get {
                return this.totalAmountFieldSpecified;
            }
            set {
                this.totalAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaidSpecified {
            get {
                return this.paidFieldSpecified;
            }
            set {
                this.paidFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int POSID {
            get {
                return this.pOSIDField;
            }
            set {
                this.pOSIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool POSIDSpecified {
            get {
                return this.pOSIDFieldSpecified;
            }
            set {
                this.pOSIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RFID {
            get {
                return this.rFIDField;
            }
            set {
                this.rFIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VendPointRefCode {
            get {
                return this.vendPointRefCodeField;
            }
            set {
                this.vendPointRefCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime LastUpdatedDateTime {
            get {
                return this.lastUpdatedDateTimeField;
            }
            set {
                this.lastUpdatedDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdatedDateTimeSpecified {
            get {
                return this.lastUpdatedDateTimeFieldSpecified;
            }
            set {
                this.lastUpdatedDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MessageCode {
            get {
                return this.messageCodeField;
            }
            set {
                this.messageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageCodeSpecified {
            get {
                return this.messageCodeFieldSpecified;
            }
            set {
                this.messageCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OrgName {
            get {
                return this.orgNameField;
            }
            set {
                this.orgNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OrgRef {
            get {
                return this.orgRefField;
            }
            set {
                this.orgRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranRef {
            get {
                return this.tranRefField;
            }
            set {
                this.tranRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvAddress1 {
            get {
                return this.invAddress1Field;
            }
            set {
                this.invAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvAddress2 {
            get {
                return this.invAddress2Field;
            }
            set {
                this.invAddress2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvAddress3 {
            get {
                return this.invAddress3Field;
            }
            set {
                this.invAddress3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvAddress4 {
            get {
                return this.invAddress4Field;
            }
            set {
                this.invAddress4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvCity {
            get {
                return this.invCityField;
            }
            set {
                this.invCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvRegion {
            get {
                return this.invRegionField;
            }
            set {
                this.invRegionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvCountry {
            get {
                return this.invCountryField;
            }
            set {
                this.invCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvCountryCode {
            get {
                return this.invCountryCodeField;
            }
            set {
                this.invCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long CustRefNo {
            get {
                return this.custRefNoField;
            }
            set {
                this.custRefNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustRefNoSpecified {
            get {
                return this.custRefNoFieldSpecified;
            }
            set {
                this.custRefNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CustRef {
            get {
                return this.custRefField;
            }
            set {
                this.custRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal VersionNo {
            get {
                return this.versionNoField;
            }
            set {
                this.versionNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionNoSpecified {
            get {
                return this.versionNoFieldSpecified;
            }
            set {
                this.versionNoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LastUpdatedPersonID {
            get {
                return this.lastUpdatedPersonIDField;
            }
            set {
                this.lastUpdatedPersonIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastUpdatedPersonIDSpecified {
            get {
                return this.lastUpdatedPersonIDFieldSpecified;
            }
            set {
                this.lastUpdatedPersonIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int OrgID {
            get {
                return this.orgIDField;
            }
            set {
                this.orgIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrgIDSpecified {
            get {
                return this.orgIDFieldSpecified;
            }
            set {
                this.orgIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int VendPointID {
            get {
                return this.vendPointIDField;
            }
            set {
                this.vendPointIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VendPointIDSpecified {
            get {
                return this.vendPointIDFieldSpecified;
            }
            set {
                this.vendPointIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelAddress1 {
            get {
                return this.delAddress1Field;
            }
            set {
                this.delAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelAddress2 {
            get {
                return this.delAddress2Field;
            }
            set {
                this.delAddress2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelAddress3 {
            get {
                return this.delAddress3Field;
            }
            set {
                this.delAddress3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelAddress4 {
            get {
                return this.delAddress4Field;
            }
            set {
                this.delAddress4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelCity {
            get {
                return this.delCityField;
            }
            set {
                this.delCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelRegion {
            get {
                return this.delRegionField;
            }
            set {
                this.delRegionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelCountry {
            get {
                return this.delCountryField;
            }
            set {
                this.delCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelPostalCode {
            get {
                return this.delPostalCodeField;
            }
            set {
                this.delPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelCountryCode {
            get {
                return this.delCountryCodeField;
            }
            set {
                this.delCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvPostalCode {
            get {
                return this.invPostalCodeField;
            }
            set {
                this.invPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int DelOrgID {
            get {
                return this.delOrgIDField;
            }
            set {
                this.delOrgIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelOrgIDSpecified {
            get {
                return this.delOrgIDFieldSpecified;
            }
            set {
                this.delOrgIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelOrgName {
            get {
                return this.delOrgNameField;
            }
            set {
                this.delOrgNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int DelPersonID {
            get {
                return this.delPersonIDField;
            }
            set {
                this.delPersonIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelPersonIDSpecified {
            get {
                return this.delPersonIDFieldSpecified;
            }
            set {
                this.delPersonIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelTitle {
            get {
                return this.delTitleField;
            }
            set {
                this.delTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelName {
            get {
                return this.delNameField;
            }
            set {
                this.delNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelSurname {
            get {
                return this.delSurnameField;
            }
            set {
                this.delSurnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvTelNo {
            get {
                return this.invTelNoField;
            }
            set {
                this.invTelNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvMobileNo {
            get {
                return this.invMobileNoField;
            }
            set {
                this.invMobileNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvEmail {
            get {
                return this.invEmailField;
            }
            set {
                this.invEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime DelDateTime {
            get {
                return this.delDateTimeField;
            }
            set {
                this.delDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DelDateTimeSpecified {
            get {
                return this.delDateTimeFieldSpecified;
            }
            set {
                this.delDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime CollectionDateTime {
            get {
                return this.collectionDateTimeField;
            }
            set {
                this.collectionDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollectionDateTimeSpecified {
            get {
                return this.collectionDateTimeFieldSpecified;
            }
            set {
                this.collectionDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ReturnDateTime {
            get {
                return this.returnDateTimeField;
            }
            set {
                this.returnDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnDateTimeSpecified {
            get {
                return this.returnDateTimeFieldSpecified;
            }
            set {
                this.returnDateTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int TranStatusID {
            get {
                return this.tranStatusIDField;
            }
            set {
                this.tranStatusIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranStatusIDSpecified {
            get {
                return this.tranStatusIDFieldSpecified;
            }
            set {
                this.tranStatusIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelTelNo {
            get {
                return this.delTelNoField;
            }
            set {
                this.delTelNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelMobileNo {
            get {
                return this.delMobileNoField;
            }
            set {
                this.delMobileNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DelEmail {
            get {
                return this.delEmailField;
            }
            set {
                this.delEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Products", Namespace="", IsNullable=false)]
    public class Products : FenviTec.Publisher.Data.Interfaces.IDataEntities<ProductsProduct> {
        
        private ProductsProduct[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Product", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProductsProduct[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
