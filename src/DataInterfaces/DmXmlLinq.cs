using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data.DataInterfaces
{
    /// <summary>
    /// The XML data manager under its second name: all of its work is done by DmXmlXPath.
    /// </summary>
    public class DmXmlLinq<TParent, TChild> : DmXmlXPath<TParent, TChild>, IDataManager<TParent, TChild>
        where TParent : IDataEntities<TChild> where TChild : IDataEntity 
    {
    }
}
