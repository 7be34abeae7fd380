/*
 * Common data-store contract: an existence check plus the store name, entity store name, primary
 * key name and foreign key name.
 */
using System.Data.Common;
using System.Xml.Serialization;

namespace FenviTec.Publisher.Data.Interfaces
{
    #region IDmCommon
    public interface IDmCommon
    {
        bool DataStoreExists();
        string DataStoreName { get; }
        string EntityDataStorePkName { get; }
        string EntityDataStoreForeignKeyName { get; }
        string EntityDataStoreName { get; }
    }
    #endregion
}
