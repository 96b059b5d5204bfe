namespace ManagedOctane
{
    /// <summary>
    /// Information about one grid of a VDB file, as the engine reports it.
    /// </summary>
    public class VdbGridInfo
    {
        private unsafe Octane.VdbGridInfo* _info;

        internal unsafe VdbGridInfo(Octane.VdbGridInfo* info)
        {
            _info = info;
        }
    }

    /// <summary>
    /// Sampler of one grid of a VDB file. The VdbInfo that made it destroys it.
    /// </summary>
    public class VdbGridSampler
    {
        private unsafe Octane.VdbGridSampler* _sampler;

        internal unsafe VdbGridSampler(Octane.VdbGridSampler* sampler)
        {
            _sampler = sampler;
        }
    }
}
