/*
 * Builds SQL Server statements for one entity table and runs them through the base class's
 * ExecuteScalarCmd, ExecuteNonQueryCmd and ExecuteReaderCmd helpers. Table, key column and
 * parameter names come from DmBase and the inherited EntityDataStore properties, and values always
 * travel as SqlParameters. Every select funnels into SelectChildrenByFields, whose reader is
 * turned into TChild objects by matching column names to property names, with the key column
 * mapped onto ID. Inserts and updates reflect over TChild through GetSqlArgsFromChild to decide
 * which properties become SET or VALUES entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FenviTec.Publisher.Data.Interfaces;
using System.Reflection;
using System.Data.SqlClient;
using System.Text;

namespace FenviTec.Publisher.Data.DataInterfaces
{
    public class DmDbSql<TParent, TChild> : DmDbCommon<TParent, TChild>, IDataManager<TParent, TChild>
        where TParent : IDataEntities<TChild>
        where TChild : IDataEntity
    {
        public DmDbSql()
        {
        }

        public DmDbSql(string entityDataStorePkName)
            : base(entityDataStorePkName)
        {
        }

        /// <summary>
        /// Counts rows other than the given id that already hold fieldValue, so an item is not
        /// flagged as clashing with itself; for example, with id 5 and value "Open" stored on rows
        /// 5 and 7, the count is 1 and the result is true.
        /// </summary>
        public bool IsChildExistByFieldValue<T>(int id, string fieldName, T fieldValue)
        {
            bool exist = false;

            // A value equal to default(T), such as 0 or null, is reported as not existing and
            // never reaches the database.
            if (!object.Equals(fieldValue, default(T)))
            {
                string selSQL = @"SELECT COUNT({1}) FROM {0} WHERE NOT({1}={2}) AND {3} = {4}";
                selSQL = string.Format(selSQL, EntityDataStoreName, 
                    EntityDataStorePkName, 
                    DmBase.GetParamName<TParent, TChild>(ObjectIdName),
                        fieldName, DmBase.GetParamName<TParent, TChild>(fieldName));
                var args = new List<SqlParameter>();

                SqlParameter prm;
                prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>(ObjectIdName), SqlDbType.Int) { Value = id };
                args.Add(prm);
                prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>(fieldName), GetDbType(fieldValue.GetType())) { Value = fieldValue };
                args.Add(prm);

                var res = ExecuteScalarCmd(selSQL, args, CommandType.Text);
                if (res != null && (int)res > 0)
                    exist = true;
            }
            return exist;
        }

        public bool IsChildExistById(int id)
        {
            bool exist = false;
            // Id 0 is treated as absent without a query; otherwise any non-null scalar result
            // means the key was found.
            if (id != 0)
            {
                string selSQL = @"SELECT {1} FROM {0} WHERE {1}={2}";
                selSQL = string.Format(selSQL, EntityDataStoreName, 
                    EntityDataStorePkName, 
                    DmBase.GetParamName<TParent, TChild>(ObjectIdName));
                SqlParameter prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>(ObjectIdName), SqlDbType.Int) { Value = id };

                var res = ExecuteScalarCmd(selSQL, new List<SqlParameter> { prm }, CommandType.Text);
                if (res != null)
                    exist = true;
            }
            return exist;
        }


        /// <summary>
        /// Asks the uspGetNewIdentity procedure for the next value of fieldName, optionally scoped
        /// by keyName and keyValue. A null result leaves the default of 1, while a result that
        /// int.TryParse cannot read sets max to 0.
        /// </summary>
        public int GetNewMaxValue(string fieldName, string keyName, int keyValue)
        {
            int max = 1;

            var prms = new List<SqlParameter>();
            var prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>("TableName"), SqlDbType.VarChar) { Value = EntityDataStoreName };
            prms.Add(prm);
            prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>("FieldName"), SqlDbType.VarChar) { Value = fieldName };
            prms.Add(prm);
            prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>("KeyFieldName"), SqlDbType.VarChar) { Value = keyName };
            prms.Add(prm);
            prm = new SqlParameter(DmBase.GetParamName<TParent, TChild>("KeyFieldValue"), SqlDbType.Int) { Value = keyValue };
            prms.Add(prm);

            var retVal = ExecuteScalarCmd("uspGetNewIdentity", prms, CommandType.StoredProcedure);
            if (retVal != null)
            {
                int.TryParse(retVal.ToString(), out max);
            }

            return max;
        }

        public int GetNewRecordId()
        {
            // No scoping key is given, so the new value is computed over the whole table's key
            // column.
            return GetNewMaxValue(EntityDataStorePkName, null, 0);
        }

        public int GetRootChildId()
        {
            throw new NotImplementedException();
        }

        public int InsertChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            if (parentNodeId != 0 || preceedingSiblingNodeId != 0)
                throw new NotImplementedException();

            // IDENTITY_INSERT is switched on around the insert because the key column is written
            // with the child's own ID value rather than generated by the table.
            string insSql = "SET IDENTITY_INSERT {0} ON;" +
                "INSERT INTO {0} ({1}) VALUES({2});" +
                "SET IDENTITY_INSERT {0} OFF;";

            // Passing true keeps the key column, added at most once, so the child's ID is part of
            // the inserted values.
            var args = GetSqlArgsFromChild(child, GetSqlFieldNames(null, true));

            var names = new StringBuilder();
            var vals = new StringBuilder();

            int iX = 0;
            foreach (var arg in args)
            {
                if (iX > 0)
                {
                    names.Append(",");
                    vals.Append(",");
                }
                // Column names are bracketed while values are parameter names only, so arg.Value
                // reaches SQL solely through GetSqlParams.
                names.Append("[").Append(arg.Expression).Append("]");
                vals.Append(arg.ParamName);
                iX++;
            }

            insSql = string.Format(insSql, EntityDataStoreName, names, vals);
            return ExecuteNonQueryCmd(insSql, GetSqlParams(args), CommandType.Text);
        }

        public int DeleteChild(int id)
        {
            var arg = new Argument { ArgumentOperator = null, Expression = EntityDataStorePkName, ExpressionOperator = "=", ParamName = DmBase.GetParamName<TParent, TChild>(ObjectIdName), Value = id };
            return DeleteChildrenByFields(new List<Argument> { arg });
        }

        public int DeleteChildrenByFilterExpressions(string filterExpressions)
        {
            return DeleteChildrenByFields(DmBase.ParseFilterExpressions<TParent, TChild>(filterExpressions));
        }

        private int DeleteChildrenByFields(List<Argument> sqlArguments)
        {
            var delSql = new StringBuilder();
            delSql.AppendFormat("DELETE FROM {0}", EntityDataStoreName);

            // setup the WHERE clause if there are arguments
            List<SqlParameter> prms = null;
            // With a null or empty argument list no WHERE clause is added, so the statement
            // removes every row in the table; this also happens when filterExpressions parse to
            // nothing.
            if (sqlArguments != null && sqlArguments.Count > 0)
            {
                delSql.Append(" WHERE ").Append(GetSqlParamArgs(sqlArguments, "AND", true));
                prms = GetSqlParams(sqlArguments);
            }

            return ExecuteNonQueryCmd(delSql.ToString(), prms, CommandType.Text);
        }

        public TChild SelectChildByFilterExpressions(string filterExpressions)
        {
            TChild retVal = default(TChild);
            var children = SelectChildrenByFilterExpressions(filterExpressions);
            // Only the first matching row is returned; when nothing matches, default(TChild) is
            // returned.
            if (!object.Equals(children, default(TParent)) && children.Items!=null && children.Items.Length >0) 
                retVal = children.Items[0];
            return retVal;
        }

        public TChild SelectChildById(int id)
        {
            TChild retVal = default(TChild);
            // Id 0 returns default(TChild) without querying.
            if (id != 0)
            {
                var arg = new Argument
                {
                    ArgumentOperator = null,
                    Expression = GetSqlFieldName(ObjectIdName),
                    ExpressionOperator = "=",
                    ParamName = DmBase.GetParamName<TParent, TChild>(ObjectIdName),
                    Value = id
                };
                TParent children = SelectChildrenByFields(new List<Argument> { arg });
                if (!object.Equals(children, default(TParent))  && children.Items!=null && children.Items.Length >0) 
                    retVal = children.Items[0];
            }
            return retVal;
        }

        public TParent SelectAllChildren()
        {
            return SelectChildrenByFields(null);
        }

        public TChild SelectChildByFieldValue<T>(string fieldName, T fieldValue)
        {
            var children = SelectChildrenByFieldValue(fieldName, fieldValue);
            if (!object.Equals(children, default(TParent)) && children.Items!=null && children.Items.Length>0 )
                return children.Items[0];
            else
                return default(TChild);
        }

        public TParent SelectChildrenByFieldValue<T>(string fieldName, T fieldValue)
        {
            var arg = new Argument
            {
                ArgumentOperator = null,
                Expression = fieldName,
                ExpressionOperator = "=",
                ParamName = DmBase.GetParamName<TParent, TChild>(fieldName),
                Value = fieldValue
            };
            return SelectChildrenByFields(new List<Argument> { arg });
        }

        /// <summary>
        /// SELECT * is required because rows are mapped by column name; columns whose value type
        /// differs from the property type are skipped, and the reader is closed during mapping.
        /// </summary>
        public TParent SelectChildrenByFields(List<Argument> sqlArguments)
        {
            var selSql = new StringBuilder();

            selSql.AppendFormat("SELECT * FROM {0}", EntityDataStoreName);
            selSql.Append(WhereClause(sqlArguments));

            var prms = GetSqlParams(sqlArguments);
            return CreateParentChildrenFromDr(ExecuteReaderCmd(selSql.ToString(), prms, CommandType.Text));

        }

        public TParent SelectChildrenByFilterExpressions(string filterExpressions)
        {
            return SelectChildrenByFields(DmBase.ParseFilterExpressions<TParent, TChild>(filterExpressions));
        }

        /// <summary>
        /// Runs caller-supplied SQL text and maps its columns onto T; an exception while reading is
        /// caught in CreateChildListFromDr and stored in Message, so the list may be partial rather
        /// than the call failing.
        /// </summary>
        public List<T> SelectChildrenByExpression<T>(string expression, List<Argument> args) where T : IDataEntity
        {
            return CreateChildListFromDr<T>(ExecuteReaderCmd(expression, GetSqlParams(args), CommandType.Text));
        }

        public TParent SelectChildrenByRoles(int id, string roleFunction, string roles)
        {
            throw new NotImplementedException();
        }

        public TParent SelectParent()
        {
            throw new NotImplementedException();
        }

        public int Update(TChild child)
        {
            return UpdateChild(child, 0, 0);
        }

        public int UpdateChild(TChild child, int parentNodeId, int preceedingSiblingNodeId)
        {
            if (parentNodeId != 0 || preceedingSiblingNodeId != 0)
                throw new NotImplementedException();

            // Passing false leaves the key column out of the field list, so the key is only used
            // in the WHERE clause and never assigned in SET.
            return UpdateChildFields(child, GetSqlFieldNames(null, false));
        }

        public int UpdateChildFields(TChild child, List<string> fieldNames)
        {
            var retVal = 0;
            // An empty field list or a default child does no work and returns 0.
            if (fieldNames.Count > 0)
            {
                if (!object.Equals(child, default(TChild)))
                {
                    var updSql = new StringBuilder();
                    var args = GetSqlArgsFromChild(child, fieldNames);
                    updSql.AppendFormat("UPDATE {0} SET {3} WHERE [{1}] = {2}", 
                                    EntityDataStoreName, 
                                    EntityDataStorePkName, 
                                    DmBase.GetParamName<TParent, TChild>(ObjectIdName),
                                    GetSqlParamArgs(args, ",", false));

                    // Add for predicate
                    var arg = new Argument { ArgumentOperator = null, Expression = GetSqlFieldName(ObjectIdName), ExpressionOperator = "=", ParamName = DmBase.GetParamName<TParent, TChild>(ObjectIdName), Value = child.ID };
                    // The key predicate is appended only after the SET text was built, so it
                    // supplies the WHERE parameter without also appearing as an assignment.
                    args.Add(arg);

                    retVal = ExecuteNonQueryCmd(updSql.ToString(), GetSqlParams(args), CommandType.Text);
                }
            }
            return retVal;
        }

        private List<Argument> GetSqlArgsFromChild(TChild child, IEnumerable<string> fieldNames)
        {
            var args = new List<Argument>();
            PropertyInfo p;
            // For each of the object field names
            foreach (string fn in fieldNames)
            {
                p = typeof(TChild).GetProperty(fn);
                // When the field is the table's key column, its value is read from the ID property
                // instead.
                if (fn == EntityDataStorePkName)
                    p = typeof(TChild).GetProperty(ObjectIdName);
                if (p != null)
                {
                    if (!p.Name.EndsWith(SpecifiedFieldSuffix))
                    {
                        if (p.PropertyType != null)
                        {
                            // Non-string, non-DateTime properties are always included, even when
                            // 0; a DateTime is included only when later than DateTime.MinValue,
                            // and a string only when not null. An unset string or date is
                            // therefore left out of inserts and left unchanged by updates.
                            if (((p.PropertyType != typeof(DateTime) && p.PropertyType != typeof(string)))
                                ||
                                ((p.PropertyType == typeof(DateTime) && (((DateTime)p.GetValue(child, null)) > DateTime.MinValue)))
                                ||
                                ((p.PropertyType == typeof(string) && (p.GetValue(child, null) != null))))
                            {
                                args.Add(new Argument { ArgumentOperator = "AND", Expression = GetSqlFieldName(p.Name), ExpressionOperator = "=", ParamName = DmBase.GetParamName<TParent, TChild>(p.Name), Value = p.GetValue(child, null) });
                            }
                        }
                    }
                }
            }
            return DmBase.RenameDuplicatParams(args);
        }

    }
}
