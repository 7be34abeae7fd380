/*
 * Describes the transaction header records and their collection as interfaces, with XmlSerializer
 * attributes on each member. The collection interface narrows Items to an array of the concrete
 * TransactionHeadersTransactionHeader type, written under the element name TransactionHeader. Each
 * header holds identity, customer, invoice and delivery address, timing, location, pricing and
 * status values. Value-typed members are paired with an XmlIgnore'd Specified flag, so an unset
 * number, date or boolean can be told apart from its default; string members rely on null to mean
 * absent.
 */
namespace FenviTec.Publisher.Data.Interfaces
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using FenviTec.Publisher.Data.DataEntities;

    #region ITransactionHeaders
    /// <summary>
    /// Items here hides the TChild[] Items inherited from IDataEntities. When TChild is
    /// TransactionHeadersTransactionHeader, one public property satisfies both; otherwise the
    /// inherited one must be implemented explicitly.
    /// </summary>
    public interface ITransactionHeaders<TChild> : IDataEntities<TChild> where TChild : IDataEntity
    {
        /// <summary>
        /// Each array entry maps to a repeated TransactionHeader element with no wrapper element
        /// around the list, and with no namespace qualification.
        /// </summary>
        [XmlElement("TransactionHeader", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        TransactionHeadersTransactionHeader[] Items { get; set; }

    }
    #endregion

    #region ITransactionHeadersTransactionHeader
    /// <summary>
    /// Extends IDataEntity, so implementations meet the child constraint that IDataManager and
    /// IEmBase place on their generic parameters.
    /// </summary>
    public interface ITransactionHeadersTransactionHeader : IDataEntity
    {
        /// <summary>
        /// InvoiceNo and CustRefNo are long, not int, unlike the other numeric identifiers in this
        /// record.
        /// </summary>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        long InvoiceNo { get; set; }

        /// <summary>
        /// Follows XmlSerializer's Specified convention: when false, the InvoiceNo element is left
        /// out on write, and it is set true when the element is read. The same holds for every
        /// Specified pair below.
        /// </summary>
        [XmlIgnore]
        bool InvoiceNoSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string Surname { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string Name { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string Title { get; set; }

        /// <summary>
        /// PersonID sits with the Title, Name and Surname text fields; the Del-prefixed PersonID,
        /// Title, Name and Surname further down form a second, separate set.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int PersonID { get; set; }

        [XmlIgnore]
        bool PersonIDSpecified { get; set; }

        /// <summary>
        /// TransactionDateTime, StartDateTime and EndDateTime each have their own Specified flag,
        /// so a header can carry a start time without an end time.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime TransactionDateTime { get; set; }

        [XmlIgnore]
        bool TransactionDateTimeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime StartDateTime { get; set; }

        [XmlIgnore]
        bool StartDateTimeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime EndDateTime { get; set; }

        [XmlIgnore]
        bool EndDateTimeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int LocationID { get; set; }

        [XmlIgnore]
        bool LocationIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string LocationName { get; set; }

        /// <summary>
        /// AvgPricePerUnit, TotalUnits and TotalAmount are decimal, which keeps the values exact in
        /// base ten; Unit is a plain string with no Specified flag.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        decimal AvgPricePerUnit { get; set; }

        [XmlIgnore]
        bool AvgPricePerUnitSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string Unit { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        decimal TotalUnits { get; set; }

        [XmlIgnore]
        bool TotalUnitsSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        decimal TotalAmount { get; set; }

        [XmlIgnore]
        bool TotalAmountSpecified { get; set; }

        /// <summary>
        /// Paid is a bool yet still has PaidSpecified. With PaidSpecified false no Paid element is
        /// written, so set it true to emit Paid as false explicitly.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        bool Paid { get; set; }

        [XmlIgnore]
        bool PaidSpecified { get; set; }

        /// <summary>
        /// Message is a serialized data element of this record, distinct from the read-only Message
        /// on the manager interfaces.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string Message { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int POSID { get; set; }

        [XmlIgnore]
        bool POSIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string RFID { get; set; }

        /// <summary>
        /// VendPointRefCode and VendPointID below share names with the VendPointsVendPoint members
        /// RefCode and VendPointID, and have the same string and int types.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string VendPointRefCode { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime LastUpdatedDateTime { get; set; }

        [XmlIgnore]
        bool LastUpdatedDateTimeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int MessageCode { get; set; }

        [XmlIgnore]
        bool MessageCodeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string OrgName { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string OrgRef { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string TranRef { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvAddress1 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvAddress2 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvAddress3 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvAddress4 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvCity { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvRegion { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvCountry { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvCountryCode { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        long CustRefNo { get; set; }

        [XmlIgnore]
        bool CustRefNoSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string CustRef { get; set; }

        /// <summary>
        /// VersionNo is decimal rather than an integer and, like the other value-typed members, is
        /// omitted on write unless VersionNoSpecified is true.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        decimal VersionNo { get; set; }

        [XmlIgnore]
        bool VersionNoSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int LastUpdatedPersonID { get; set; }

        [XmlIgnore]
        bool LastUpdatedPersonIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int OrgID { get; set; }

        [XmlIgnore]
        bool OrgIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int VendPointID { get; set; }

        [XmlIgnore]
        bool VendPointIDSpecified { get; set; }

        /// <summary>
        /// Delivery address block. InvPostalCode is declared later, after the Del fields, so the
        /// Inv and Del groups are not contiguous in declaration order.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelAddress1 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelAddress2 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelAddress3 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelAddress4 { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelCity { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelRegion { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelCountry { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelPostalCode { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelCountryCode { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvPostalCode { get; set; }

        /// <summary>
        /// DelOrgID and DelOrgName mirror OrgID and OrgName for the delivery side; only the ID
        /// carries a Specified flag.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int DelOrgID { get; set; }

        [XmlIgnore]
        bool DelOrgIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelOrgName { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int DelPersonID { get; set; }

        [XmlIgnore]
        bool DelPersonIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelTitle { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelName { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelSurname { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvTelNo { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvMobileNo { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string InvEmail { get; set; }

        /// <summary>
        /// DelDateTime, CollectionDateTime and ReturnDateTime each serialize only when their
        /// Specified flag is true, so any subset of them can be present.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime DelDateTime { get; set; }

        [XmlIgnore]
        bool DelDateTimeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime CollectionDateTime { get; set; }

        [XmlIgnore]
        bool CollectionDateTimeSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        System.DateTime ReturnDateTime { get; set; }

        [XmlIgnore]
        bool ReturnDateTimeSpecified { get; set; }

        /// <summary>
        /// TranStatusID and MessageCode are plain ints with Specified flags; this interface defines
        /// no allowed values for them.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        int TranStatusID { get; set; }

        [XmlIgnore]
        bool TranStatusIDSpecified { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelTelNo { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelMobileNo { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        string DelEmail { get; set; }

        /// <summary>
        /// Redeclares ID from IDataEntity, so one implementing property serves both interfaces. It
        /// is written as an XML attribute on the TransactionHeader element, unlike every other
        /// member here.
        /// </summary>
        [XmlAttribute]
        int ID { get; set; }

        /// <summary>
        /// IDSpecified controls whether the ID attribute is written; IDataEntity itself requires
        /// only ID.
        /// </summary>
        [XmlIgnore]
        bool IDSpecified { get; set; }
    }
    #endregion
}
