namespace ManagedOctane
{
    /// <summary>
    /// Tonemap type of the asynchronous tonemapping, passed through by number.
    /// </summary>
    public enum TonemapType
    {
    }
}
