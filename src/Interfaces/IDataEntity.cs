/*
 * Minimal entity contract: every implementing record exposes a settable integer ID.
 */
namespace FenviTec.Publisher.Data.Interfaces
{
    #region IDataEntity
    public interface IDataEntity
    {
        int ID { get; set; }
    }
    #endregion
}
