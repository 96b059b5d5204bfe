/*
 * Holds one native VdbInfo pointer and forwards every query, grid lookup and sampler request to
 * Module1 calls on it. Returned native pointers are wrapped in VdbGridInfo or VdbGridSampler
 * objects.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
	public class VdbInfo : IDisposable
	{
		private unsafe Octane.VdbInfo* _info;

		/// <summary>
		/// Reads the grids of a VDB file. Valid() tells whether the file could be read.
		/// </summary>
		public unsafe VdbInfo(string fileName)
		{
			fixed (byte* name = ApiItem.ToUtf8(fileName))
			{
				_info = Module1.vdbInfoCreate((sbyte*)name);
			}
		}

		private unsafe void ReleaseInfo()
		{
			Octane.VdbInfo* info = _info;
			// A null pointer skips both native calls, so nothing is released.
			if (info != null)
			{
				// Module1.vdbInfoRelease runs on the pointer before delete frees it.
				Module1.vdbInfoRelease(info);
				Module1.delete(info);
				_info = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Valid()
		{
			return Module1.vdbInfoValid(_info);
		}

		public unsafe uint GridCount()
		{
			return Module1.vdbInfoGridCount(_info);
		}

		public unsafe VdbGridInfo Grid(uint index)
		{
			return new VdbGridInfo(Module1.vdbInfoGrid(_info, index));
		}

		public unsafe VdbGridSampler Sampler(uint index, [MarshalAs(UnmanagedType.U1)] bool ignoreVdbTransform)
		{
			return new VdbGridSampler(Module1.vdbInfoSampler(_info, index, ignoreVdbTransform));
		}

		public unsafe VdbGridSampler Sampler(uint index)
		{
			// Same as the two-argument overload with ignoreVdbTransform set to true.
			return new VdbGridSampler(Module1.vdbInfoSampler(_info, index, ignoreVdbTransform: true));
		}

		public unsafe void DestroySampler()
		{
			Module1.vdbInfoDestroySampler(_info);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native cleanup runs only on the explicit Dispose path.
			if (disposing)
			{
				ReleaseInfo();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
