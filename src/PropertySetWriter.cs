/*
 * Serialises property sets to XML as a PropertySet root holding optional AssemblyKeys and PartKeys
 * sections. Each property becomes an element named by its first tuple item, holding its values
 * joined by commas. A null list omits its section, while an empty list writes an empty one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace BIMReview
{
    public class PropertySetWriter
    {
        public static void Write(
            string path, 
            List<Tuple<string, List<string>>> assemblyProperties, 
            List<Tuple<string, List<string>>> partProperties)
        {
            // XmlWriter.Create with a path creates the file or overwrites an existing one.
            using (XmlWriter writer = XmlWriter.Create(path))
            {
                writer.WriteStartElement("PropertySet");
                if (assemblyProperties != null)
                {
                    writer.WriteStartElement("AssemblyKeys");
                    foreach (var property in assemblyProperties)
                    {
                        // Item1 becomes an element name, so it must be a valid XML name; XmlWriter
                        // throws on one containing a space.
                        writer.WriteStartElement(property.Item1);
                        StringBuilder values = new StringBuilder();
                        foreach (var value in property.Item2)
                        {
                            // The comma precedes every value but the first, so ["a","b"] becomes
                            // "a,b"; a value that itself contains a comma is split apart when
                            // PropertySetReader reads it back.
                            if (values.Length > 0)
                            {
                                values.Append(',');
                            }
                            values.Append(value);
                        }
                        writer.WriteValue(values.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                if (partProperties != null)
                {
                    writer.WriteStartElement("PartKeys");
                    foreach (var property in partProperties)
                    {
                        writer.WriteStartElement(property.Item1);
                        StringBuilder values = new StringBuilder();
                        foreach (var value in property.Item2)
                        {
                            if (values.Length > 0)
                            {
                                values.Append(',');
                            }
                            values.Append(value);
                        }
                        writer.WriteValue(values.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
