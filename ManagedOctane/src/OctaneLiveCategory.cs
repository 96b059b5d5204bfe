namespace ManagedOctane
{
    // Token: 0x02000191 RID: 401
    public enum OctaneLiveCategory
    {
        // Token: 0x040018B8 RID: 6328
        UNDEFINED,
        // Token: 0x040018B9 RID: 6329
        ROOT,
        // Token: 0x040018BA RID: 6330
        MATERIALS,
        // Token: 0x040018BB RID: 6331
        TEXTURES,
        // Token: 0x040018BC RID: 6332
        EMISSIONS
    }
}
