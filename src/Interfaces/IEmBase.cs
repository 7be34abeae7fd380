/*
 * Declares an entity-level contract over the same parent and child pair as the data manager:
 * insert, delete, update, selection by ID, key or filter, sorting, uniqueness checking and default
 * updates. It also exposes settable Parent, Child and default filter state next to read-only
 * field-name properties.
 */
using System.Collections.Generic;

namespace FenviTec.Publisher.Data.Interfaces
{
    #region IEmBase

    public interface IEmBase<TParent, TChild> where TParent : IDataEntities<TChild> where TChild : IDataEntity
    {
        int Insert(TChild entity);
        int DeleteChild(int id);
        int Delete(TChild child);
        TChild[] Select(int id);
        /// <summary>
        /// Both Select overloads return a child array; this one takes sort expression, sort
        /// direction and filter expressions instead of an ID.
        /// </summary>
        TChild[] Select(string sortExpression, string sortDirection, string filterExpressions);
        TChild SelectChildById(int id);
        TChild SelectChildByKey(string key);   
        TChild SelectChildByFilterExpressions(string filterExpressions);
        TParent SelectChildrenByFilterExpressions(string filterExpressions);
        int Update(TChild child);
        List<TChild> Sort(List<TChild> children, string sortExpression, string sortDirection);

        int GetNewRecordId();
        bool IsUnique(TChild child);
        void UpdateDefaults();

        string Message { get; }

        string IdFieldName { get; }
        string KeyFieldName { get; }
        string OrdinalFieldName { get; }
        string OrdinalSortDirection { get; }
        string TextFieldNames { get; }
        TParent Parent { get; set; }
        TChild Child { get; set; }
        string DefaultFilterExpressions { get; set; }

    }
    #endregion
}
