/*
 * Converts a colour into the integer that RepresentationWriter writes as an object's colour.
 */
using System;

namespace BIMReview
{
    public static class ColorExtensions
    {
        public static int GetTeklaColourInteger(this System.Drawing.Color colour)
        {
            // Little-endian bytes: Red gives 100 + 255 = 355, Lime 100 + 65280 = 65380, and Blue
            // 100 + 16711680 = 16711780.
            return 100 + BitConverter.ToInt32(new byte[] {colour.R, colour.G, colour.B, 0}, 0);
        }
    }
}
