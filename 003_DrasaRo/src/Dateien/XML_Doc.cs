/*
 * Loads an XML file once in the constructor, lets callers set attributes, set text, remove or
 * append elements chosen by XPath in the in-memory copy, and writes back to the same path only
 * when saveDoc is called. All XPath queries share one namespace manager, so element names in the
 * document's namespace must carry the "ns:" prefix.
 */
using System.IO;
using System.Linq;
using System.Xml;

namespace DrasaRo.Dateien
{
    /// <summary>
    /// An XML file edited through XPath; the document's namespace has the prefix "ns". Each change
    /// applies to every node the XPath selects.
    /// </summary>
    public class XML_Doc
    {
        private readonly string path;
        private readonly string namespaceUri;
        private readonly XmlDocument doc = new XmlDocument();
        private readonly XmlNamespaceManager nsManager;

        public XML_Doc(string path, string namespaceUri)
        {
            this.path = path;
            this.namespaceUri = namespaceUri;
            // Whitespace is kept so that saving writes the file back with its original layout
            // apart from the changes.
            doc.PreserveWhitespace = true;
            using (var stream = File.OpenRead(path))
                doc.Load(stream);
            nsManager = new XmlNamespaceManager(doc.NameTable);
            nsManager.AddNamespace("ns", namespaceUri);
        }

        public void changeAttribut(string xpath, string attribut, string value)
        {
            // The XPath must select only elements; any other node type fails the cast in the
            // foreach.
            foreach (XmlElement node in doc.SelectNodes(xpath, nsManager))
                node.SetAttribute(attribut, value);
        }

        public void changeEntry(string xpath, string value)
        {
            foreach (XmlNode node in doc.SelectNodes(xpath, nsManager))
                node.InnerText = value;
        }

        public void removeChild(string xpath)
        {
            // The selection is copied into a list first, so removing nodes does not disturb the
            // enumeration of the selection.
            foreach (XmlNode node in doc.SelectNodes(xpath, nsManager).Cast<XmlNode>().ToList())
                node.ParentNode.RemoveChild(node);
        }

        public void addChild(string xpath, string name, string value)
        {
            foreach (XmlNode node in doc.SelectNodes(xpath, nsManager))
            {
                // The element is created in the document's namespace so that later "ns:" XPaths
                // find it; without the URI it would be in no namespace.
                XmlElement child = doc.CreateElement(name, namespaceUri);
                child.InnerText = value;
                node.AppendChild(child);
            }
        }

        public void saveDoc()
        {
            using (var stream = File.Create(path))
                doc.Save(stream);
        }
    }
}
