using System;

namespace BIMReview
{
    public static class ColorExtensions
    {
        public static int GetTeklaColourInteger(this System.Drawing.Color colour)
        {
            // Little-endian bytes: Red gives 100 + 255 = 355, and Lime gives 100 + 65280 = 65380.
            return 100 + BitConverter.ToUInt16(new byte[] {colour.R, colour.G, colour.B, 0}, 0);
        }
    }
}
