namespace FenviTec.Publisher.Common.Utilities
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Turns serializable objects into XML text.
    /// </summary>
    public static class XmlSerializationHelper
    {
        /// <summary>
        /// Serializes an object to an XML string with no namespace declarations.
        /// </summary>
        /// <param name="entity">The object to serialize.</param>
        /// <returns>The XML text.</returns>
        public static string SerializeObject(object entity)
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);

            using (var writer = new StringWriter())
            {
                new XmlSerializer(entity.GetType()).Serialize(writer, entity, namespaces);
                return writer.ToString();
            }
        }
    }
}
