using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BrideTor.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes obj as XML to path, replacing any file there.
        /// </summary>
        public static void SerializeXml(object obj, string path)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var stream = new FileStream(path, FileMode.Create))
            {
                serializer.Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Reads an object of the given type from the XML file at path. With catchExceptions a
        /// failure gives null; with useCanDeserializeToCheck a file whose root element does not
        /// match the type gives null instead of an exception.
        /// </summary>
        public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (XmlReader reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;

                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
