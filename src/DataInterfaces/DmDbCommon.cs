using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using FenviTec.Publisher.Data.Interfaces;
using System.Reflection;

namespace FenviTec.Publisher.Data.DataInterfaces
{
    /// <summary>
    /// Maps a TParent list wrapper and its TChild records to one table by name, reading rows into
    /// children through reflection on matching property names.
    /// </summary>
    public class DmDbCommon<TParent, TChild> : DmDbBase, IDmCommon
        where TParent : IDataEntities<TChild>
        where TChild : IDataEntity
    {
        public DmDbCommon()
            : this(default(TParent))
        {
        }

        public DmDbCommon(TParent parent)
        {
            Parent = parent;
            // The key column name is derived from the TParent type name, so the parameterless
            // constructor also gets a key name while Parent stays default.
            EntityDataStorePkName = DmBase.GetEntityDataStorePkName(typeof(TParent).Name, null);
        }

        /// <summary>
        /// Lets a caller name the key column directly instead of deriving it from TParent, for
        /// tables whose key does not follow the derived name.
        /// </summary>
        public DmDbCommon(string entityDataStorePkName)
        {
            Parent = default(TParent);
            EntityDataStorePkName = entityDataStorePkName;
        }

        public TParent Parent { get; private set; }

        public string EntityDataStoreName { get { return DmDbBase.GetEntityDataStoreName(typeof(TParent).Name, null); } }

        public string EntityDataStorePkName { get; private set; }

        public string EntityDataStoreForeignKeyName { get { return DmBase.GetEntityDataStoreForeignKeyName(typeof(TParent).Name, null); } }

        /// <summary>
        /// Returns null for properties ending in SpecifiedFieldSuffix so callers drop them, and
        /// swaps ObjectIdName for the key column name; any other name passes through unchanged.
        /// </summary>
        public string GetSqlFieldName(string objectFieldName)
        {
            var retVal = objectFieldName;
            if (objectFieldName != null && objectFieldName.EndsWith(SpecifiedFieldSuffix))
                return null;
            else
                if (objectFieldName == ObjectIdName)
                    retVal = EntityDataStorePkName;

            return retVal;
        }

        public List<string> GetSqlFieldNames(List<string> objectFieldNames, bool includeIdField)
        {
            var retVal = new List<string>();
            // A null list means every field of TChild.
            if (objectFieldNames == null)
                objectFieldNames = GetObjectFieldNames<TChild>();

            foreach (var fieldName in objectFieldNames)
            {
                var fn = GetSqlFieldName(fieldName);
                if (!string.IsNullOrEmpty(fn))
                {
                    // The key column is kept only when includeIdField is set, and only once, since
                    // both the key column and ObjectIdName can map to it.
                    if (!string.Equals(fn, EntityDataStorePkName) || (includeIdField && !retVal.Contains(EntityDataStorePkName)))
                        retVal.Add(fn);
                }
            }
            return retVal;
        }

        protected TParent CreateParentChildrenFromDr(DbDataReader reader)
        {
            var retVal = Activator.CreateInstance<TParent>();
            // A null reader still gives an empty parent rather than null, so callers can test
            // Items without a null check on the parent.
            if (reader == null)
                return retVal;
            if (!reader.HasRows)
            {
                // The reader is closed here because CreateChildListFromDr, which closes it
                // otherwise, is skipped; Items stays null in this case.
                reader.Close();
                return retVal;
            }
            var children = CreateChildListFromDr<TChild>(reader);
            retVal.Items = children.ToArray();

            return retVal;
        }

        /// <summary>
        /// Always closes and disposes the reader, even after an error, so the caller must not use
        /// it afterwards.
        /// </summary>
        protected List<T> CreateChildListFromDr<T>(DbDataReader reader)
        {
            var retVal = new List<T>();
            if (reader == null)
                return retVal;

            try
            {
                while (reader.Read())
                {
                    T t;
                    // Create the child entity object
                    t = Activator.CreateInstance<T>();
                    // Loop trough all the cloums in the reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Only handle columns with data
                        if (!reader.IsDBNull(i))
                        {
                            // Get the data store name
                            string name = reader.GetName(i);
                            // If the column is the primary key, then replace with the object id name
                            if (name.Equals(EntityDataStorePkName, StringComparison.OrdinalIgnoreCase))
                                name = ObjectIdName;
                            // Get the Child class's property matching the table's column's name based on the assumed 1-to-1 mapping
                            PropertyInfo p = t.GetType().GetProperty(name);
                            // If the property is found and its type, or the type a nullable property holds, is the same as its matching columns type (its how we assume its a match)
                            if (p != null && ((Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) == reader[i].GetType()))
                                // Set the child entity object property with the value from the reader's column
                                p.SetValue(t, reader[i], null);
                        }
                    }
                    // A row whose columns match no property still adds a child with default
                    // values.
                    retVal.Add(t);
                }
            }
            catch (Exception ex)
            {
                // An error ends the read early; rows read so far are still returned and the
                // failure is only reported through Message.
                Message = ex.Message;
            }
            finally
            {
                reader.Close();
                reader.Dispose();
            }
            return retVal;
        }
    }
}
