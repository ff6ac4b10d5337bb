/*
 * Writes a .rep file that colours each listed object group, then a final "All" row in dark grey.
 * Each row is a utility-limits block, an object-rep block of group name, colour and transparency,
 * a by-attribute block and an RGB block. Colours are taken from the list by position, wrapping
 * when groups outnumber colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BIMReview
{
    public class RepresentationWriter
    {
        /// <summary>
        /// Writes a .rep file
        /// </summary>
        /// <param name="path">The file path to write to. Includes file name and extension.</param>
        /// <param name="objectGroups">List of .PObjGrp files to filter by</param>
        /// <param name="colours">List of colours to set for each .PObjGrp file. Should be the same size as objectGroups</param>
        public static void WriteRepresentation(string path, List<string> objectGroups, List<Color> colours)
        {
            using (StreamWriter writer = File.CreateText(path))
            {
                writer.WriteLine("REPRESENTATIONS");
                writer.WriteLine("{");
                writer.WriteLine("Version= 1.04");
                // Counts the trailing All row too: three groups give "Count= 4".
                writer.WriteLine($"Count= {objectGroups.Count + 1}");
                for (int groupIndex = 0; groupIndex < objectGroups.Count; groupIndex++)
                {
                    int colourIndex;
                    // With 15 colours, group index 16 takes colour 1; an empty colour list with
                    // any groups throws DivideByZeroException.
                    if (groupIndex < colours.Count)
                    {
                        colourIndex = groupIndex;
                    }
                    else
                    {
                        colourIndex = groupIndex % colours.Count;
                    }
                    WriteRepresentationRow(
                        writer,
                        objectGroups[groupIndex],
                        null,
                        colours[colourIndex]);
                }
                // Written last, with transparency "5 " instead of the default "10 ".
                WriteRepresentationRow(
                    writer,
                    "All",
                    null,
                    Color.DarkGray,
                    "5 ");
                writer.WriteLine("}");
            }
        }

        private static void WriteRepresentationRow(
            StreamWriter writer,
            string group,
            string colourType,
            Color? colour = null,
            string transparency = "10 ")
        {
            writer.WriteLine("SECTION_UTILITY_LIMITS");
            writer.WriteLine("{");
            writer.WriteLine("0 ");
            writer.WriteLine("0 ");
            writer.WriteLine("0 ");
            writer.WriteLine("0 ");
            writer.WriteLine("}");
            writer.WriteLine("SECTION_OBJECT_REP");
            writer.WriteLine("{");
            // Spaces become character 2, as in ObjectGroupWriter, so a name stays on one token.
            writer.WriteLine(group.Replace(' ', Convert.ToChar(2)));
            // A colour outranks colourType, and with neither "-2" is written; every call here
            // passes a colour.
            if (colour != null)
            {
                writer.WriteLine(colour.Value.GetTeklaColourInteger());
            }
            else if (colourType != null)
            {
                writer.WriteLine(colourType);
            }
            else
            {
                writer.WriteLine("-2");
            }
            writer.WriteLine(transparency);
            writer.WriteLine("}");
            writer.WriteLine("SECTION_OBJECT_REP_BY_ATTRIBUTE");
            writer.WriteLine("{");
            writer.WriteLine("(SETTING \u0002NOT DEFINED)".Replace(' ', Convert.ToChar(2)));
            writer.WriteLine("}");
            // With no colour, each channel is written as -1.
            WriteRepresentationColour(writer, colour?.R ?? -1, colour?.G ?? -1, colour?.B ?? -1);
        }

        private static void WriteRepresentationColour(StreamWriter writer, int red, int green, int blue)
        {
            writer.WriteLine("SECTION_OBJECT_REP_RGB_VALUE");
            writer.WriteLine("{");
            writer.WriteLine(red);
            writer.WriteLine(green);
            writer.WriteLine(blue);
            writer.WriteLine("}");
        }
    }
}
