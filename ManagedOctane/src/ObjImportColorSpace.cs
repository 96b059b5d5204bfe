namespace ManagedOctane
{
    // Token: 0x0200016A RID: 362
    public enum ObjImportColorSpace
    {
        // Token: 0x04001728 RID: 5928
        RGB_LINEAR,
        // Token: 0x04001729 RID: 5929
        RGB_SRGB
    }
}
