/*
 * Defines an XML-serializable loadout: a name, a texture file name and a list of weapon items,
 * each a weapon type with its components. GetFromXML reads a file with XmlSerializer and swaps
 * missing component arrays for empty ones, so Description can loop over them. WriteToXML writes
 * the same shape back. Description is built from Items on first use and cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Police_Station_Armory_Loadouts_Creator.Types
{
    [Serializable]
    public class Item
    {
        [XmlElement]
        public EWeaponHash Type;
        [XmlElement]
        public WeaponComponent[] Components;
    }
    [Serializable]
    public class Loadout
    {
        [XmlElement]
        public List<Item> Items;
        [XmlElement]
        public string TextureFileName;
        [XmlElement]
        public string Name;
        [XmlIgnore]
        private string _description;
        [XmlIgnore]
        public string Description
        {
            get
            {
                // A loadout with no items builds an empty string, so the text is rebuilt on every
                // read.
                if (string.IsNullOrEmpty(_description))
                {
                    var resultBuilder = new StringBuilder();
                    foreach (var item in Items)
                    {
                        // One weapon with one component gives "-Type", "  -Component", then a
                        // blank line.
                        resultBuilder.AppendLine($"-{item.Type}");
                        // Components must not be null here; loadouts built in code need to set it.
                        foreach (var component in item.Components)
                        {
                            resultBuilder.AppendLine($"  -{component}");
                        }
                        resultBuilder.AppendLine();
                    }
                    // Once cached, the text stays fixed even if Items changes later.
                    return _description = resultBuilder.ToString();
                }
                return _description;
            }
            private set
            {
                _description = value;
            }
        }
        public Loadout()
        {
            Items = new List<Item>();
        }

        public static Loadout GetFromXML(string xmlFilePath)
        {
            var serializer = new XmlSerializer(typeof(Loadout));
            using var reader = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read);
            var result = (Loadout)serializer.Deserialize(reader);
            foreach (var item in result.Items)
            {
                // The serializer leaves the array null when the XML has no Components elements.
                if (item.Components == null)
                {
                    item.Components = new WeaponComponent[0];
                }
            }
            return result;

        }
        public static void WriteToXML(string xmlFilePath, Loadout loadout)
        {
            var serializer = new XmlSerializer(typeof(Loadout));
            // StreamWriter creates the file or overwrites an existing one.
            using var writer = new StreamWriter(xmlFilePath);

            serializer.Serialize(writer, loadout);
        }
    }
}
