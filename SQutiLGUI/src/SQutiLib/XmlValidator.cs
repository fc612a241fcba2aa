/*
 * Checks an XML string against the XSD file at a path by reading it through a validating reader,
 * and any schema error reported turns the result false.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace SQutiLib.XmlValidator
{
    public class XmlValidator
    {
        /// <summary>
        /// True when the xml holds to the schema in the file xsdPath.
        /// </summary>
        public bool Validate(string xml, string xsdPath)
        {
            bool valid = true;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Schemas.Add(null, xsdPath);
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += (s, e) => valid = false;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                // Reading to the end is what runs the validation; malformed XML throws here
                // instead of returning false.
                while (reader.Read()) { }
            }
            return valid;
        }
    }
}
