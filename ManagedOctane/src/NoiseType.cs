namespace ManagedOctane
{
    // Token: 0x0200010E RID: 270
    public enum NoiseType
    {
        // Token: 0x04001221 RID: 4641
        PERLIN,
        // Token: 0x04001222 RID: 4642
        TURBULENCE,
        // Token: 0x04001223 RID: 4643
        CIRCULAR,
        // Token: 0x04001224 RID: 4644
        CHIPS,
        // Token: 0x04001225 RID: 4645
        VORONOI
    }
}
