namespace FenviTec.Publisher.Data.XmlEntities
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.XPath;
    using FenviTec.Publisher.Data.DataInterfaces;

    /// <summary>
    /// Builds the XPath queries of the XML data manager. A child is any element below the root that
    /// carries an ID attribute; filter expressions are conditions such as <c>Field=Value</c> joined
    /// by <c>and</c>, each optionally led by <c>not</c>, with the operators of
    /// <see cref="Argument.ExpressionOperators"/> and values quoted or not.
    /// </summary>
    public class XPathHelper
    {
        /// <summary>
        /// Every child element, at any depth below the root.
        /// </summary>
        private const string ChildrenPath = "/*/descendant::*[@ID]";

        /// <summary>
        /// The name of the ID attribute as it is written in a filter.
        /// </summary>
        private const string IdName = "ID";

        /// <summary>
        /// Splits the conditions of a filter expression.
        /// </summary>
        private static readonly Regex AndSplitter = new Regex(@"\s+and\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// Recognises a number, which is compared as a number.
        /// </summary>
        private static readonly Regex NumberPattern = new Regex(@"^-?\d+(\.\d+)?$");

        /// <summary>
        /// Recognises a date such as 2012-11-09 or 2012-11-09 13:45:00.000.
        /// </summary>
        private static readonly Regex DatePattern = new Regex(@"^\d{4}-\d{1,2}-\d{1,2}([ T]\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?)?$");

        /// <summary>
        /// Gets the expression for the child with the given ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns>The expression.</returns>
        public XPathExpression GetXPathExprChildById(int id)
        {
            return GetXPathExpr(string.Format("{0}[@ID={1}]", ChildrenPath, id));
        }

        /// <summary>
        /// Gets the expression for the children whose elements hold the given values;
        /// each row of the array is an element name and the text it must equal.
        /// </summary>
        /// <param name="elements">Rows of [element name, element value].</param>
        /// <returns>The expression.</returns>
        public XPathExpression GetXPathExprChildrenByElementValue(string[,] elements)
        {
            var conditions = new List<string>();
            for (var i = 0; i < elements.GetLength(0); i++)
            {
                conditions.Add(GetXPathFieldName(elements[i, 0]) + "=" + ToXPathLiteral(elements[i, 1]));
            }

            return GetXPathExpr(string.Format("{0}[{1}]", ChildrenPath, string.Join(" and ", conditions)));
        }

        /// <summary>
        /// Gets the expression for every child directly under the root.
        /// </summary>
        /// <returns>The expression.</returns>
        public static XPathExpression GetXPathExprAllChildren()
        {
            return GetXPathExpr("/*/*");
        }

        /// <summary>
        /// Gets the expression for the children that meet a filter expression; an empty filter
        /// gives every child directly under the root.
        /// </summary>
        /// <param name="filterExpressions">The filter expression.</param>
        /// <returns>The expression.</returns>
        public XPathExpression GetXPathFromFilterExpressions(string filterExpressions)
        {
            var conditions = GetXPathConditions(filterExpressions);
            return conditions == null ? GetXPathExprAllChildren() : GetXPathExpr(string.Format("{0}[{1}]", ChildrenPath, conditions));
        }

        /// <summary>
        /// Gets the XPath text for the children under the node with the given ID (the root's
        /// children when the ID is 0) whose roleFunction attribute, a pipe-delimited list, holds any
        /// of the given roles; roles are compared in lower case.
        /// </summary>
        /// <param name="id">The ID of the node to select under, or 0.</param>
        /// <param name="roleFunction">The attribute that holds the roles, e.g. roles or rolesEdit.</param>
        /// <param name="roles">The roles, separated by vertical bars.</param>
        /// <returns>The XPath text.</returns>
        public string GetXPathRolesExpr(int id, string roleFunction, string roles)
        {
            var path = id != 0 ? string.Format("{0}[@ID={1}]/*[@ID]", ChildrenPath, id) : "/*/*";
            var attribute = string.Format("concat('|', translate(@{0}, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz'), '|')", roleFunction);
            var conditions = (roles ?? string.Empty)
                .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(role => string.Format("contains({0}, {1})", attribute, ToXPathLiteral("|" + role.Trim().ToLowerInvariant() + "|")))
                .ToList();
            return string.Format("{0}[{1}]", path, conditions.Count > 0 ? string.Join(" or ", conditions) : "false()");
        }

        /// <summary>
        /// Compiles XPath text.
        /// </summary>
        /// <param name="expression">The XPath text.</param>
        /// <returns>The expression.</returns>
        public static XPathExpression GetXPathExpr(string expression)
        {
            return XPathExpression.Compile(expression);
        }

        /// <summary>
        /// Gets the nodes of a document that an expression selects.
        /// </summary>
        /// <param name="xmlDoc">The document.</param>
        /// <param name="xpathExpr">The expression.</param>
        /// <returns>The nodes.</returns>
        public static XmlNodeList GetNodes(XmlDocument xmlDoc, XPathExpression xpathExpr)
        {
            return xmlDoc.SelectNodes(xpathExpr.Expression);
        }

        /// <summary>
        /// Gets the expression for the largest value of a field among all children, e.g. @ID.
        /// </summary>
        /// <param name="fieldName">The element or attribute name.</param>
        /// <returns>The expression; it selects the node that holds the largest value.</returns>
        public static XPathExpression GetXPathExprMaxValue(string fieldName)
        {
            return GetXPathExprMaxValueByField(fieldName, null, null);
        }

        /// <summary>
        /// Gets the expression for the largest value of a field among the children whose key field
        /// equals the key value; with no key name, among all children.
        /// </summary>
        /// <param name="fieldName">The field whose largest value is wanted.</param>
        /// <param name="keyName">The key field, or null.</param>
        /// <param name="keyValue">The key value.</param>
        /// <returns>The expression; it selects the node that holds the largest value.</returns>
        public static XPathExpression GetXPathExprMaxValueByField(string fieldName, string keyName, string keyValue)
        {
            var children = string.IsNullOrEmpty(keyName) ? ChildrenPath : string.Format("{0}[{1}={2}]", ChildrenPath, GetXPathFieldName(keyName), ToXPathValue(keyValue));
            var values = string.Format("{0}/{1}", children, GetXPathFieldName(fieldName));
            return GetXPathExpr(string.Format("{0}[not(. < {0})]", values));
        }

        /// <summary>
        /// Writes a text as an XPath string literal.
        /// </summary>
        /// <param name="value">The text.</param>
        /// <returns>The literal.</returns>
        public static string ToXPathLiteral(string value)
        {
            value = value ?? string.Empty;
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }

            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }

            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// Turns filter expressions into one XPath condition, or null when there are none.
        /// </summary>
        /// <param name="filterExpressions">The filter expressions.</param>
        /// <returns>The condition.</returns>
        private static string GetXPathConditions(string filterExpressions)
        {
            if (string.IsNullOrWhiteSpace(filterExpressions))
            {
                return null;
            }

            var conditions = new List<string>();
            foreach (var expression in AndSplitter.Split(filterExpressions.Trim()))
            {
                var condition = expression.Trim();
                var negate = condition.StartsWith("not ", StringComparison.OrdinalIgnoreCase);
                if (negate)
                {
                    condition = condition.Substring(4).Trim();
                }

                var expressionOperator = Argument.ExpressionOperators.FirstOrDefault(o => condition.IndexOf(o, StringComparison.Ordinal) > 0);
                if (expressionOperator == null)
                {
                    throw new ArgumentException(string.Format("No operator in filter expression '{0}'.", expression), "filterExpressions");
                }

                var position = condition.IndexOf(expressionOperator, StringComparison.Ordinal);
                var field = GetXPathFieldName(condition.Substring(0, position).Trim());
                var value = condition.Substring(position + expressionOperator.Length).Trim();
                var xpathOperator = expressionOperator == "<>" ? "!=" : expressionOperator;

                string xpath;
                DateTime date;
                var unquoted = value.Trim('\'', '"');
                if (DatePattern.IsMatch(unquoted) && DateTime.TryParse(unquoted, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    // XPath 1.0 has no dates: both sides become yyyyMMddHHmmss numbers.
                    xpath = string.Format("number(substring(translate({0}, '-:T', ''), 1, 14)) {1} {2}", field, xpathOperator, date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                }
                else
                {
                    xpath = string.Format("{0} {1} {2}", field, xpathOperator, ToXPathValue(value));
                }

                conditions.Add(negate ? "not(" + xpath + ")" : xpath);
            }

            return string.Join(" and ", conditions);
        }

        /// <summary>
        /// Maps a field name to its XPath form: ID is an attribute, any other name an element.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <returns>The XPath name.</returns>
        private static string GetXPathFieldName(string fieldName)
        {
            return string.Equals(fieldName, IdName, StringComparison.Ordinal) ? "@" + IdName : fieldName;
        }

        /// <summary>
        /// Writes a filter value for XPath: numbers as they are, anything else as a string literal
        /// without the quotes it may already have.
        /// </summary>
        /// <param name="value">The value as written in the filter.</param>
        /// <returns>The XPath value.</returns>
        private static string ToXPathValue(string value)
        {
            if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
            {
                return ToXPathLiteral(value.Substring(1, value.Length - 2));
            }

            return NumberPattern.IsMatch(value) ? value : ToXPathLiteral(value);
        }
    }
}
