/*
 * Loads an XML property set file and returns, for its AssemblyKeys or PartKeys section, one pair
 * per element: the element name and its comma-split text. A missing section gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BIMReview
{
    public class PropertySetReader
    {
        public static List<Tuple<string, List<string>>> ReadAssemblyKeys(string path)
        {
            XElement root = XElement.Load(path);
            List<Tuple<string, List<string>>> propertySetKeys = new List<Tuple<string, List<string>>>();
            XElement assemblyKeys = root.Element("AssemblyKeys");
            if (assemblyKeys != null)
            {
                // Descendants reaches nested elements at any depth, each giving its own entry.
                foreach (XElement element in assemblyKeys.Descendants())
                {
                    string valueString = element.Value;
                    List<string> items = new List<string>();
                    // Empty entries are kept: empty text gives one empty string, and "a,,b" gives
                    // three items.
                    items.AddRange(valueString.Split(','));
                    propertySetKeys.Add(Tuple.Create(element.Name.ToString(), items));
                }
            }
            return propertySetKeys;
        }

        public static List<Tuple<string, List<string>>> ReadPartKeys(string path)
        {
            XElement root = XElement.Load(path);
            List<Tuple<string, List<string>>> propertySetKeys = new List<Tuple<string, List<string>>>();
            XElement partKeys = root.Element("PartKeys");
            if (partKeys != null)
            {
                foreach (XElement element in partKeys.Descendants())
                {
                    string valueString = element.Value;
                    List<string> items = new List<string>();
                    // Empty entries are dropped here, so empty text gives an empty list and "a,,b"
                    // gives two items.
                    items.AddRange(valueString.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries));
                    propertySetKeys.Add(Tuple.Create(element.Name.ToString(), items));
                }
            }
            return propertySetKeys;
        }
    }
}
