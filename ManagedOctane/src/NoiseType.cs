/*
 * Lists five noise kinds, numbered zero to four in declaration order.
 */
namespace ManagedOctane
{
    public enum NoiseType
    {
        PERLIN,
        TURBULENCE,
        CIRCULAR,
        CHIPS,
        VORONOI
    }
}
