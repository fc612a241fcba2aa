/*
 * Saves any object to a file as XML and reads one back from XML text, using XmlSerializer for the
 * type at hand.
 */
using System.IO;
using System.Xml.Serialization;

namespace SQutiLib.XmlSerial
{
    /// <summary>
    /// Writes and reads project files (*.squtil) with XmlSerializer.
    /// </summary>
    public static class XmlSerialization
    {
        public static void SerializeToXml(object obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            // StreamWriter replaces any existing file at the path.
            using (StreamWriter writer = new StreamWriter(path))
                serializer.Serialize(writer, obj);
        }

        /// <summary>
        /// Takes the XML text itself, not a path, so a file must be read into a string first.
        /// </summary>
        public static T DeserializeFromXml<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
                return (T)serializer.Deserialize(reader);
        }
    }
}
