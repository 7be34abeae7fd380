using FenviTec.Publisher.Data.DataInterfaces;

namespace FenviTec.Publisher.Data.DataManagers
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Text;
    using FenviTec.Common.System.Reflection;
    using FenviTec.Publisher.Data.DataEntities;

    /// <summary>
    /// The PriceHistory DataManager.
    /// </summary>
    public partial class EmPriceHistoriesPriceCodes
        : EmBase<PriceHistoriesPriceCode, PriceHistoriesPriceHistoryPriceCode>
    {
        /// <summary>
        /// FK for parent element....
        /// </summary>
        private readonly EmPriceHistories _emPriceHistories;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmPriceHistoriesPriceCodes"/> class.
        /// </summary>
        public EmPriceHistoriesPriceCodes()
        {
            // used for the foreign reference key
            _emPriceHistories = new EmPriceHistories();
            
            // Takes the foreign key name from the price-history manager, so both managers filter
            // on the same key.
            ForeignKeyFieldName = _emPriceHistories.ForeignKeyFieldName;
            OrdinalFieldName = ReflectionUtility.GetPropertyName<PriceHistoriesPriceHistoryPriceCode, int>(i => i.Ordinal);  
        }

        #region Selection methods

        /// <summary>
        /// The select for XmlDataSource
        /// </summary>
        /// <param name="SortExpression">
        /// </param>
        /// <param name="SortDirection">
        /// </param>
        /// <param name="FilterExpressions">
        /// </param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.DmBase`TChild`TParent[].
        /// </returns>
        public override PriceHistoriesPriceHistoryPriceCode[] Select(
            string SortExpression, string SortDirection, string FilterExpressions)
        {
            // Loads the rows first, then sorts them in memory.
            return Sort(SelectPriceHistoriesPriceCodes(FilterExpressions), SortExpression, SortDirection).ToArray();
        }

        /// <summary>
        /// Defines the way the selection is made along with the source type being defined by the field
        /// in the web.Config - DataSource
        /// </summary>
        /// <param name="filterExpressions">
        /// defining the Where (SQL) or filter (queryable collections) part of the query.
        /// </param>
        /// <returns>
        /// A list of PriceHistoriesPriceCodes
        /// </returns>
        public List<PriceHistoriesPriceHistoryPriceCode> SelectPriceHistoriesPriceCodes(string filterExpressions)
        {
            // choosing the type of system... Web.config has the type of system... Sql, Xml, Oracle, etc.
            if (!string.Equals(ConfigurationManager.AppSettings["DataManager"], "DmDbSql"))
            {
                // Any DataManager setting other than exactly "DmDbSql", including a missing one,
                // goes to the XML store, and the comparison is case-sensitive.
                return SelectPriceHistoriesPriceCodesXml(filterExpressions);
            }

            return SelectPriceHistoriesPriceCodesSql(filterExpressions);
        }

        /// <summary>
        /// The select PriceHistories by product sql.
        /// Cannot be generified.
        /// </summary>
        /// <param name="filterExpressions">
        /// The filter expressions.
        /// </param>
        /// <returns>
        /// A List of PriceHistoriesPriceHistoryPriceCode
        /// </returns>
        private List<PriceHistoriesPriceHistoryPriceCode> SelectPriceHistoriesPriceCodesSql(string filterExpressions)
        {
            // working on SQL dbs, ORMs... etc.
            var dmDb = new DmDbSql<PriceHistoriesPriceCode, PriceHistoriesPriceHistoryPriceCode>(
                ForeignKeyFieldName);

            // The computed column puts price ordinal before history ordinal, and the rows are
            // ordered by it below. For example, price 3 with history 7 gives 307, which assumes
            // history ordinals stay below 100. The LEFT JOIN keeps history rows that have no price.
            var sbSql = new StringBuilder(
                "SELECT ph.*,\r\n        p.Code,\r\n        p.Name AS PriceName,\r\n        p.Ordinal * 100 + ph.Ordinal,\r\n        (SELECT ProductName FROM tblProduct prod\r\n        WHERE prod.ProductID = ph.ProductID) AS ProductName\r\n\t\t\t\tFROM tblPriceHistory ph\r\n        LEFT JOIN tblPrice p\r\n        ON ph.PriceID = p.PriceID");

            // Stays null when there is no filter, and the unfiltered query is then run with no
            // parameters.
            List<Argument> args = null;

            if (!string.IsNullOrEmpty(filterExpressions))
            {
                args = DmBase.ParseFilterExpressions<PriceHistoriesPriceCode, PriceHistoriesPriceHistoryPriceCode>(filterExpressions);
                if (args.Count > 0)
                {
                    // The filter arguments become SQL parameters joined by AND.
                    sbSql.Append(" WHERE ").Append(dmDb.GetSqlParamArgs(args, "AND", true));
                }
            }

            sbSql.Append(" ORDER BY p.Ordinal * 100 + ph.Ordinal");

            return dmDb.SelectChildrenByExpression<PriceHistoriesPriceHistoryPriceCode>(sbSql.ToString(), args);
        }
        #endregion Selection methods
    }
}
