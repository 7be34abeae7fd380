namespace FenviTec.Publisher.Data.DataInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using FenviTec.Publisher.Common.App;
    using FenviTec.Publisher.Data.Interfaces;

    /// <summary>
    /// Base functionality for Data Managers.
    /// </summary>
    public class DmBase
    {
        /// <summary>
        /// Object Id Name
        /// </summary>
        public const string ObjectIdName = "ID";

        /// <summary>
        /// The nullable column suffix.
        /// </summary>
        public const string SpecifiedFieldSuffix = "Specified";

        /// <summary>
        /// Output messages
        /// </summary>
        protected StringBuilder MessageSb;

        /// <summary>
        /// Initializes a new instance of the <see cref="DmBase"/> class.
        /// </summary>
        public DmBase()
        {
            MessageSb = new StringBuilder();
        }

        /// <summary>
        /// Gets or sets Message.
        /// </summary>
        public string Message
        {
            get
            {
                // An empty buffer is reported as null, not as an empty string.
                if (MessageSb.Length <= 0)
                {
                    return null;
                }

                return MessageSb.ToString();
            }

            set
            {
                // Setting the message appends to the existing text rather than replacing it, so
                // messages build up over the life of the instance.
                MessageSb.Append(value);
            }
        }

        /// <summary>
        /// Get Child Object Field Names
        /// </summary>
        /// <typeparam name="TChild">object</typeparam>
        /// <returns>List</returns>
        protected List<string> GetObjectFieldNames<TChild>()
        {
            var objectFields = new List<string>();
            foreach (PropertyInfo fieldInfo in typeof(TChild).GetProperties())
            {
                objectFields.Add(fieldInfo.Name);
            }

            return objectFields;
        }

        /// <summary>
        /// Gets DataStoreFieldName if in correct format, else the standard name.
        /// </summary>
        /// <typeparam name="TParent">TParent</typeparam>
        /// <typeparam name="TChild">TChild</typeparam>
        /// <param name="fieldName">Object Field Name.</param>
        /// <returns>Parsed Field Name</returns>
        public static string GetDataStoreFieldName<TParent, TChild>(string fieldName) where TParent : IDataEntities<TChild> where TChild : IDataEntity
        {
            // Only the exact, case-sensitive name "ID" is mapped to the table's key column; every
            // other name passes through unchanged.
            return string.Equals(fieldName, ObjectIdName) ? GetEntityDataStorePkName(typeof(TParent).Name, null) : fieldName;
        }

        /// <summary>
        /// Gets the entity data store pk name.
        /// </summary>
        /// <param name="parentName">The parent name.</param>
        /// <param name="childName">The child name.</param>
        /// <returns>Child Name</returns>
        public static string GetEntityDataStorePkName(string parentName, string childName)
        {
            // An explicit child name wins; otherwise one is derived from the parent name. The key
            // is that name plus "ID".
            var name = childName ?? AppUtils.GetChildName(parentName);
            return name + ObjectIdName;
        }

        /// <summary>
        /// Gets the entity data store foreign key name.
        /// </summary>
        /// <param name="parentName">Parent Name</param>
        /// <param name="childName">Child Name</param>
        /// <returns>Foreign KeyName</returns>
        public static string GetEntityDataStoreForeignKeyName(string parentName, string childName)
        {
            return GetEntityDataStorePkName(parentName, childName);
        }

        /// <summary> 
        /// Converts string into a list of fields from a list of filter expressions.
        /// </summary>
        /// <typeparam name="TParent">TParent</typeparam>
        /// <typeparam name="TChild">TChild</typeparam>
        /// <param name="filterExpressions">filterExpressions separated by "and"</param>
        /// <returns>List of arguments</returns>
        public static List<Argument> ParseFilterExpressions<TParent, TChild>(string filterExpressions) where TParent : IDataEntities<TChild> where TChild : IDataEntity
        {
            var sqlArgumentList = new List<Argument>();
            // A null filter gives null, but an empty string gives an empty list; callers such as
            // WhereClause treat both as "no where clause".
            if (filterExpressions == null)
            {
                return null;
            }

            const string SqlAnd = @"\s+and\s+";
            // The split uses the lowercase word "and" between spaces, so names or values that
            // contain the letters, such as "Brandy", stay whole; it is case-sensitive, so "AND"
            // is not a separator.
            var argumentArray = Regex.Split(filterExpressions, SqlAnd).Where(argument => argument.Length > 0).ToArray();

            if (argumentArray.Length > 0)
            {
                for (var argumentCount = 0; argumentCount < argumentArray.Length; argumentCount++)
                {
                    for (var expOpCount = 0; expOpCount < Argument.ExpressionOperators.Count; expOpCount++)
                    {
                        // The operator must appear after position 0. Operators are tried in
                        // ExpressionOperators order, so that order decides which one matches first
                        // when one contains another.
                        if (argumentArray[argumentCount].IndexOf(Argument.ExpressionOperators[expOpCount]) > 0)
                        {
                            // Split on the whole operator, so a two-character operator such as
                            // ">=" leaves the field in split[0] and the value in split[1].
                            string[] split = argumentArray[argumentCount].Split(new[] { Argument.ExpressionOperators[expOpCount] }, StringSplitOptions.None);
                            var originalFieldName = split[0].Trim();
                            var dataStoreFieldName = GetDataStoreFieldName<TParent, TChild>(originalFieldName);

                            object value = split[1].Trim();
                            // Conditions naming a field the child type does not have as a property
                            // are dropped without any error.
                            var fieldInfo = typeof(TChild).GetProperty(originalFieldName);
                            if (fieldInfo != null)
                            {
                                try
                                {
                                    // The text value is converted to the property's type; a failed
                                    // conversion is reported with the value and target type. Only
                                    // InvalidCastException is caught, so a FormatException passes
                                    // through.
                                    value = Convert.ChangeType(value, fieldInfo.PropertyType);
                                    // Every condition after the first is joined with the first
                                    // argument operator; the first has none.
                                    sqlArgumentList.Add(new Argument { ArgumentOperator = (argumentCount > 0 ? Argument.ArgumentOperators[0] : null), Expression = dataStoreFieldName, ExpressionOperator = Argument.ExpressionOperators[expOpCount], ParamName = GetParamName<TParent, TChild>(dataStoreFieldName), Value = value });
                                    // Setting the counter to the count ends the operator loop, so
                                    // each condition produces at most one argument.
                                    expOpCount = Argument.ExpressionOperators.Count;
                                }
                                catch (InvalidCastException exception)
                                {
                                    throw new Exception(string.Format("Unable to cast value {0} to type {1}: {2}", value, fieldInfo.PropertyType, exception.Message));
                                }
                            }
                        }
                    }
                }
            }

            return RenameDuplicatParams(sqlArgumentList);
        }

        /// <summary>
        /// Gets successive parameters for StoreProcedure. 
        /// </summary>
        /// <typeparam name="TParent">TParent</typeparam>
        /// <typeparam name="TChild">TChild</typeparam>
        /// <param name="fieldNames">Column names to be included</param>
        /// <returns>Sql command parameters.</returns>
        protected List<string> GetSqlParamNames<TParent, TChild>(List<string> fieldNames) where TParent : IDataEntities<TChild> where TChild : IDataEntity
        {
            // An empty field list gives null, not an empty list.
            List<string> sqlParamList = null;
            for (int i = 0; i < fieldNames.Count; i++)
            {
                if (sqlParamList == null)
                {
                    sqlParamList = new List<string>();
                }

                sqlParamList.Add(GetParamName<TParent, TChild>(fieldNames[i]));
            }

            return sqlParamList;
        }

        /// <summary>
        /// Gets the param name.
        /// </summary>
        /// <param name="objectFieldName">Name of the object field.</param>
        /// <returns>ParamName</returns>
        public static string GetParamName<TParent, TChild>(string objectFieldName) where TParent : IDataEntities<TChild> where TChild : IDataEntity
        {
            return "@" + GetDataStoreFieldName<TParent, TChild>(objectFieldName);
        }

        /// <summary>
        /// Rename Duplicate Parameters.
        /// </summary>
        /// <param name="arguments">Arguments List</param>
        /// <returns>Renamed List</returns>
        public static List<Argument> RenameDuplicatParams(List<Argument> arguments)
        {
            var sortedListOfParamNames = new SortedList<string, int>();
            foreach (Argument argument in arguments)
            {
                var valueNumber = 0;
                var paramName = argument.ParamName;

                // A repeated name gets the next number appended. For example, three "@Price"
                // entries become "@Price", "@Price1" and "@Price2". The counter is keyed by the
                // original name.
                if (sortedListOfParamNames.ContainsKey(argument.ParamName))
                {
                    int lastParamNameIndex = sortedListOfParamNames.IndexOfKey(argument.ParamName);
                    if (sortedListOfParamNames.Values.Count > lastParamNameIndex)
                    {
                        valueNumber = sortedListOfParamNames.Values[lastParamNameIndex] + 1;
                        // The old count is removed so the Add below can store the new count under
                        // the same key without a duplicate-key exception.
                        sortedListOfParamNames.Remove(paramName);
                        argument.ParamName += valueNumber;
                    }

                }

                sortedListOfParamNames.Add(paramName, valueNumber);
            }

            return arguments;
        }
    }
}
