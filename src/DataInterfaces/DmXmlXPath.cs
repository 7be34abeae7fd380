namespace FenviTec.Publisher.Data.DataInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.XPath;

    using FenviTec.Common.System.Reflection;
    using FenviTec.Publisher.Common;
    using FenviTec.Publisher.Common.Utilities;
    using FenviTec.Publisher.Data.Interfaces;
    using FenviTec.Publisher.Data.XmlEntities;

    /// <summary>
    /// This class manages the manipulation of XML files as supporting DataEntities.
    /// </summary>
    public partial class DmXmlXPath<TParent, TChild>
        : DmXmlCommon<TParent, TChild>, IDataManager<TParent, TChild>
        where TParent : IDataEntities<TChild>
        where TChild : IDataEntity
    {
        /// <summary>
        /// Gets the parent parent entity featured in a list in the XML file.
        /// </summary>
        public TParent Parent { get; private set; }

        #region Insert methods.

        /// <summary>
        /// Inserts this child to the XML file.
        /// </summary>
        /// <param name="child">The Entities Object to be inserted.</param>
        /// <param name="parentNodeId">The ID of the parent node.</param>
        /// <param name="preceedingSiblingNodeId">The ID of preceeding sibling node.</param>
        /// <returns>The amount of records inserted.</returns>
        public int InsertChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            // Every write method here reloads the whole file and saves it back, so each call costs
            // a full read and a full write.
            int recordsAffected;

            try
            {
                // The XmlSerializer skips a value whose matching "...Specified" flag is false, so
                // the flags are set before the entity is turned into XML.
                UpdateSpecifiedFields(child);

                var xmlDoc = new XmlDocument();
                xmlDoc.Load(FileName);

                var parentNode = GetParentNode(xmlDoc, parentNodeId);

                var childNode = CreateNodeFromChild(child);

                // The sign of the sibling ID picks the position: 0 appends as the last child, a
                // positive value inserts after the node with that ID, and a negative value
                // prepends as the first child.
                if (preceedingSiblingNodeId == 0)
                {
                    // The new node belongs to another document, so it has to be imported before it
                    // can be attached here.
                    parentNode.AppendChild(xmlDoc.ImportNode(childNode, true));
                }
                else if (preceedingSiblingNodeId > 0)
                {
                    // With no document element, nothing is inserted, yet the file is still saved
                    // and 1 is returned.
                    if (xmlDoc.DocumentElement != null)
                    {
                        var siblingNode = xmlDoc.DocumentElement.SelectSingleNode("//*[@ID=$ID]".Replace("$ID", preceedingSiblingNodeId.ToString()));
                        // If no node carries the sibling ID, siblingNode is null and InsertAfter
                        // then puts the new node first in the parent.
                        parentNode.InsertAfter(xmlDoc.ImportNode(childNode, true), siblingNode);
                    }
                }
                else
                {
                    parentNode.PrependChild(xmlDoc.ImportNode(childNode, true));
                }

                xmlDoc.Save(FileName);

                recordsAffected = 1;
            }
            catch (Exception ex)
            {
                // Failures are not thrown here; they are appended to MessageSb and the call
                // returns 0.
                MessageSb.Append(ex.Message);
                recordsAffected = 0;
            }

            return recordsAffected;
        }

        /// <summary>
        /// Update as insert method.
        /// </summary>
        /// <param name="child">The child DataEntity.</param>
        /// <returns>
        /// records affected.
        /// </returns>
        public int Update(TChild child)
        {
            // Passing 0 for both IDs makes the updated node the last child of the document root.
            return UpdateChild(child, 0, 0);
        }

        /// <summary>
        /// Updates the child Entity in the XML file.
        /// </summary>
        /// <param name="child">The child Entity object to be updated.</param>
        /// <param name="parentNodeId">The ID of the parent node.</param>
        /// <param name="preceedingSiblingNodeId">The ID of preceeding sibling node.</param>
        /// <returns>The amount of records affected</returns>
        public int UpdateChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            int recordsAffected;

            try
            {
                UpdateSpecifiedFields(child);

                var xmlDoc = new XmlDocument();
                xmlDoc.Load(FileName);

                if (xmlDoc.DocumentElement != null)
                {
                    // The existing node is matched on the ID attribute anywhere in the document,
                    // and the first match in document order is used.
                    var childNode = xmlDoc.DocumentElement.SelectSingleNode("//*[@ID=$ID]".Replace("$ID", child.ID.ToString()));
                    if (childNode == null)
                    {
                        // No node has the ID, so nothing is updated, as on the SQL store.
                        return 0;
                    }

                    var parentNode = GetParentNode(xmlDoc, parentNodeId);

                    try
                    {
                        var newChildNode = CreateNodeFromChild(child);

                        // This merges rather than replaces: child elements found in both nodes
                        // take the new text, new ones are appended, and elements whose name is
                        // only in the old node are kept.
                        if (newChildNode.ChildNodes.Count > 0)
                        {
                            var matched = new List<XmlNode>();
                            foreach (XmlNode newNode in newChildNode.ChildNodes)
                            {
                                var match = false;
                                foreach (XmlNode oldNode in childNode.ChildNodes)
                                {
                                    // Elements are matched by name, each old element once and in
                                    // order, so the items of a repeated element keep their places.
                                    if (!match && newNode.Name == oldNode.Name && !matched.Contains(oldNode))
                                    {
                                        if (newNode.InnerText != oldNode.InnerText)
                                        {
                                            oldNode.InnerText = newNode.InnerText;
                                        }

                                        matched.Add(oldNode);
                                        match = true;
                                    }
                                }

                                if (!match)
                                {
                                    matched.Add(childNode.AppendChild(xmlDoc.ImportNode(newNode, true)));
                                }
                            }

                            // Old items of a repeated element beyond the new ones are no longer in
                            // the list.
                            for (var index = childNode.ChildNodes.Count - 1; index >= 0; index--)
                            {
                                var oldNode = childNode.ChildNodes[index];
                                if (!matched.Contains(oldNode) && newChildNode[oldNode.Name] != null)
                                {
                                    childNode.RemoveChild(oldNode);
                                }
                            }
                        }

                        // Attributes are merged the same way, so an attribute left out of the new
                        // node keeps its old value.
                        if (newChildNode.Attributes.Count > 0)
                        {
                            foreach (XmlAttribute newAttIn in newChildNode.Attributes)
                            {
                                var match = false;
                                foreach (XmlAttribute oldAttIn in childNode.Attributes)
                                {
                                    if (newAttIn.Name == oldAttIn.Name)
                                    {
                                        if (newAttIn.Value != oldAttIn.Value)
                                        {
                                            oldAttIn.Value = newAttIn.Value;
                                        }

                                        match = true;
                                    }
                                }

                                if (!match)
                                {
                                    var newAtt = xmlDoc.CreateAttribute(newAttIn.Name);
                                    newAtt.Value = newAttIn.Value;
                                    childNode.Attributes.Append(newAtt);
                                }
                            }
                        }

                        // The node is detached before it is placed again, so an update can also
                        // move it to a different parent or position.
                        childNode.ParentNode.RemoveChild(childNode);
                        if (preceedingSiblingNodeId == 0)
                        {
                            // childNode already belongs to xmlDoc; the import adds a deep copy of
                            // it, and the detached original is dropped.
                            parentNode.AppendChild(xmlDoc.ImportNode(childNode, true));
                        }
                        else
                        {
                            var siblingNode = xmlDoc.DocumentElement.SelectSingleNode("//*[@ID=$ID]".Replace("$ID", preceedingSiblingNodeId.ToString()));
                            parentNode.InsertAfter(xmlDoc.ImportNode(childNode, true), siblingNode);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is rethrown as a plain Exception, so the original exception
                        // type and stack trace are lost.
                        throw new Exception(ex.Message);
                    }
                }

                xmlDoc.Save(FileName);

                recordsAffected = 1;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return recordsAffected;
        }

        #endregion Insert methods.

        #region Selection methods.

        /// <summary>
        /// Reads the Entities out of file.
        /// </summary>
        /// <returns>the Entities Object.</returns>
        public TParent SelectParent()
        {
            var serializer = new XmlSerializer(typeof(TParent));
            var file = new FileInfo(FileName);

            TParent parentEntities;
            using (Stream stream = file.OpenRead())
            {
                // Reading through the serializer needs a root element that matches TParent.
                parentEntities = (TParent)serializer.Deserialize(stream);
            }

            return parentEntities;
        }

        /// <summary>
        /// Gets a DataEntity determined by its Id.
        /// </summary>
        /// <param name="id">
        /// The id of the DataEntity.
        /// </param>
        /// <returns>
        /// An TChild.
        /// </returns>
        public TChild SelectChildById(int id)
        {
            var xPath = new XPathHelper();
            // The first node the expression returns becomes the entity.
            return this.SelectChild(xPath.GetXPathExprChildById(id));
        }

        /// <summary>
        /// Gets a DataEntity determined by fields and their values defined
        /// in the element array.
        /// </summary>
        /// <param name="elements">
        /// The elements.
        /// </param>
        /// <returns>
        /// An TChild.
        /// </returns>
        public TChild SelectChildByParams(string[,] elements)
        {
            var xPath = new XPathHelper();
            return this.SelectChild(xPath.GetXPathExprChildrenByElementValue(elements));
        }

        /// <summary>
        /// Gets a list of ChildEntities determined by query within the
        /// XML file specific to an XML application.
        /// </summary>
        /// <returns>
        /// The select.
        /// </returns>
        public TParent SelectAllChildren()
        {
            return this.SelectNodes(XPathHelper.GetXPathExprAllChildren());
        }

        /// <summary>
        /// Gets a list of ChildEntities determined by param in the sql string
        /// specific to an Sql application.
        /// </summary>
        /// <param name="filterExpressions">the filter expressions for the XPath statement</param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.Select`TParent`TChild.
        /// </returns>
        public TParent SelectChildrenByFilterExpressions(string filterExpressions)
        {
            TParent entityParent;
            // A null or empty filter returns every child instead of matching nothing.
            if (!string.IsNullOrEmpty(filterExpressions))
            {
                var xPath = new XPathHelper();
                entityParent = this.SelectNodes(xPath.GetXPathFromFilterExpressions(filterExpressions));
            }
            else
            {
                entityParent = this.SelectAllChildren();
            }

            return entityParent;
        }

        /// <summary>
        /// Gets a list of ChildEntities determined by param in the sql string
        /// specific to an Sql application.
        /// </summary>
        /// <param name="id">
        /// The id of the entity
        /// </param>
        /// <param name="roleFunction">
        /// The Function in the current selection context.
        /// </param>
        /// <param name="roles">
        /// The roles: values separated by vertical slashes.
        /// </param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.Select`TParent`TChild.
        /// </returns>
        public TParent SelectChildrenByRoles(int id, string roleFunction, string roles)
        {
            var xPath = new XPathHelper();
            var expr = xPath.GetXPathRolesExpr(id, roleFunction, roles);
            return this.SelectParentByExpression(expr);
        }

        /// <summary>
        /// Gets a list of ChildEntities determined by param in the sql string
        /// specific to an Sql application.
        /// </summary>
        /// <param name="filterExpressions">
        /// The filter expressions.
        /// </param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.Select`TParent`TChild.
        /// </returns>
        public TChild SelectChildByFilterExpressions(string filterExpressions)
        {
            TParent parent = this.SelectChildrenByFilterExpressions(filterExpressions);
            // Returns the first child that matches the filter, or default when there is none.
            if (!Equals(parent, default(TParent)) && parent.Items != null && parent.Items.Length > 0)
            {
                return parent.Items[0];
            }

            return default(TChild);
        }

        /// <summary>
        /// The select by params.
        /// </summary>
        /// <param name="elements">
        /// The elements.
        /// </param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.Select`TParent`TChild.
        /// </returns>
        public TParent SelectChildrenByParams(string[,] elements)
        {
            var xPath = new XPathHelper();

            return this.SelectNodes(xPath.GetXPathExprChildrenByElementValue(elements));
        }

        /// <summary>
        /// Gets a collection of ChildEntities determined by query within the
        /// XML file specific to an XML application.
        /// </summary>
        /// <param name="xpathExpr">
        /// The xpath Expr.
        /// </param>
        /// <returns>
        /// A FenviTec.Publisher.Data.Interfaces.IDataEntity.
        /// </returns>
        private TChild SelectChild(XPathExpression xpathExpr)
        {
            // If nothing matches, SelectChildNode returns null and so does this, as the other
            // data managers do.
            var node = this.SelectChildNode(xpathExpr);
            return node == null ? default(TChild) : CreateChildFromNode(node);
        }

        /// <summary>
        /// Gets a collection of ChildEntities determined by query within the
        /// XML fileSpecific to an XML application.
        /// </summary>
        /// <param name="xpathExpr">
        /// The xpath Expr.
        /// </param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.Select`TParent`TChild.
        /// </returns>
        /// <exception cref="Exception">
        /// </exception>
        private TParent SelectNodes(XPathExpression xpathExpr)
        {
            // Stays default (null for a class type) when no node matches, so callers receive null
            // and not an empty parent.
            var entityParent = default(TParent);

            var xmlDoc = new XmlDocument();

            // The file name is checked here before the load, so an empty name is reported with
            // this message.
            if (!string.IsNullOrEmpty(this.FileName))
            {
                xmlDoc.Load(FileName);
                var nodeList = XPathHelper.GetNodes(xmlDoc, xpathExpr);

                if (nodeList.Count > 0)
                {
                    entityParent = this.CreateParentFromChildNodes(nodeList);
                }
            }
            else
            {
                throw new Exception("Filename cannot be null");
            }

            return entityParent;
        }

        /// <summary>
        /// Gets a collection of ChildEntities determined by an expression with the
        /// XML file, appropriate only for the roles types.
        /// </summary>
        /// <param name="expression">
        /// The expression.
        /// </param>
        /// <returns>
        /// A TParent.
        /// </returns>
        public TParent SelectParentByExpression(string expression)
        {
            return this.SelectNodes(XPathHelper.GetXPathExpr(expression));
        }
        #endregion Selection methods.

        #region Delete methods.

        /// <summary>
        /// Deletes a child node from the XML file.
        /// </summary>
        /// <param name="id">The ID value of the node to be removed.</param>
        /// <returns>The amount of records affected.</returns>
        public int DeleteChild(int id)
        {
            int recordsAffected = 0;

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            // Only the first element with this ID is removed, and the file is written only when a
            // node was found.
            var cNode = xmlDoc.SelectSingleNode("//*[@ID=" + id + "]");
            if (cNode != null)
            {
                cNode.ParentNode.RemoveChild(cNode);
                xmlDoc.Save(FileName);
                recordsAffected = 1;
            }

            return recordsAffected;
        }

        /// <summary>
        /// The delete.
        /// </summary>
        /// <param name="filterExpressions">
        /// The filter expressions.
        /// </param>
        /// <returns>
        /// The FenviTec.Publisher.Data.DataInterfaces.Select`TParent`TChild.
        /// </returns>
        public int DeleteChildrenByFilterExpressions(string filterExpressions)
        {
            int recordsAffected = 0;

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            var xPath = new XPathHelper();
            var nodeList = XPathHelper.GetNodes(xmlDoc, xPath.GetXPathFromFilterExpressions(filterExpressions));
            // The file is saved even when no node matches, and the return value counts the removed
            // nodes.
            foreach (XmlNode node in nodeList)
            {
                node.ParentNode.RemoveChild(node);
                recordsAffected++;
            }

            xmlDoc.Save(FileName);
            return recordsAffected;
        }

        #endregion Delete methods.

        #region Private methods.

        /// <summary>
        /// Creates and returns an TChild type from a node.
        /// </summary>
        /// <param name="xpathExpr">the expression to identify the node</param>
        /// <returns>A DataEntity</returns>
        private XmlNode SelectChildNode(XPathExpression xpathExpr)
        {
            XmlNode node = null;

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(this.FileName);

            var list = XPathHelper.GetNodes(xmlDoc, xpathExpr);

            if (list.Count > 0)
            {
                node = list.Item(0);
            }

            return node;
        }

        /// <summary>
        /// Creates and returns an XmlNode from Entities.
        /// </summary>
        /// <param name="childEntity">the DataEntity to create the child</param>
        /// <returns>A node</returns>
        private XmlNode CreateNodeFromChild(TChild childEntity)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            XmlNode newChildNode = null;
            if (xmlDoc.DocumentElement != null)
            {
                var parentEntity = this.CreateParentEntity();
                parentEntity.Items = new[] { childEntity };

                var strEntityFragment = XmlSerializationHelper.SerializeObject(parentEntity);

                var docEntityFragment = new XmlDocument();
                docEntityFragment.LoadXml(strEntityFragment);

                newChildNode = docEntityFragment.SelectSingleNode("/*/*");
            }

            return newChildNode;
        }

        /// <summary>
        /// Creates and returns an TChild type from a node.
        /// </summary>
        /// <param name="node">the node to create a DataEntity from</param>
        /// <returns>A DataEntity</returns>
        private static TChild CreateChildFromNode(XmlNode node)
        {
            var doc = new XmlDocument();
            TChild childEntity = default(TChild);

            // The node is wrapped in a root named after TParent, in the file's namespace as in the
            // other helpers, so the parent serializer can read it back as a one-item list.
            var newDocEl = doc.CreateElement(typeof(TParent).Name, node.OwnerDocument.DocumentElement.NamespaceURI);
            newDocEl.PrependChild(doc.ImportNode(node, true));

            var reader = new XmlNodeReader(newDocEl);
            var ser = new XmlSerializer(typeof(TParent));

            var parentEntity = (TParent)ser.Deserialize(reader);

            if (parentEntity.Items != null)
            {
                // Takes the first item; an empty Items array would throw here.
                childEntity = parentEntity.Items[0];
            }

            return childEntity;
        }

        /// <summary>
        /// Creates and returns an entity Entities from node list that generates from
        /// a query.
        /// </summary>
        /// <param name="nodeList">the node list that is generated by the query</param>
        /// <returns>A Entities Object</returns>
        private TParent CreateParentFromChildNodes(XmlNodeList nodeList)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            var newDoc = new XmlDocument();

            var ser = new XmlSerializer(typeof(TParent));
            if (xmlDoc.DocumentElement != null)
            {
                // The new root uses the file's namespace, so the copied child elements keep their
                // meaning when deserialized.
                var newParentDocEl = newDoc.CreateElement(typeof(TParent).Name, xmlDoc.DocumentElement.NamespaceURI);

                foreach (XmlNode node in nodeList)
                {
                    newParentDocEl.AppendChild(newDoc.ImportNode(node, true));
                }

                var queryReader = new XmlNodeReader(newParentDocEl);

                return (TParent)ser.Deserialize(queryReader);
            }

            return default(TParent);
        }

        /// <summary>
        /// The create Entities Object.
        /// </summary>
        /// <returns>
        /// The Entities Object.
        /// </returns>
        private TParent CreateParentEntity()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            var newDoc = new XmlDocument();

            if (xmlDoc.DocumentElement != null)
            {
                // Deserializing an empty root gives a parent with default members, ready to
                // receive Items.
                var newEl = newDoc.CreateElement(typeof(TParent).Name, xmlDoc.DocumentElement.NamespaceURI);

                var queryReader = new XmlNodeReader(newEl);
                var ser = new XmlSerializer(typeof(TParent));

                return (TParent)ser.Deserialize(queryReader);
            }

            return default(TParent);
        }

        /// <summary>
        /// The get parent node.
        /// </summary>
        /// <param name="xmlDoc">
        /// The xml doc.
        /// </param>
        /// <param name="parentNodeId">
        /// The parent node id.
        /// </param>
        /// <returns>
        /// The System.Xml.XmlNode.
        /// </returns>
        private static XmlNode GetParentNode(XmlDocument xmlDoc, int parentNodeId)
        {
            XmlNode parentNode = null;

            // A parent ID of 0 means the document root, and an ID that is not found gives null.
            if (parentNodeId != 0)
            {
                if (xmlDoc.DocumentElement != null)
                {
                    parentNode = xmlDoc.DocumentElement.SelectSingleNode("//*[@ID=" + parentNodeId + "]");
                }
            }
            else
            {
                parentNode = xmlDoc.DocumentElement;
            }

            return parentNode;
        }

        /// <summary>
        /// The update specified fields.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        private static void UpdateSpecifiedFields(TChild entity)
        {
            var entityType = entity.GetType();
            try
            {
                foreach (PropertyInfo propInf in entityType.GetProperties())
                {
                    // The && binds tighter than ||, so the name check applies only to bool
                    // properties and the MinValue check only to DateTime ones. Every short, int,
                    // long and decimal property always has its flag set.
                    if (propInf.PropertyType == typeof(short) || propInf.PropertyType == typeof(int)
                        || propInf.PropertyType == typeof(long) || propInf.PropertyType == typeof(decimal)
                        || propInf.PropertyType == typeof(bool) && !propInf.Name.EndsWith(SpecifiedFieldSuffix)
                        || propInf.PropertyType == typeof(DateTime) && (DateTime)propInf.GetValue(entity, null) != DateTime.MinValue)
                    {
                        SetAssociatedSpecifiedField(entity, propInf);
                    }
                }
            }
            catch (Exception ex)
            {
                // Throws a NullReferenceException if the caught exception has no inner exception.
                throw new Exception(ex.InnerException.Message);
            }
        }

        /// <summary>
        /// The set associated specified field.
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        /// <param name="propInf">
        /// The prop inf.
        /// </param>
        private static void SetAssociatedSpecifiedField(TChild entity, PropertyInfo propInf)
        {
            // For example, a property named "Price" looks for a property named "PriceSpecified".
            string propertyInfoSpecifiedName = string.Format("{0}Specified", propInf.Name);
            PropertyInfo specifiedProperty = entity.GetType().GetProperty(propertyInfoSpecifiedName);

            if (specifiedProperty != null)
            {
                specifiedProperty.SetValue(entity, true, null);
            }
        }

        #endregion Private methods.

        /// <summary>
        /// Gets a new record id based on the current max record id by interfacing with the
        /// the kind of serialized mechanism used by the data store
        /// </summary>
        /// <returns>
        /// a new record id
        /// </returns>
        public int GetNewRecordId()
        {
            // The ID is the largest ID plus 1, so an empty file gives 1. Two writers reading the
            // same maximum at once would both get the same new ID.
            return GetIntFromXPath(XPathHelper.GetXPathExprMaxValue("@ID")) + 1;
        }

        /// <summary>
        /// Gets a new value based on the specified element name using the max value of the value of another 
        /// subordinate element.
        /// The XPath specifically accommodates existing XML snippets with a unitary root,
        /// typically &lt;entities&gt; since the Entities object has an attribute ID of its own.
        /// <remarks>
        /// Used for an Ordinal value
        /// </remarks>
        /// </summary>
        /// <param name="maxIdElement">the element from which to get the value of its max ID</param>
        /// <param name="elementName">the element name (denotes the entity as contextual, and not the child of the parent)</param>
        /// <param name="elementValue">the value of the element</param>
        /// <returns>a value respective of the specified element</returns>
        public int GetNewMaxValue(string maxIdElement, string elementName, int elementValue)
        {
            // An ordinal is the largest matching value plus 1, so the first entry in a group gets
            // 1.
            return GetIntFromXPath(XPathHelper.GetXPathExprMaxValueByField(maxIdElement, elementName, elementValue.ToString()))+1;
        }

        /// <summary>
        /// Gets the root child ID, typically the parent ID of the node being imported when duplicating 
        /// entities from one relationship to another.
        /// </summary>
        /// <returns>
        /// A parent ID from the XNode base
        /// </returns>
        public int GetRootChildId()
        {
            // Reads the ID of the first element under the root, or 0 when there is none.
            return GetIntFromXPath(XPathHelper.GetXPathExpr("/*/*/@ID"));
        }

        /// <summary>
        /// Gets the expression from the given XPath
        /// </summary>
        /// <param name="xpathExpr">
        /// The xpath expr.
        /// </param>
        /// <returns>
        /// The numeric result of the expression
        /// </returns>
        private int GetIntFromXPath(XPathExpression xpathExpr)
        {
            var rtn = 0;
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(FileName);

            var list = XPathHelper.GetNodes(xmlDoc, xpathExpr);

            if (list != null && list.Count > 0)
            {
                var node = list.Item(0);
                // Reads the text of the first child of the node, so an empty node makes FirstChild
                // null.
                rtn = Convert.ToInt32(node.FirstChild.Value);
            }

            return rtn;
        }

        /// <summary>
        /// Determines whether a Data Entity is already exists in the data store.
        /// </summary>
        /// <param name="id">
        /// The Entity's unique identifier denoted by an ID attribute
        /// </param>
        /// <returns>
        /// <c>true</c> if it exists; otherwise, <c>false</c>.
        /// </returns>
        public bool IsChildExistById(int id)
        {
            return ChildExists("@ID = " + id.ToString());
        }

        /// <summary>
        /// The EntityDataStoreName property retrieves the name of the data store (typically the XML file name, possibly inclusive of the path)
        /// </summary>
        public string EntityDataStoreName
        {
            get
            {
                return FileName;
            }
        }

        /// <summary>
        /// The EntityDataStorePkName retrieves the XML field that holds the ID of the entity
        /// </summary>
        public string EntityDataStorePkName
        {
            get
            {
                return ObjectIdName;
            }
        }

        /// <summary>
        /// The EntityDataStoreForeignKeyName retrieves the XML field that holds the Foreign ID of the entity
        /// </summary>
        public string EntityDataStoreForeignKeyName
        {
            get
            {
                return GetDataStoreForeignKeyName(typeof (TChild).ToString());
            }
        }

        /// <summary>
        /// Determines whether the child exists based on a field value.
        /// Implements a Where clause in SQL, filter in HTTP Web and ObjectDataSource queries.
        /// For more information about XPATH reference http://www.w3schools.com 
        /// </summary>
        /// <typeparam name="T">
        /// The generic to be type casted for the field.
        /// </typeparam>
        /// <param name="id">
        /// The active Data Entity's id. If 0, the Data Entity is wholly disparate from the
        /// data store as a prospect.
        /// </param>
        /// <param name="fieldName">
        /// The name of the Data entity's property or field.
        /// </param>
        /// <param name="fieldValue">
        /// The value of the Data entity's property or field value, typically a string.
        /// </param>
        /// <returns>
        /// <c>true</c> if [is child exist by field value] [the specified id]; otherwise, <c>return false</c>.
        /// </returns>
        public bool IsChildExistByFieldValue<T>(int id, string fieldName, T fieldValue)
        {
            // A null value is never in use, as on the SQL store.
            if (fieldValue == null)
            {
                return false;
            }

            var sb = new StringBuilder();
            // The value is put into the XPath as written, so any quoting a string needs must
            // already be in fieldValue.
            sb.Append(fieldName).Append(" = ").Append(fieldValue.ToString());
            if (id != 0)
            {
                // Leaves out the entity itself, so checking a record against its own value does
                // not count as a duplicate.
                sb.Append(" and not @ID = ").Append(id.ToString());
            }
            return ChildExists(sb.ToString());
        }

        /// <summary>
        /// Determines whether the child exists based the filter expressions.
        /// Implements a Where clause in SQL, filter in HTTP Web and ObjectDataSource queries.
        /// For more information about XPATH reference http://www.w3schools.com 
        /// </summary>
        /// <param name="filterExpressions">
        /// The filter expressions defines what the XPath query.
        /// </param>
        /// <returns>
        /// <c>true</c> if [is child exist] [the specified filter expressions]; otherwise, <c>false</c>.
        /// </returns>
        private bool ChildExists(string filterExpressions)
        {
            var xpathHelper = new XPathHelper();
            var exprXPath = xpathHelper.GetXPathFromFilterExpressions(filterExpressions);
            var doc = new XPathDocument(FileName);
            var nodeIterator = doc.CreateNavigator().Select(exprXPath);
            // Count runs the whole query; it is true when at least one node matches.
            return nodeIterator.Count >= 1;
        }
    }
}
