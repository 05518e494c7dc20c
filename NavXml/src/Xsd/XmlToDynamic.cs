using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Xml.Linq;

namespace NavXml.Xsd
{
    /// <summary>
    /// XML elemet ExpandoObject-be tölt: a levélelem szövegként, a többi ExpandoObject-ként kerül a
    /// szülő neve alá. Ha az első gyerek neve ismétlődik, a gyerekek listába kerülnek az első gyerek
    /// neve alatt.
    /// </summary>
    public static class XmlToDynamic
    {
        public static void Parse(ExpandoObject parent, XElement node)
        {
            parent.AsDictionary()[node.Name.LocalName] = Convert(node);
        }

        private static object Convert(XElement node)
        {
            if (!node.HasElements)
                return node.Value.Trim();

            var item = new ExpandoObject();
            var firstName = node.Elements().First().Name;
            if (node.Elements(firstName).Count() > 1)
            {
                item.AsDictionary()[firstName.LocalName] = node.Elements().Select(Convert).ToList();
                return item;
            }

            foreach (var attribute in node.Attributes())
                item.AsDictionary()[attribute.Name.LocalName] = attribute.Value.Trim();
            foreach (var element in node.Elements())
                Parse(item, element);
            return item;
        }
    }
}
