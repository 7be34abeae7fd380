using FenviTec.Publisher.Data.Interfaces;

namespace FenviTec.Publisher.Data.DataInterfaces
{
    public class DmXmlLinq<TParent, TChild> : DmXmlCommon<TParent, TChild>, IDataManager<TParent, TChild>
        where TParent : IDataEntities<TChild> where TChild : IDataEntity 
    {
        public TParent Parent { get; private set; }
    }
}
