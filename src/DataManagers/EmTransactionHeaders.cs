/*
 * Builds invoice numbers and transaction references for transaction headers held in Child.
 * UpdateDefaults gives a new header the next invoice number and then derives its reference from
 * it. The reference joins a name prefix, the invoice number and the version number.
 */
#region

using System.Linq.Expressions;
using System.Text;
using FenviTec.Common.System.Reflection;
using FenviTec.Common.System.String;
using FenviTec.Publisher.Data.DataEntities;

#endregion

namespace FenviTec.Publisher.Data.DataManagers
{
    public class EmTransactionHeaders : EmBase<TransactionHeaders, TransactionHeadersTransactionHeader>
    {
        public const int RefPrefixLength = 4;
        public const string InvoiceNoFormat = "00000";
        public const string VersionNoFormat = "00";

        public EmTransactionHeaders()
        {
            KeyFieldName = ReflectionUtility.GetPropertyName<TransactionHeadersTransactionHeader, long>(i => i.InvoiceNo);
            OrdinalFieldName = KeyFieldName;
            // Headers are ordered by invoice number, highest first.
            OrdinalSortDirection = SortOrder.Descending;
        }

        #region Transaction reference
        public virtual string GetNewTranRef()
        {
            if (Child == null) return null;

            // Organisation name is preferred; the surname is used when it is empty, and an empty
            // prefix when both are missing.
            var sourceName = (!string.IsNullOrEmpty(Child.OrgName) ? Child.OrgName : Child.Surname) ?? string.Empty;
            var reBuiltName = sourceName.RemoveWhiteSpace().RemovePunctuation();
            var returnValue = new StringBuilder();

            // Takes at most four characters, upper-cased. For example, a cleaned name
            // "AcmeTrading" with invoice 42 and version 3 gives "ACME0004203", and "Li" gives a
            // prefix of "LI".
            returnValue.Append((reBuiltName.Length >= RefPrefixLength ? reBuiltName.Substring(0, RefPrefixLength) : reBuiltName).ToUpper());
            // The formats pad with zeros only. An invoice number above 99999 prints in full, which
            // lengthens the reference.
            returnValue.Append(Child.InvoiceNo.ToString(InvoiceNoFormat));
            returnValue.Append(Child.VersionNo.ToString(VersionNoFormat));

            return returnValue.ToString();
        }
        #endregion

        #region Update Defaults

        public override void UpdateDefaults()
        {
            if (Child == null) return;
            if (Child.InvoiceNo == 0) Child.InvoiceNo = GetNewMaxValue(ReflectionUtility.GetPropertyName<TransactionHeadersTransactionHeader, long>(i => i.InvoiceNo), null, 0);
            // This runs after the invoice number is set, because the reference embeds it. An
            // existing reference is never rebuilt.
            if (string.IsNullOrEmpty(Child.TranRef)) Child.TranRef = GetNewTranRef();
           
            base.UpdateDefaults();
        }
        #endregion
    }
}
