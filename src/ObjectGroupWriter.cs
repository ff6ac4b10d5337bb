using System;
using System.IO;

namespace BIMReview
{
    /// <summary>
    /// Writes a selection group with one condition: the object type, the attribute key, its display
    /// name, equality, and the quoted value.
    /// </summary>
    public static class ObjectGroupWriter
    {
        /// <summary>
        /// Writes a .PObjGrp file
        /// </summary>
        /// <param name="path">The file path to write to. Includes file name and extension.</param>
        /// <param name="assembly">True if assembly object selection, false if part object selection</param>
        /// <param name="attribute">Name of the Tekla User attribute to set condition</param>
        /// <param name="value">The required value of the Tekla User attribute for selection</param>
        public static void WriteStringObjectGroup(string path, bool assembly, string attribute, string attributeName, string value)
        {
            // Clean up values to replace all spaces with the STX ascii character so that the object group file parses correctly
            attribute = attribute.Replace(' ', Convert.ToChar(2));
            // The display name and value get the same space substitution as the key, so multi-word
            // values stay on one token.
            attributeName = attributeName.Replace(' ', Convert.ToChar(2));
            value = value.Replace(' ', Convert.ToChar(2));

            // File.CreateText overwrites any existing file at path, so rewriting a group replaces
            // its earlier condition.
            using (StreamWriter writer = File.CreateText(path))
            {
                writer.WriteLine("TITLE_OBJECT_GROUP ");
                writer.WriteLine("{");
                writer.WriteLine("Version= 1.05 ");
                // Count matches the single condition row written below.
                writer.WriteLine("Count= 1 ");
                writer.WriteLine("SECTION_OBJECT_GROUP ");
                writer.WriteLine("{");
                writer.WriteLine("0 ");
                writer.WriteLine("1 ");
                writer.WriteLine(assembly ? "co_assembly " : "co_part ");
                writer.WriteLine(attribute);
                writer.WriteLine(attributeName);
                writer.WriteLine("== ");
                writer.WriteLine("albl_Equals ");
                // The value is compared as quoted text even when the attribute holds a number.
                writer.WriteLine("\"" + value + "\"");
                writer.WriteLine("0 ");
                writer.WriteLine("&& ");
                writer.WriteLine("}");
                writer.WriteLine("}");
            }
        }
    }
}
