namespace ManagedOctane
{
    // Token: 0x0200019E RID: 414
    public enum PanoramicCameraMode
    {
        // Token: 0x04001919 RID: 6425
        SPHERICAL,
        // Token: 0x0400191A RID: 6426
        CYLINDRICAL,
        // Token: 0x0400191B RID: 6427
        CUBE_MAPPED,
        // Token: 0x0400191C RID: 6428
        CUBE_MAPPED_PX,
        // Token: 0x0400191D RID: 6429
        CUBE_MAPPED_MX,
        // Token: 0x0400191E RID: 6430
        CUBE_MAPPED_PY,
        // Token: 0x0400191F RID: 6431
        CUBE_MAPPED_MY,
        // Token: 0x04001920 RID: 6432
        CUBE_MAPPED_PZ,
        // Token: 0x04001921 RID: 6433
        CUBE_MAPPED_MZ
    }
}
