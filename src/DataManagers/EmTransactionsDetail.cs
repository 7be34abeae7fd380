/*
 * Loads transaction detail rows. The "DataManager" app setting picks the path: exactly "DmDbSql"
 * runs the SQL query, and any other value, including a missing one, uses the XML path. The id
 * lookup builds a one-term filter and keeps the first match. Select filters first and then sorts.
 * The SQL path joins transactions to their header, product, category, subcategory and price, adds
 * a WHERE clause built from the parsed filter, and always orders by category and subcategory.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using FenviTec.Publisher.Data.DataEntities;
using FenviTec.Publisher.Data.DataInterfaces;

namespace FenviTec.Publisher.Data.DataManagers
{
    public partial class EmTransactionsDetail
        : EmBase<TransactionsDetails, TransactionsDetailsTransactionDetail>
    {
        /// <summary>
        /// Used only in the constructor, to copy its ForeignKeyFieldName.
        /// </summary>
        private readonly EmTransactions _emTransactions;

        public EmTransactionsDetail()
        {
            _emTransactions = new EmTransactions();
            // This value is later handed to the DmDbSql instance that runs the SQL path.
            ForeignKeyFieldName = _emTransactions.ForeignKeyFieldName;
        }

        public override TransactionsDetailsTransactionDetail SelectChildById(int ID)
        {
            return SelectTransactionsDetails(ID);
        }

        public override TransactionsDetailsTransactionDetail[] Select(string SortExpression,
                                          string SortDirection,
                                          string FilterExpressions)
        {
            // Sorting runs on the already filtered list, so the sort expression only reorders rows
            // and never removes any.
            return Sort(SelectTransactionsDetails(FilterExpressions), SortExpression, SortDirection).ToArray();
        }

        public TransactionsDetailsTransactionDetail SelectTransactionsDetails(int id)
        {
            var filterExpressions = string.Format("{0}={1}", IdFieldName, id);
            // For id 42 the filter is "<IdFieldName>=42". The setting comparison is ordinal and
            // case-sensitive, so "dmdbsql" falls through to XML.
            var list = string.Equals(ConfigurationManager.AppSettings["DataManager"], "DmDbSql") ?
                    SelectTransactionsDetailsSql(filterExpressions) :
                    SelectTransactionsDetailsXml(filterExpressions);
            // Returns null when nothing matches. When several rows match, only the first is kept.
            return (list.Count > 0) ? list[0] : null;
        } // public TransactionsDetailsTransactionDetail SelectTransactionsDetails(int id)

        /// <summary>
        /// Selects a list of transaction details based on a comma-separated filter expression
        /// </summary>
        /// <param name="filterExpressions">e.g. "LastUpdatedDateTime >= $today()" or "LastUpdatedDateTime >= '2012-11-09 00:00:00.000'"</param>
        /// <returns></returns>
        public List<TransactionsDetailsTransactionDetail> SelectTransactionsDetails(string filterExpressions)
        {
            return string.Equals(ConfigurationManager.AppSettings["DataManager"], "DmDbSql")
                       ? SelectTransactionsDetailsSql(filterExpressions)
                       : SelectTransactionsDetailsXml(filterExpressions);
        } // public List<TransactionsDetails.TransactionsDetailsTransactionDetail> SelectTransactionsDetails(string filterExpressions)

        private List<TransactionsDetailsTransactionDetail> SelectTransactionsDetailsSql(string filterExpressions)
        {
            // Typed on Transactions, so parsing and parameter building follow transaction fields
            // even though rows map to the detail type.
            var dm = new DmDbSql<Transactions, TransactionsTransaction>(ForeignKeyFieldName);
            var sql = new StringBuilder("SELECT"
        + " pc.ProductCatName"
        + " , psc.ProductSubCatName"
        + " , t.*, p.* , th.*, pr.Name"
        + " FROM tblTransaction t"
        + " INNER JOIN tblTransactionHeader th"
        + " ON t.InvoiceNo = th.InvoiceNo"
        + " INNER JOIN tblProduct p"
        + " ON t.ProductID = p.ProductID"
        + " LEFT JOIN tblProductCat pc"
        + " ON p.ProductCatID = pc.ProductCatID"
        + " LEFT JOIN tblProductSubCat psc"
        + " ON p.ProductSubCatID = psc.ProductSubCatID"
        + " LEFT JOIN tblPrice pr"
        + " ON t.PriceID = pr.PriceID");
            // Stays null for an empty filter, so the query runs unfiltered with no arguments.
            List<Argument> args = null;
            if (!String.IsNullOrEmpty(filterExpressions))
            {
                args = DmBase.ParseFilterExpressions<Transactions, TransactionsTransaction>(filterExpressions);
                var whereClause = dm.GetSqlParamArgs(args, "AND", true);
                // Skipped when parsing yields no clause, so the SQL never ends in a bare WHERE.
                if (!string.IsNullOrEmpty(whereClause))
                {
                    sql.AppendFormat(" WHERE {0}", whereClause);
                }
            }
            // Must be appended after WHERE, since ORDER BY has to close the statement.
            sql.Append(" ORDER BY pc.Ordinal, pc.ProductCatName"
        + " , psc.Ordinal, psc.ProductSubCatName");

            return dm.SelectChildrenByExpression<TransactionsDetailsTransactionDetail>(sql.ToString(), args);
        } // private List<TransactionsDetailsTransactionDetail> SelectTransactionsDetailsSql(string filterExpressions)

    }
}
