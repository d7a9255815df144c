// Stand-in for Mono.Xml.SecurityParser, the small XML parser that Unity's Mono runtime carries:
// LoadXml reads a document, ToXml gives its root as a SecurityElement tree. Built on System.Xml,
// because SecurityElement.FromString returns null on .NET.
using System.Security;
using System.Xml;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement root;

        public void LoadXml(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            root = Convert(doc.DocumentElement);
        }

        public SecurityElement ToXml() { return root; }

        private static SecurityElement Convert(XmlElement node)
        {
            var element = new SecurityElement(node.Name);
            foreach (XmlAttribute a in node.Attributes) element.AddAttribute(a.Name, SecurityElement.Escape(a.Value));
            string text = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement e) element.AddChild(Convert(e));
                else if (child is XmlText || child is XmlCDataSection) text += child.Value;
            }
            if (text != null) element.Text = SecurityElement.Escape(text);
            return element;
        }
    }
}
