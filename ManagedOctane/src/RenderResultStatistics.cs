/*
 * Exposes a native render-statistics object to managed code by holding a raw pointer to it and
 * passing that pointer to a matching MarshalOctane function on every call. The per-pass queries
 * convert the managed RenderPassId to the native Octane.RenderPassId with a plain cast, so the two
 * enums must give each pass the same number. The channel type comes back the same way, cast from
 * the native value. Every member reads the one _stats pointer, so calls are meaningful only while
 * it points at a live native object. Dispose(true) swaps that pointer to null before deleting the
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    /// <summary>
    /// Statistics. Maintains a sample per pixel counter, sample progress in percent and speed in samples per second.
    /// </summary>
    public class RenderResultStatistics : IDisposable
    {
        
        /// <summary>
        /// Native statistics object owned by this wrapper; Dispose takes it for deletion and leaves
        /// the field null.
        /// </summary>
        private unsafe Octane.RenderResultStatistics* _stats;

        /// <summary>
        /// Creates empty statistics, owning a new native statistics object.
        /// </summary>
        public unsafe RenderResultStatistics()
        {
            _stats = MarshalOctane.RenderResultStatistics_New();
        }

        /// <summary>
        /// The render passes these statistics hold counters for.
        /// </summary>
        public unsafe RenderPassId[] RenderPasses
        {
            get
            {
                var passes = new RenderPassId[MarshalOctane.RenderResultStatistics_PassCount(this._stats)];
                for (uint i = 0; i < passes.Length; i++)
                {
                    passes[i] = (RenderPassId)MarshalOctane.RenderResultStatistics_PassId(this._stats, i);
                }
                return passes;
            }
        }

        /// <summary>
        /// Reset all statistics.
        /// </summary>
        public unsafe void Clear()
        {
            // Resets the native counters in place; the pointer and its ownership are unchanged.
            MarshalOctane.RenderResultStatistics_Clear(this._stats);
        }

        /// <summary>
        /// Returns the desired image format that should be used for the result. This does not mean that the same result images will always be using that format. E.g. false color images are always single-channel.
        /// </summary>
        /// <return>            The channel type. </return>
        public unsafe ImageChannelType ChannelType
        {
            get
            {
                // The native result is a raw value; the cast below maps it onto ImageChannelType
                // by number, and C# does not check that the number is a defined member.
                return (ImageChannelType)MarshalOctane.RenderResultStatistics_ChannelType(this._stats);
            }
        }

        ///<summary>
        ///Get samples per pixel for one specific render pass.
        ///</summary>
        /// <param name="renderPassId">
        /// Identifier for the render pass. 
        /// </param>
        ///<return>The render pass' SamplesPerPixel.</return>
        public unsafe uint SamplesPerPixel(RenderPassId renderPassId)
        {
            // The cast keeps the numeric value of the pass id; for example, managed pass 3 becomes
            // native pass 3.
            return MarshalOctane.RenderResultStatistics_SamplesPerPixel(this._stats, (Octane.RenderPassId)renderPassId);
        }

        /// <summary>
        ///Get the samples per pixel for one specific render pass but only considering pixels which have the maximal value of all pixels.
        ///</summary>
        /// <param name="renderPassId">
        /// Identifier for the render pass. 
        /// </param>
        ///<return>
        ///    The render pass' MaxSamplesPerPixel. 
        ///</return>
        public unsafe uint MaxSamplesPerPixel(RenderPassId renderPassId)
        {
            // Uses the same pass-id cast as SamplesPerPixel, so both counters for one pass are
            // read from the same native pass.
            return MarshalOctane.RenderResultStatistics_MaxSamplesPerPixel(this._stats, (Octane.RenderPassId)renderPassId);
        }

        ///<summary>
        ///Return the number of samples generated per second for one specific render pass.Be aware that within a single render target more than one render pass can exist (e.g. one for each channel type).
        ///</summary>
        /// <param name="renderPassId">
        /// Identifier for the render pass. 
        /// </param>
        ///<return>
        ///    The render pass' SamplesPerSecond. 
        ///</return>
        public unsafe double SamplesPerSecond(RenderPassId renderPassId)
        {
            // The native rate is returned as is, with no rounding or unit conversion.
            return MarshalOctane.RenderResultStatistics_SamplesPerSecond(this._stats, (Octane.RenderPassId)renderPassId);
        }

        ///<summary>
        ///Return the progress in percent of a specific render pass.Be aware that within a single render target more than one render pass can exist (e.g. one for each channel type).
        ///</summary>
        /// <param name="renderPassId">
        /// Identifier for the render pass. 
        /// </param>
        ///<return>
        ///    The render pass' Progress. 
        ///</return>
        public unsafe double Progress(RenderPassId renderPassId)
        {
            // The percentage is passed through unchanged; this wrapper does not clamp it to
            // 0..100.
            return MarshalOctane.RenderResultStatistics_Progress(this._stats, (Octane.RenderPassId)renderPassId);
        }

        ///<summary>
        ///The render pass has started rendering
        ///</summary>
        /// <param name="renderPassId">
        /// Identifier for the render pass. 
        /// </param>
        ///<return>
        ///    The render pass has already started rendering. 
        ///</return>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Started(RenderPassId renderPassId)
        {
            // Started and Finished are separate native flags read independently, so a pass can
            // report started while not yet finished.
            return MarshalOctane.RenderResultStatistics_Started(this._stats, (Octane.RenderPassId)renderPassId);
        }

        ///<summary>
        ///The render pass has finished rendering
        ///</summary>
        /// <param name="renderPassId">
        /// Identifier for the render pass. 
        /// </param>
        ///<return>
        ///    The render pass has finished rendering. 
        ///</return>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Finished(RenderPassId renderPassId)
        {
            return MarshalOctane.RenderResultStatistics_Finished(this._stats, (Octane.RenderPassId)renderPassId);
        }

        private unsafe void FreeInternal()
        {
            MarshalOctane.Delete(this._stats);
        }

        /// <summary>
        /// Gets the pointer.
        /// </summary>
        /// <value>
        /// The pointer.
        /// </value>
        internal unsafe Octane.RenderResultStatistics * Pointer
        {
            get
            {
                // Hands out the owned pointer without transferring ownership; Dispose still
                // deletes it, and after Dispose this returns null.
                return this._stats;
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The native object is deleted only when disposing is true; with false this method
            // releases nothing.
            if (disposing)
            {
                {
                    // The pointer is copied and the field nulled before Delete, so a second
                    // Dispose passes null to Delete rather than the address already freed.
                    var toDelete = this._stats;
                    this._stats = (null);
                    MarshalOctane.Delete(toDelete);
                }
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Disposal has already run, so the garbage collector is told to skip finalization for
            // this object.
            GC.SuppressFinalize(this);
        }
    }
}
