/*
 * Collection contract: an entity that exposes its child entities as one array.
 */
namespace FenviTec.Publisher.Data.Interfaces
{
    #region IDataEntities
    public interface IDataEntities<TChild> where TChild : IDataEntity
    {
        TChild[] Items { get; set; }
    }
    #endregion
}
