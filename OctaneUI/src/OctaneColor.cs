/*
 * Converts a Float_3 into an opaque WPF Color, reading X, Y and Z as scRGB.
 */
using System.Windows.Media;
using ManagedOctane;

namespace OctaneUI
{
    static class OctaneColor
    {
        internal static Color ToColor(Float_3 rgb)
        {
            return Color.FromScRgb(1.0f, rgb.X, rgb.Y, rgb.Z);
        }
    }
}
