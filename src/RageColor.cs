/*
 * Stores a color as four public integer channels and converts it to and from System.Drawing.Color.
 */
using System.Drawing;

namespace RAGEComputer
{
    public class RageColor
    {
        public int R;
        public int G;
        public int B;
        public int A;

        public static RageColor FromDrawingColor(Color orig)
        {
            return new RageColor
            {
                R = orig.R,
                G = orig.G,
                B = orig.B,
                A = orig.A
            };
        }

        public Color ToDrawingColor()
        {
            // Color.FromArgb throws if any channel lies outside 0 to 255.
            return Color.FromArgb(A, R, G, B);
        }
    }
}
