namespace FenviTec.Publisher.Data.DataInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using FenviTec.Publisher.Data.Interfaces;
    using FenviTec.Publisher.Data.XmlEntities;

    /// <summary>
    /// Selection and update by field of the XML data manager.
    /// </summary>
    public partial class DmXmlXPath<TParent, TChild>
    {
        /// <summary>
        /// Gets the first child whose field holds the given value.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldValue">The value.</param>
        /// <returns>The child, or default when none matches.</returns>
        public TChild SelectChildByFieldValue<T>(string fieldName, T fieldValue)
        {
            var parent = this.SelectChildrenByFieldValue(fieldName, fieldValue);
            if (!Equals(parent, default(TParent)) && parent.Items != null && parent.Items.Length > 0)
            {
                return parent.Items[0];
            }

            return default(TChild);
        }

        /// <summary>
        /// Gets the children whose field holds the given value, compared as text.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldValue">The value.</param>
        /// <returns>The children, or default when none matches.</returns>
        public TParent SelectChildrenByFieldValue<T>(string fieldName, T fieldValue)
        {
            return this.SelectChildrenByParams(new[,] { { fieldName, Convert.ToString(fieldValue, CultureInfo.InvariantCulture) } });
        }

        /// <summary>
        /// Gets the nodes that an XPath expression selects, each read as a T. Each argument's
        /// parameter name in the expression is replaced by its value as an XPath literal.
        /// </summary>
        /// <typeparam name="T">The entity type each node is read as.</typeparam>
        /// <param name="expression">The XPath expression.</param>
        /// <param name="args">The arguments, or null.</param>
        /// <returns>The entities.</returns>
        public List<T> SelectChildrenByExpression<T>(string expression, List<Argument> args) where T : IDataEntity
        {
            if (args != null)
            {
                // Longer names first, so that @Price1 is not taken for @Price.
                foreach (var arg in args.OrderByDescending(a => a.ParamName.Length))
                {
                    expression = expression.Replace(arg.ParamName, XPathHelper.ToXPathLiteral(Convert.ToString(arg.Value, CultureInfo.InvariantCulture)));
                }
            }

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            var children = new List<T>();
            foreach (XmlNode node in XPathHelper.GetNodes(xmlDoc, XPathHelper.GetXPathExpr(expression)))
            {
                var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(node.LocalName) { Namespace = node.NamespaceURI });
                children.Add((T)serializer.Deserialize(new XmlNodeReader(node)));
            }

            return children;
        }

        /// <summary>
        /// Writes only the named fields of the child onto its stored record.
        /// </summary>
        /// <param name="child">The child that holds the new values.</param>
        /// <param name="fieldNames">The fields to write.</param>
        /// <returns>The amount of records affected.</returns>
        public int UpdateChildFields(TChild child, List<string> fieldNames)
        {
            var stored = this.SelectChildById(child.ID);
            if (Equals(stored, default(TChild)) || fieldNames.Count == 0)
            {
                return 0;
            }

            foreach (var fieldName in fieldNames)
            {
                foreach (var name in new[] { fieldName, fieldName + SpecifiedFieldSuffix })
                {
                    var property = typeof(TChild).GetProperty(name);
                    if (property != null && property.CanWrite)
                    {
                        property.SetValue(stored, property.GetValue(child, null), null);
                    }
                }
            }

            return this.UpdateChild(stored, 0, 0);
        }
    }
}
