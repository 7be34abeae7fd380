namespace FenviTec.Publisher.Data.DataInterfaces
{
    using System;
    using System.Configuration;
    using System.IO;
    using FenviTec.Publisher.Data.Interfaces;

    /// <summary>
    /// Store naming for the XML data managers: each TParent container is one XML file, named after
    /// the container type, in the folder that the DataStoreName app setting names.
    /// </summary>
    /// <typeparam name="TParent">The container type.</typeparam>
    /// <typeparam name="TChild">The record type.</typeparam>
    public class DmXmlCommon<TParent, TChild> : DmBase
        where TParent : IDataEntities<TChild>
        where TChild : IDataEntity
    {
        /// <summary>
        /// The extension of the data files.
        /// </summary>
        public const string FileExtension = ".xml";

        /// <summary>
        /// Gets the folder that holds the XML files; a relative setting is taken from the
        /// application's base folder.
        /// </summary>
        public string DataStoreName
        {
            get
            {
                var folder = ConfigurationManager.AppSettings["DataStoreName"];
                if (string.IsNullOrEmpty(folder))
                {
                    throw new ApplicationException("ConfigKeys/DataStoreName cannot be null");
                }

                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
        }

        /// <summary>
        /// Gets the XML file that holds the TParent container.
        /// </summary>
        public string FileName
        {
            get
            {
                return Path.Combine(DataStoreName, typeof(TParent).Name + FileExtension);
            }
        }

        /// <summary>
        /// Gets the foreign key name that refers to a record of the given child type, e.g.
        /// ProductID for FenviTec.Publisher.Data.DataEntities.ProductsProduct.
        /// </summary>
        /// <param name="childTypeName">The child type name, with or without its namespace.</param>
        /// <returns>The foreign key name.</returns>
        public string GetDataStoreForeignKeyName(string childTypeName)
        {
            var parentName = typeof(TParent).Name;
            var childName = childTypeName.Substring(childTypeName.LastIndexOf('.') + 1);
            if (childName.StartsWith(parentName, StringComparison.Ordinal) && childName.Length > parentName.Length)
            {
                childName = childName.Substring(parentName.Length);
            }

            return GetEntityDataStoreForeignKeyName(parentName, childName);
        }
    }
}
