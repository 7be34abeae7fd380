/*
 * Declares the data-access contract over a parent collection type and its child entity type:
 * existence checks, new ID and max-value generation, and insert, update and delete of children.
 * Queries return one child, a parent, or a typed list. The generic constraints tie the parent to
 * the child through IDataEntities, so a parent result can carry its children in its Items array.
 */
using System.Collections.Generic;
using FenviTec.Publisher.Data.DataInterfaces;

namespace FenviTec.Publisher.Data.Interfaces
{
    #region IDataManager
    public interface IDataManager<TParent, TChild> where TParent : IDataEntities<TChild> where TChild : IDataEntity
    {
        bool IsChildExistByFieldValue<T>(int id, string fieldName, T fieldValue);
        bool IsChildExistById(int id);
        int GetNewMaxValue(string fieldName, string keyName, int keyValue);
        int GetNewRecordId();
        int GetRootChildId();
        int InsertChild(TChild child, int parentNodeId, int preceedingSiblingNodeId);
        int DeleteChild(int id);
        int DeleteChildrenByFilterExpressions(string filterExpressions);
        TChild SelectChildByFieldValue<T>(string fieldName, T fieldValue);
        TChild SelectChildByFilterExpressions(string filterExpressions);
        TChild SelectChildById(int id);
        /// <summary>
        /// Unlike the other selectors, this returns a List of any IDataEntity type T, and its
        /// arguments are passed as Argument objects.
        /// </summary>
        List<T> SelectChildrenByExpression<T>(string expression, List<Argument> args) where T : IDataEntity;
        TParent SelectAllChildren();      
        TParent SelectChildrenByFieldValue<T>(string fieldName, T fieldValue); 
        TParent SelectChildrenByFilterExpressions(string filterExpressions);
        TParent SelectChildrenByRoles(int id, string roleFunction, string roles);
        TParent SelectParent();
        int Update(TChild child);
        int UpdateChildFields(TChild child, List<string> fieldNames);
        int UpdateChild(TChild child, int parentNodeId, int preceedingSiblingNodeId);
        string Message { get; }
        string DataStoreName { get; }
        TParent Parent { get; }
        string EntityDataStoreName { get; }
        string EntityDataStorePkName { get; }
        string EntityDataStoreForeignKeyName { get; }
    }
    #endregion
}
