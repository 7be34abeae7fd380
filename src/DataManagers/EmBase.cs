namespace FenviTec.Publisher.Data.DataManagers
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Reflection;
    using FenviTec.Publisher.Common;
    using FenviTec.Publisher.Common.App;
    using FenviTec.Publisher.Data.DataInterfaces;
    using FenviTec.Publisher.Data.Interfaces;

    /// <summary>
    /// EntityManager Base
    /// </summary>
    /// <typeparam name="TParent">Parent</typeparam>
    /// <typeparam name="TChild">Child</typeparam>
    public class EmBase<TParent, TChild> : IEmBase<TParent, TChild>
        where TParent : IDataEntities<TChild> 
        where TChild : IDataEntity
    {
        /// <summary>
        /// Format of the generic data manager type name.
        /// </summary>
        private const string DataManagerSignature = "{0}.{1}`2";

        /// <summary>
        /// Suffix of the nullable property flag.
        /// </summary>
        private const string SpecifiedSuffix = "Specified";

        /// <summary>
        /// Default Id column name.
        /// </summary>
        private const string DefaultIdFieldName = "ID";

        /// <summary>
        /// Message when a child is not found by its key.
        /// </summary>
        private const string ChildNotFoundByKeyMsg = "Child not found by key ";

        /// <summary>
        /// Foreign key column name of the object.
        /// </summary>
        private readonly string _objectForeignKeyFieldName;

        /// <summary>
        /// Database Manager
        /// </summary>
        private IDataManager<TParent, TChild> _dataManager;

        /// <summary>
        /// Default initialisation with no parameters.
        /// </summary>
        public EmBase()
            : this((IDataManager<TParent, TChild>)null)
        {
        }

        /// <summary>
        /// Initialisation with a data manager.
        /// </summary>
        /// <param name="dataManager">DataManager</param>
        public EmBase(IDataManager<TParent, TChild> dataManager)
            : this(null, null, null, null, null, dataManager)
        {
        }

        /// <summary>
        /// Default Initialisation allowing general purposes to be overridden.
        /// </summary>
        /// <param name="idFieldName">Column Name of ID Field</param>
        /// <param name="foreignKeyName">Column name of FK to parent</param>
        /// <param name="ordinalFieldName">Name of ordinal column</param>
        /// <param name="keyFieldName">Natural Key for object</param>
        /// <param name="textFieldNames">Comma seperated Display List</param>
        public EmBase(string idFieldName, string foreignKeyName, string ordinalFieldName, string keyFieldName, string textFieldNames)
            : this(idFieldName, foreignKeyName, ordinalFieldName, keyFieldName, textFieldNames, null)
        {
        }

        /// <summary>
        /// Default Initialisation allowing general purposes to be overridden.
        /// </summary>
        /// <param name="idFieldName">Column Name of ID Field</param>
        /// <param name="foreignKeyName">Column name of FK to parent</param>
        /// <param name="ordinalFieldName">Name of ordinal column</param>
        /// <param name="keyFieldName">Natural Key for object</param>
        /// <param name="textFieldNames">Comma seperated Display List</param>
        /// <param name="dataManager">IDataManager implemenetation</param>
        public EmBase(string idFieldName, string foreignKeyName, string ordinalFieldName, string keyFieldName, string textFieldNames, IDataManager<TParent, TChild> dataManager)
        {
            // A supplied data manager takes precedence; configuration and reflection are only used
            // when none is given.
            if (dataManager != null)
            {
                _dataManager = dataManager;
            }
            else
            {
                // Without a supplied manager the "DataManager" app setting is required; an empty
                // value fails here rather than later inside Type.GetType.
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["DataManager"]))
                {
                    throw new ApplicationException("ConfigKeys/DataManager cannot be null");
                }

                //// Get the datamanager signature and use reflection to instanciate a datamanager of the correct implementation..
                var dataManagerSignature = string.Format(DataManagerSignature, typeof(DmBase).Namespace, ConfigurationManager.AppSettings["DataManager"]);
                // The type name is built as "<DmBase namespace>.<setting>`2", so the configured
                // class must live in the same namespace as DmBase and take exactly two generic
                // arguments. Passing true makes a missing type throw instead of returning null.
                var genericType = Type.GetType(dataManagerSignature, true);

                //// Get the generic arguments (Parent/Child) and set them to the current Types.
                var genericTypes = genericType.GetGenericArguments();
                // The open generic's own parameters are replaced with this manager's TParent and
                // TChild before closing the type, so the created instance matches
                // IDataManager<TParent, TChild>.
                genericTypes[0] = typeof(TParent);
                genericTypes[1] = typeof(TChild);
                var specificType = genericType.MakeGenericType(genericTypes);

                //// Set the property to the implemenetation.
                _dataManager = (IDataManager<TParent, TChild>)Activator.CreateInstance(specificType);
            }

            // The foreign key name is derived from the parent type name through
            // AppUtils.GetChildName plus "ID". This is computed before the null-coalescing
            // defaults below, which depend on it.
            _objectForeignKeyFieldName = AppUtils.GetChildName(typeof(TParent).Name) + DefaultIdFieldName;
            IdFieldName = idFieldName ?? DefaultIdFieldName;
            ForeignKeyFieldName = foreignKeyName ?? _objectForeignKeyFieldName;
            // The ordinal column falls back to IdFieldName after that has been resolved, so the
            // order of these assignments matters: with no arguments the ordinal column is "ID".
            OrdinalFieldName = ordinalFieldName ?? IdFieldName;
            OrdinalSortDirection = SortOrder.Ascending;
            KeyFieldName = keyFieldName ?? DefaultIdFieldName;
            // Text fields fall back to the resolved key field, which itself falls back to "ID".
            TextFieldNames = textFieldNames ?? KeyFieldName;
        }

        /// <summary>
        /// Gets or sets Datamanager
        /// </summary>
        public IDataManager<TParent, TChild> DataManager
        {
            get
            {
                return _dataManager;
            }

            set
            {
                _dataManager = value;
            }
        }

        /// <summary>
        /// Gets or sets Id Column Name.
        /// </summary>
        public string IdFieldName { get; set; }

        /// <summary>
        /// Gets or sets Foreign Key column name.
        /// </summary>
        public string ForeignKeyFieldName
        {
            get;

            set;
        }

        /// <summary>
        /// Gets or sets Column name for the Natural Key
        /// </summary>
        public string KeyFieldName { get; set; }

        /// <summary>
        /// Gets or sets a comma seperated list of Column names to use as text fields.
        /// </summary>
        public string TextFieldNames { get; set; }

        /// <summary>
        /// Gets or sets Ordinal Column Name
        /// </summary>
        public string OrdinalFieldName
        {

           get;
           set;
        }

        /// <summary>
        /// Gets or sets Ordinal Direction.
        /// </summary>
        public string OrdinalSortDirection { get; set; }

        /// <summary>
        /// Gets or sets Default Filter Expressions.
        /// </summary>
        public string DefaultFilterExpressions { get; set; }

        /// <summary>
        /// Gets or sets the message from data operation.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets Parent
        /// </summary>
        public TParent Parent { get; set; }

        /// <summary>
        /// Gets or sets Child
        /// </summary>
        public TChild Child { get; set; }

        /// <summary>
        /// Inserts an object
        /// </summary>
        /// <param name="child">child</param>
        /// <returns>New ID or 0</returns>
        public virtual int Insert(TChild child)
        {
            // InsertChild sets Child, so the new ID is read from Child and not from the argument;
            // 0 means nothing was inserted.
            if (InsertChild(child, 0, 0) > 0)
            {
                return Child.ID;
            }

            return 0;
        }

        /// <summary>
        /// Inserts an object Child provided there is no matching ID's
        /// </summary>
        /// <param name="child">Child to insert</param>
        /// <param name="parentNodeId">The parent node ID (or 0)</param>
        /// <param name="preceedingSiblingNodeId">The preceeding sibling node ID (or 0)</param>
        /// <returns>Inserted rows</returns>
        public int InsertChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            var rowsAffected = 0;

            // A zero ID is replaced with a new record ID before defaults are applied, so
            // UpdateDefaults can rely on Child.ID being set, as the product default code does.
            Child = CreateNewEntity(child);
            UpdateDefaults();

            // The insert runs only when IsUnique returns true and no row already has this ID;
            // otherwise 0 rows are reported and nothing is written.
            if (IsUnique(Child))
            {
                if (ChildExistsById(Child.ID) == false)
                {
                    rowsAffected = _dataManager.InsertChild(Child, parentNodeId, preceedingSiblingNodeId);
                }
            }

            return rowsAffected;
        }

        /// <summary>
        /// Updates whole object
        /// </summary>
        /// <param name="child">The child to update.</param>
        /// <returns>Updated rows</returns>
        public virtual int Update(TChild child)
        {
            return UpdateChild(child, 0, 0);
        }

        /// <summary>
        /// Updates an object
        /// </summary>
        /// <param name="oldChild">old child</param>
        /// <param name="child">TChild</param>
        public virtual void Update(TChild oldChild, TChild child)
        {
            // The stored copy is loaded before the null check on child, so a lookup runs even when
            // the call then returns early.
            var childFromRepository = SelectChildById(oldChild.ID);
            if (Equals(child, default(TChild)))
            {
                return;
            }

            // Properties are enumerated from oldChild's runtime type, but read from child as well,
            // so both must share that type.
            foreach (PropertyInfo fieldInfo in oldChild.GetType().GetProperties())
            {
                // Only non-null values in child that differ from oldChild are copied; a null in
                // child never clears a stored value.
                if (fieldInfo.GetValue(child, null) != null && !fieldInfo.GetValue(child, null).Equals(fieldInfo.GetValue(oldChild, null)))
                {
                    fieldInfo.SetValue(childFromRepository, fieldInfo.GetValue(child, null), null);
                }
            }

            Update(childFromRepository);
        }

        /// <summary>
        /// Updates Child by ID
        /// </summary>
        /// <param name="child">The child to update</param>
        /// <param name="parentNodeId">The parent node ID (or 0)</param>
        /// <param name="preceedingSiblingNodeId">The preceeding sibling node ID (or 0)</param>
        /// <returns>updated rows</returns>
        public int UpdateChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            // A null child, or an ID of zero or less, cannot match a stored row, so it returns 0
            // without touching the data manager; an ID that no row has returns 0 as well. Both are
            // checked before the merge, which needs the stored copy.
            if (child != null && child.ID > 0)
            {
                if (ChildExistsById(child.ID))
                {
                    // UpdateChildFields replaces Child with the stored copy merged with the new
                    // values; from here on Child, not the argument, is what gets written.
                    UpdateChildFields(child);
                    return _dataManager.UpdateChild(Child, parentNodeId, preceedingSiblingNodeId);
                }
            }

            return 0;
        }

        /// <summary>
        /// Update or Insert as appropriate
        /// </summary>
        /// <param name="child">Child to update or insert</param>
        /// <param name="parentNodeId">The parent node ID (or 0)</param>
        /// <param name="preceedingSiblingNodeId">The preceeding sibling node ID (or 0)</param>
        /// <returns>New ID or failed (-1)</returns>
        public virtual int UpdateOrInsertChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            int result;

            // The short-circuit skips the existence lookup when the ID is not positive, sending
            // such children straight to insert.
            if (child.ID > 0 && ChildExistsById(child.ID))
            {
                result = UpdateChild(child, parentNodeId, preceedingSiblingNodeId);
            }
            else
            {
                result = InsertChild(child, parentNodeId, preceedingSiblingNodeId);
            }

            // On success the ID is read from Child, which both paths set; any failure collapses to
            // -1, so the row count is not returned.
            return result > 0 ? Child.ID : -1;
        }

        /// <summary>
        /// Select All Children based upon parameters.
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>TChild[]</returns>
        public virtual TChild[] Select(int ID)
        {
            return Select(null, null, null, ID);
        }

        /// <summary>
        /// Select All Children based upon parameters.
        /// </summary>
        /// <param name="SortExpression">sort expression</param>
        /// <param name="SortDirection">sort direction</param>
        /// <param name="FilterExpressions">filter expressions</param>
        /// <param name="ID">ID</param>
        /// <returns>TChild[]</returns>
        public virtual TChild[] Select(string SortExpression, string SortDirection, string FilterExpressions, int ID)
        {
            // The sort, direction and filter arguments are not used; this overload only looks up
            // by ID and wraps the result in a one-element array, or returns null if none is found.
            var child = SelectChildById(ID);
            if (Equals(child, default(TChild)))
            {
                return null;
            }

            return new[] { child };
        }

        /// <summary>
        /// Select All Children based upon parameters.
        /// </summary>
        /// <param name="SortExpression">sort expression</param>
        /// <param name="SortDirection">sort direction</param>
        /// <param name="FilterExpressions">filter expressions</param>
        /// <returns>TChild[]</returns>
        public virtual TChild[] Select(string SortExpression, string SortDirection, string FilterExpressions)
        {
            // Empty arguments fall back to the configured ordinal column, direction and default
            // filter, which may itself be null.
            if (string.IsNullOrEmpty(SortExpression))
            {
                SortExpression = OrdinalFieldName;
            }

            if (string.IsNullOrEmpty(SortDirection))
            {
                SortDirection = OrdinalSortDirection;
            }

            if (string.IsNullOrEmpty(FilterExpressions))
            {
                FilterExpressions = DefaultFilterExpressions;
            }

            TParent entityFromRepository = SelectChildrenByFilterExpressions(FilterExpressions);

            // A null parent (the XML store when nothing matches) or a null Items collection returns
            // null rather than an empty array; an empty collection returns an empty array.
            if (Equals(entityFromRepository, default(TParent)) || entityFromRepository.Items == null)
            {
                return null;
            }

            var items = new List<TChild>(entityFromRepository.Items);
            return items.Count > 0 ? Sort(items, SortExpression, SortDirection).ToArray() : items.ToArray();
        }

        /// <summary>
        /// Selects a Parent object based upon FK to another object\object list.
        /// </summary>
        /// <param name="elements">two dimensional string array [elementName, elementValue]</param>
        /// <returns>TParent</returns>
        public TParent SelectParentByElementValue(string[,] elements)
        {
            // The elements argument is not passed on; this returns whatever SelectParent gives.
            Parent = _dataManager.SelectParent();
            return Parent;
        }

        /// <summary>
        /// Select All Children, used when the Parent Object is also a Child. EG All schemes at top level.
        /// </summary>
        /// <returns>TParent</returns>
        public TParent SelectAllChildren()
        {
            Parent = _dataManager.SelectAllChildren();
            return Parent;
        }

        /// <summary>
        /// Selects Parent object containing one or more child objects.
        /// </summary>
        /// <param name="elementName">Element Name</param>
        /// <param name="elementValue">Element Value</param>
        /// <returns>TParent</returns>
        public TParent SelectChildrenByElementValue(string elementName, string elementValue)
        {
            // The value is joined into the expression as written, with no quoting. For example,
            // "Name" and "Books" give "Name=Books", which is later split on the operator by
            // ParseFilterExpressions.
            string filterExpression = elementName + "=" + elementValue;
            Parent = _dataManager.SelectChildrenByFilterExpressions(filterExpression);
            return Parent;
        }

        /// <summary>
        /// Selects Parent object containing one or more child objects.
        /// </summary>
        /// <param name="filterExpressions">filter expressions</param>
        /// <returns>TParent</returns>
        public virtual TParent SelectChildrenByFilterExpressions(string filterExpressions)
        {
             Parent = _dataManager.SelectChildrenByFilterExpressions(filterExpressions);
             return Parent;
        }

        /// <summary>
        /// Selects Parent object containing one or more child objects by a command.
        /// </summary>
        /// <param name="id">Id to select from or append to</param>
        /// <param name="roleFunction">Role Function</param>
        /// <param name="roles">Unquoted pipe delimited array containing roles in lwr case</param>
        /// <returns>TParent</returns>
        public TParent SelectChildrenByRoles(int id, string roleFunction, string roles)
        {
            Parent = _dataManager.SelectChildrenByRoles(id, roleFunction, roles);
            return Parent;
        }

        /// <summary>
        /// Select object Child by ID.
        /// </summary>
        /// <param name="id">Child ID</param>
        /// <returns>TChild</returns>
        public virtual TChild SelectChildById(int id)
        {
            Child = _dataManager.SelectChildById(id);
            return Child;
        }

        /// <summary>
        /// Selects Child Object based upon natural key;
        /// </summary>
        /// <param name="keyValue">Natural Key Value</param>
        /// <returns>TChild</returns>
        public TChild SelectChildByKey(string keyValue)
        {
            // The natural key is matched with "=" against KeyFieldName. For example, a key field
            // "Code" and the value "X1" give "Code=X1".
            Child = SelectChildByFilterExpressions(KeyFieldName + "=" + keyValue);
            // A missing child leaves Child at its default value and records a message; nothing is
            // thrown.
            if (Equals(Child, default(TChild)))
            {
                Message = ChildNotFoundByKeyMsg + keyValue;
            }

            return Child;
        }

        /// <summary>
        /// Select Order by FieldValue
        /// </summary>
        /// <typeparam name="T">Object Type</typeparam>
        /// <param name="fieldName">Field to be evaluated on.</param>
        /// <param name="fieldValue">Field Value to test for equals.</param>
        /// <returns>TChild</returns>
        public TChild SelectChildByFieldValue<T>(string fieldName, T fieldValue)
        {
            Child = _dataManager.SelectChildByFieldValue(fieldName, fieldValue);
            return Child;
        }

        /// <summary>
        /// Select child by ElementValue
        /// </summary>
        /// <param name="elementName">Element to be evaluted.</param>
        /// <param name="elementValue">Element value to test for equals.</param>
        /// <returns>TChild</returns>
        public TChild SelectChildByFieldValue(string elementName, string elementValue)
        {
            Child = _dataManager.SelectChildByFieldValue(elementName, elementValue);
            return Child;
        }

        /// <summary>
        /// Selects Child object based upon filter expressions
        /// </summary>
        /// <param name="filterExpressions">filter expressions</param>
        /// <returns>TChild</returns>
        public TChild SelectChildByFilterExpressions(string filterExpressions)
        {
             Child = _dataManager.SelectChildByFilterExpressions(filterExpressions);
             return Child;
        }

        /// <summary>
        /// Delete a child
        /// </summary>
        /// <param name="child">the child to delete</param>
        /// <returns>int</returns>
        public int Delete(TChild child)
        {
            return _dataManager.DeleteChild(child.ID);
        }

        /// <summary>
        /// Delete a child
        /// </summary>
        /// <param name="id">the child Id to delete</param>
        /// <returns>int</returns>
        public int DeleteChild(int id)
        {
            return _dataManager.DeleteChild(id);
        }

        /// <summary>
        /// Delete a child
        /// </summary>
        /// <param name="filterExpressions">filterExpressions</param>
        /// <returns>int</returns>
        public int DeleteChildrenByFilterExpressions(string filterExpressions)
        {
            return _dataManager.DeleteChildrenByFilterExpressions(filterExpressions);
        }

        /// <summary>
        /// Test if ID already in use.
        /// </summary>
        /// <param name="id">Child ID</param>
        /// <returns>bool</returns>
        public bool ChildExistsById(int id)
        {
            return _dataManager.IsChildExistById(id);
        }

        /// <summary>
        ///  Test if child already exists with Field Value
        /// </summary>
        /// <typeparam name="T">Child Object type, string normally</typeparam>
        /// <param name="id">ID of child to test against else 0</param>
        /// <param name="fieldName">field to check</param>
        /// <param name="fieldValue">value to check against</param>
        /// <returns>true or false.</returns>
        public bool ChildExistsByFieldValue<T>(int id, string fieldName, T fieldValue)
        {
            return _dataManager.IsChildExistByFieldValue(id, fieldName, fieldValue);
        }

        /// <summary>
        /// Test an object is unique
        /// </summary>
        /// <param name="childToTest">Data entity</param>
        /// <returns>true or false</returns>
        public virtual bool IsUnique(TChild childToTest)
        {
            // The default is true, so a child whose key property is absent, or whose key value is
            // null or empty, counts as unique. The ID, the default key, is left to ChildExistsById.
            var isUnique = true;
            Type childType = childToTest.GetType();
            if (!string.IsNullOrEmpty(KeyFieldName) && KeyFieldName != DefaultIdFieldName)
            {
                var property = childType.GetProperty(KeyFieldName);

                if (property != null)
                {
                    var fieldValue = Convert.ToString(property.GetValue(childToTest, null));
                    if (!string.IsNullOrEmpty(fieldValue))
                    {
                        // Unique when no other record has this key value.
                        isUnique = !_dataManager.IsChildExistByFieldValue(childToTest.ID, KeyFieldName, fieldValue);
                    }
                }
            }

            return isUnique;
        }

        /// <summary>
        /// Get new Record Id.
        /// </summary>
        /// <returns>New ID</returns>
        public int GetNewRecordId()
        {
            return _dataManager.GetNewRecordId();
        }

        /// <summary>
        ///  Allows a new max value for an order column.
        /// </summary>
        /// <param name="fieldName">The object field name with which to calculate the max value.</param>
        /// <param name="keyFieldName">The Id value of the parent object.</param>
        /// <param name="keyFieldValue">The existing sibling id value of the current object</param>
        /// <returns>New Max Value +1</returns>
        public int GetNewMaxValue(string fieldName, string keyFieldName, int keyFieldValue)
        {
            return _dataManager.GetNewMaxValue(fieldName, keyFieldName, keyFieldValue);
        }

        /// <summary>
        /// Add New Identifier to a object given a new object.
        /// </summary>
        /// <param name="child">Child Object</param>
        /// <returns>TChild</returns>
        public TChild CreateNewEntity(TChild child)
        {
            // Only an ID of exactly 0 gets a new record ID; any other value, including a negative
            // one, is kept.
            if (child.ID == 0)
            {
                child.ID = GetNewRecordId();
            }

            return child;
        }

        /// <summary>
        /// Get the ID of the first child.
        /// </summary>
        /// <returns>Id</returns>
        public int GetFirstChildId()
        {
            return _dataManager.GetRootChildId();
        }

        /// <summary>
        /// Converts a Typed Array into a Typed List.
        /// </summary>
        /// <typeparam name="T">Type of data list</typeparam>
        /// <param name="list">Typed Array of objects.</param>
        /// <returns>Typed List</returns>
        public static List<T> MakeGenericList<T>(T[] list)
        {
            // A null array makes the List constructor throw ArgumentNullException.
            return new List<T>(list);
        }

        /// <summary>
        /// Updates existing child with new field values.
        /// </summary>
        /// <param name="newChild">The object to see values from</param>
        public void UpdateChildFields(TChild newChild)
        {
            // New values are merged onto the stored record, so properties that were not changed
            // keep their stored values.
            TChild childFromRepository = SelectChildById(newChild.ID);
            Type type = newChild.GetType();
            foreach (PropertyInfo fieldInfo in type.GetProperties())
            {
                if (fieldInfo.PropertyType != null)
                {
                    var hasValue = false;

                    // Decimal, int, long and string values are copied only when they differ from
                    // the stored value. Strings are also skipped when null, so a null never clears
                    // a stored string.
                    if (Equals(fieldInfo.PropertyType, typeof(decimal)) && (decimal)fieldInfo.GetValue(newChild, null) != (decimal)fieldInfo.GetValue(childFromRepository, null))
                    {
                        hasValue = true;
                    }

                    // A DateTime equal to DateTime.MinValue is treated as unset and is not copied.
                    if (Equals(fieldInfo.PropertyType, typeof(DateTime)) && ((DateTime)fieldInfo.GetValue(newChild, null)) != DateTime.MinValue)
                    {
                        hasValue = true;
                    }

                    // Bool properties always count as set. When a matching "<name>Specified"
                    // property exists, its value is written first, and then the property's own
                    // value overwrites it below.
                    if (Equals(fieldInfo.PropertyType, typeof(bool)))
                    {
                        hasValue = true;
                        var specifiedProperty = childFromRepository.GetType().GetProperty(fieldInfo.Name + SpecifiedSuffix);
                        if (specifiedProperty != null)
                        {
                            fieldInfo.SetValue(childFromRepository, specifiedProperty.GetValue(newChild, null), null);
                        }
                    }

                    if (Equals(fieldInfo.PropertyType, typeof(string)) && (string)fieldInfo.GetValue(newChild, null) != null && !string.Equals((string)fieldInfo.GetValue(newChild, null), (string)fieldInfo.GetValue(childFromRepository, null)))
                    {
                        hasValue = true;
                    }

                    if (Equals(fieldInfo.PropertyType, typeof(int)) && (int)fieldInfo.GetValue(newChild, null) != (int)fieldInfo.GetValue(childFromRepository, null))
                    {
                        hasValue = true;
                    }

                    if (Equals(fieldInfo.PropertyType, typeof(long)) && (long)fieldInfo.GetValue(newChild, null) != (long)fieldInfo.GetValue(childFromRepository, null))
                    {
                        hasValue = true;
                    }

                    if (hasValue)
                    {
                        fieldInfo.SetValue(childFromRepository, fieldInfo.GetValue(newChild, null), null);
                    }
                    else
                    {
                        // Any property type not listed above, or a listed value that is unchanged,
                        // only records a message; the message keeps the last such type.
                        Message = string.Format("Type {0} not matched.", fieldInfo.PropertyType);
                    }
                }
            }

            // Child becomes the merged stored copy; the argument object itself is not modified.
            Child = childFromRepository;
        }

        /// <summary>
        /// Updates defaults (if needed) to new entity.
        /// </summary>
        public virtual void UpdateDefaults()
        {
        }

        /// <summary>
        /// Sorts a List of type TEntity given field names and sort direction
        /// </summary>
        /// <param name="childList">List of TEntity's</param>
        /// <param name="sortExp">sort field name</param>
        /// <param name="sortDir">sort direction</param>
        /// <returns>Sorted List</returns>
        public List<TChild> Sort(List<TChild> childList, string sortExp, string sortDir)
        {
            if (childList == null)
            {
                return childList;
            }

            if (!string.IsNullOrEmpty(sortExp))
            {
                // The list is sorted in place by the named field, so the caller's list is
                // reordered and the same list is returned.
                childList.Sort(new DataEntitiesDataEntityComparer<TChild>(sortExp));
            }

            // Any direction other than "Ascending", ignoring case, reverses the ascending result.
            // An empty direction keeps it ascending.
            if (!string.IsNullOrEmpty(sortDir) && !sortDir.Equals(SortOrder.Ascending, StringComparison.InvariantCultureIgnoreCase))
            {
                childList.Reverse();
            }

            return childList;
        }
    }
}
