/*
 * Init parses the recipe XML text, and later lookups search it by the id or the name attribute.
 * The first matching Recipe element becomes a MagazineNodeItem, whose six values are parsed when
 * it is built. Before Init the document is empty, so every lookup gives null.
 */
using System.Globalization;
using System.Xml;

namespace Torrozo.Hestia.Common
{
    /// <summary>
    /// Reads the magazine recipe XML: one Recipe element per recipe, with id, name and the six
    /// product values as attributes.
    /// </summary>
    public class MagazineXmlHelper
    {
        private readonly XmlDocument _doc = new XmlDocument();

        public void Init(string content)
        {
            // Replaces any earlier content, and throws XmlException on malformed text.
            _doc.LoadXml(content);
        }

        public MagazineNodeItem GetRecipe(string id) => Find("id", id);

        public MagazineNodeItem GetRecipeByName(string name) => Find("name", name);

        /// <summary>
        /// The first recipe whose attribute matches, or null when none does.
        /// </summary>
        private MagazineNodeItem Find(string attribute, string value)
        {
            // Searches at any depth in document order, so a nested Recipe counts too.
            foreach (XmlElement node in _doc.GetElementsByTagName("Recipe"))
            {
                if (node.GetAttribute(attribute) == value)
                    return new MagazineNodeItem(node);
            }
            return null;
        }
    }

    public class MagazineNodeItem
    {
        public MagazineNodeItem(XmlElement node)
        {
            // The XML attribute names come from the property names, so renaming a property changes
            // which attribute it reads.
            AO_Product_margin = Number(node, nameof(AO_Product_margin));
            AO_Product_width = Number(node, nameof(AO_Product_width));
            AO_Product_length = Number(node, nameof(AO_Product_length));
            AO_Product_floor_space = Number(node, nameof(AO_Product_floor_space));
            AO_Product_number_of_plies = Number(node, nameof(AO_Product_number_of_plies));
            AO_PB_CHB__scan_position = Number(node, nameof(AO_PB_CHB__scan_position));
        }

        public double AO_Product_margin { get; }
        public double AO_Product_width { get; }
        public double AO_Product_length { get; }
        public double AO_Product_floor_space { get; }
        public double AO_Product_number_of_plies { get; }
        public double AO_PB_CHB__scan_position { get; }

        /// <summary>
        /// The invariant culture makes "1.5" read as 1.5 on any machine. A missing attribute gives
        /// an empty string, which makes double.Parse throw FormatException.
        /// </summary>
        private static double Number(XmlElement node, string name) => double.Parse(node.GetAttribute(name), CultureInfo.InvariantCulture);
    }
}
