namespace ManagedOctane
{
    /// <summary>
    /// Subsampling mode of the render engine, passed through by number.
    /// </summary>
    public enum SubSampleMode
    {
    }
}
