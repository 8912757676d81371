/*
 * Mutable record for a single glyph, holding outline vertices and flags, placement, size, color
 * and underline and strikeout settings. Every field is public and defaults to zero or false, while
 * color is set only by the Color constructor.
 */
using System.Drawing;

namespace OblaLio.Rasterizer
{
    public class GlyphInfo
    {
        public double[] glyphVertices;
        public byte[] glyphFlags;
        public double originX;
        public double originX2;
        public double originY;
        public double originZ;
        public double width;
        public double incX;
        public double height;
        public double scale;
        public double widthFactor;
        public bool selected;
        public Color color;
        public double lineAscent;
        public double lineDescent;
        public bool strokeThrough;
        public double strikeoutSize;
        public double strikeoutPosition;
        public bool underLine;
        public double underlineSize;
        public double underlinePosition;
        public bool newLine;
        public bool stroke = false;
        public GlyphInfo(Color c)
        {
            color = c;
        }
        /// <summary>
        /// Leaves color as default(Color), which is Color.Empty.
        /// </summary>
        public GlyphInfo() { }
    }
}
